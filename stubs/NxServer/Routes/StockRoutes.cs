// Stand-in for the client's server (NxServer): the routes of the stock screens (api/app/Stock: stock
// adjustments, their people's counts and the posting of counts and adjustments), the retail item
// PLU check (Application_CheckDuplicatePLUCodes) and the data import (api/app/Import: retail
// suppliers, retail items, agent accounts, gift vouchers and bookings). Retail items and contacts
// are the cache's tables (RetailItem, Contact, Account), so an import reaches the client's cache;
// the units on hand per item and location are kept in stockUnits.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class StockRoutes : IRouteFile
    {
        private const int Posted = 50;
        private const int RetailTypeStock = 10;

        /// <summary>The client's RetailItem.eItemType values by name.</summary>
        private static readonly Dictionary<string, int> ItemTypes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "DiscountLine", 10 }, { "DiscountSale", 20 }, { "DiscountGST", 25 }, { "Surcharge", 28 }, { "StockItem", 30 }, { "BuildItem", 40 },
            { "NonStockItem", 50 }, { "Postage", 51 }, { "CashCommission", 55 }, { "ResProduct", 60 }, { "Membership", 70 }, { "RetailTicket", 80 },
            { "GiftVoucher", 90 }, { "Admission", 100 }, { "AdmissionPackage", 101 }, { "MultiUseRetailVoucher", 110 }, { "EventTicket", 200 },
        };

        public void Register(RouteTable routes)
        {
            routes.Map("GET", "api/app/Stock/RetailAdjustment", r => Adjustment(r.Store, r.QInt("id")));
            routes.Map("PUT", "api/app/Stock/RetailAdjustment", SaveAdjustment);
            routes.Map("GET", "api/app/Stock/RetailAdjustment/Items", r => AdjustItems(r.Store, r.QInt("fk_RetailAdjustment")));
            routes.Map("PUT", "api/app/Stock/RetailAdjustment/Items", r => SaveAdjustItems(r.Store, Open(r.Store, r.QInt("fk_RetailAdjustment")), r.BodyArray));
            routes.Map("POST", "api/app/Stock/RetailAdjustment/SetStatus", SetAdjustmentStatus);
            routes.Map("GET", "api/app/Stock/StockCounts", r => r.Store["stockCounts"].Where(p => Json.Int(p, "Fk_RetailAdjustment") == r.QInt("fk_RetailAdjustment")));
            routes.Map("PUT", "api/app/Stock/StockCount", SaveStockCount);
            routes.Map("GET", "api/app/Stock/StockCountItems", r => CountItems(r.Store, r.QInt("fk_StockCount")));
            routes.Map("PUT", "api/app/Stock/StockCountItem", SaveStockCountItem);
            routes.Map("PUT", "api/app/Stock/UpdateStockTakeFromCounts", UpdateFromCounts);
            routes.Rpc(CheckDuplicatePLUCodes, "Application_CheckDuplicatePLUCodes");

            routes.Map("PUT", "api/app/Import/RetailSupplier", ImportSupplier);
            routes.Map("PUT", "api/app/Import/RetailItem", ImportItem);
            routes.Map("PUT", "api/app/Import/ContactAccount", ImportAccount);
            routes.Map("PUT", "api/app/Import/GiftVoucher", ImportGiftVoucher);
            routes.Map("PUT", "api/app/Import/Booking", ImportBooking);
        }

        #region Adjustments and counts

        private static JObject Adjustment(Store store, int id)
        {
            var adjustment = store["retailAdjustments"].Find("Fk_RetailAdjustment", id) ?? throw new ApiError(400, $"Adjustment {id} does not exist.");
            adjustment["Items"] = new JArray(AdjustItems(store, id));
            return adjustment;
        }

        /// <summary>An adjustment that may still change: one not posted.</summary>
        private static JObject Open(Store store, int id)
        {
            var adjustment = store["retailAdjustments"].Find("Fk_RetailAdjustment", id) ?? throw new ApiError(400, $"Adjustment {id} does not exist.");
            if (Json.Int(adjustment, "AdjustmentStatusE") == Posted)
                throw new ApiError(400, $"Adjustment {id} has been posted and cannot be changed.");
            return adjustment;
        }

        private static object SaveAdjustment(Request r)
        {
            var sent = r.BodyObject;
            if (Json.Int(sent, "Fk_RetailAdjustment") != 0)
                Open(r.Store, Json.Int(sent, "Fk_RetailAdjustment"));
            var items = sent["Items"] as JArray;
            sent.Remove("Items");
            if (Json.Int(sent, "AdjustmentStatusE") == 0)
                Json.Set(sent, "AdjustmentStatusE", 10);
            var saved = r.Store["retailAdjustments"].Save(sent, "Fk_RetailAdjustment");
            if (items != null)
                SaveAdjustItems(r.Store, saved, items);
            return Json.Int(saved, "Fk_RetailAdjustment");
        }

        /// <summary>
        /// The adjustment's lines as sent (a line marked _RemoveLine goes); a new line's units
        /// before the change are those on hand at the adjustment's location.
        /// </summary>
        private static int SaveAdjustItems(Store store, JObject adjustment, JArray items)
        {
            int id = Json.Int(adjustment, "Fk_RetailAdjustment");
            var lines = store["retailAdjustItems"];
            foreach (var item in items.OfType<JObject>())
            {
                if (Json.Bool(item, "_RemoveLine"))
                {
                    lines.Remove(p => Json.Int(p, "Fk_RetailAdjustItem") == Json.Int(item, "Fk_RetailAdjustItem"));
                    continue;
                }
                Json.Set(item, "Fk_RetailAdjustment", id);
                if (Json.Int(item, "Fk_RetailAdjustItem") == 0)
                {
                    lines.Remove(p => Json.Int(p, "Fk_RetailAdjustment") == id && Json.Int(p, "Fk_RetailItem") == Json.Int(item, "Fk_RetailItem"));
                    Json.Set(item, "UnitsOriginal", Units(store, Json.Int(item, "Fk_RetailItem"), Json.Int(adjustment, "Fk_Location")));
                }
                lines.Save(item, "Fk_RetailAdjustItem");
            }
            return lines.Where(p => Json.Int(p, "Fk_RetailAdjustment") == id).Count;
        }

        /// <summary>The adjustment's lines with their items' names, codes, group and supplier.</summary>
        private static List<JObject> AdjustItems(Store store, int id)
        {
            var lines = store["retailAdjustItems"].Where(p => Json.Int(p, "Fk_RetailAdjustment") == id);
            foreach (var line in lines)
            {
                var item = store["RetailItem"].Find("ItemID", Json.Int(line, "Fk_RetailItem")) ?? new JObject();
                Json.Set(line, "PluCode", Json.Int(item, "PLUcode"));
                Json.Set(line, "ItemName", Json.Str(item, "ItemDesc"));
                Json.Set(line, "SupplierCode", Json.Str(item, "SupplierCode"));
                Json.Set(line, "ItemGroup", Json.Str(item, "ItemGroup"));
                Json.Set(line, "Supplier", Json.Str(store["Contact"].Find("ContactID", Json.Int(item, "Fk_Contact")) ?? new JObject(), "ContactName"));
                // The client's UnitsResult sets UnitsChange when read, so it is sent as it stands.
                Json.Set(line, "UnitsResult", Json.Int(line, "UnitsOriginal") + Json.Int(line, "UnitsChange"));
            }
            return lines;
        }

        /// <summary>Posting applies each line's change to the units on hand at the location.</summary>
        private static object SetAdjustmentStatus(Request r)
        {
            var adjustment = Open(r.Store, r.QInt("fk_RetailAdjustment"));
            int status = r.QInt("newStatus");
            if (status == Posted)
            {
                foreach (var line in r.Store["retailAdjustItems"].Where(p => Json.Int(p, "Fk_RetailAdjustment") == r.QInt("fk_RetailAdjustment")))
                {
                    int item = Json.Int(line, "Fk_RetailItem"), location = Json.Int(adjustment, "Fk_Location");
                    int units = Units(r.Store, item, location) + Json.Int(line, "UnitsChange");
                    r.Store["stockUnits"].Remove(p => Json.Int(p, "Fk_RetailItem") == item && Json.Int(p, "Fk_Location") == location);
                    r.Store["stockUnits"].Add(new JObject { ["Fk_RetailItem"] = item, ["Fk_Location"] = location, ["Units"] = units });
                }
            }
            Json.Set(adjustment, "AdjustmentStatusE", status);
            r.Store["retailAdjustments"].Save(adjustment, "Fk_RetailAdjustment");
            return "OK";
        }

        private static int Units(Store store, int fk_RetailItem, int fk_Location)
        {
            return Json.Int(store["stockUnits"].First(p => Json.Int(p, "Fk_RetailItem") == fk_RetailItem && Json.Int(p, "Fk_Location") == fk_Location) ?? new JObject(), "Units");
        }

        /// <summary>A new count gets an uncounted line for each line of its adjustment.</summary>
        private static object SaveStockCount(Request r)
        {
            var sent = r.BodyObject;
            if (string.IsNullOrWhiteSpace(Json.Str(sent, "UserCode")))
                throw new ApiError(400, "A stock count needs the user code of the person counting.");
            Open(r.Store, Json.Int(sent, "Fk_RetailAdjustment"));
            bool isNew = Json.Int(sent, "Fk_StockCount") == 0;
            var saved = r.Store["stockCounts"].Save(sent, "Fk_StockCount");
            if (isNew)
            {
                foreach (var line in r.Store["retailAdjustItems"].Where(p => Json.Int(p, "Fk_RetailAdjustment") == Json.Int(saved, "Fk_RetailAdjustment")))
                {
                    r.Store["stockCountItems"].Add(new JObject { ["Fk_StockCount"] = Json.Int(saved, "Fk_StockCount"), ["Fk_RetailItem"] = Json.Int(line, "Fk_RetailItem"), ["Count"] = null });
                }
            }
            return Json.Int(saved, "Fk_StockCount");
        }

        private static List<JObject> CountItems(Store store, int fk_StockCount)
        {
            var lines = store["stockCountItems"].Where(p => Json.Int(p, "Fk_StockCount") == fk_StockCount);
            foreach (var line in lines)
            {
                var item = store["RetailItem"].Find("ItemID", Json.Int(line, "Fk_RetailItem")) ?? new JObject();
                Json.Set(line, "PluCode", Json.Int(item, "PLUcode"));
                Json.Set(line, "BarCode", Json.Str(item, "BarCode"));
                Json.Set(line, "ItemDesc", Json.Str(item, "ItemDesc"));
                Json.Set(line, "SupplierCode", Json.Str(item, "SupplierCode"));
                Json.Set(line, "ItemGroup", Json.Str(item, "ItemGroup"));
                Json.Set(line, "Supplier", Json.Str(store["Contact"].Find("ContactID", Json.Int(item, "Fk_Contact")) ?? new JObject(), "ContactName"));
            }
            return lines;
        }

        private static object SaveStockCountItem(Request r)
        {
            var sent = r.BodyObject;
            var count = r.Store["stockCounts"].Find("Fk_StockCount", Json.Int(sent, "Fk_StockCount")) ?? throw new ApiError(400, $"Stock count {Json.Int(sent, "Fk_StockCount")} does not exist.");
            Open(r.Store, Json.Int(count, "Fk_RetailAdjustment"));
            int item = Json.Int(sent, "Fk_RetailItem");
            if (r.Store["retailAdjustItems"].First(p => Json.Int(p, "Fk_RetailAdjustment") == Json.Int(count, "Fk_RetailAdjustment") && Json.Int(p, "Fk_RetailItem") == item) == null)
                throw new ApiError(400, $"Item {item} is not on this stock take.");
            r.Store["stockCountItems"].Remove(p => Json.Int(p, "Fk_StockCount") == Json.Int(count, "Fk_StockCount") && Json.Int(p, "Fk_RetailItem") == item);
            r.Store["stockCountItems"].Add(new JObject { ["Fk_StockCount"] = Json.Int(count, "Fk_StockCount"), ["Fk_RetailItem"] = item, ["Count"] = Json.Get(sent, "Count") });
            return 1;
        }

        /// <summary>
        /// Each line counted by anyone gets the sum of its counts as its units after the change;
        /// returns how many lines were set.
        /// </summary>
        private static object UpdateFromCounts(Request r)
        {
            int id = r.QInt("fk_RetailAdjustment");
            Open(r.Store, id);
            var counts = r.Store["stockCounts"].Where(p => Json.Int(p, "Fk_RetailAdjustment") == id).Select(p => Json.Int(p, "Fk_StockCount")).ToList();
            var counted = r.Store["stockCountItems"].Where(p => counts.Contains(Json.Int(p, "Fk_StockCount")) && Json.Get(p, "Count") != null && Json.Get(p, "Count").Type != JTokenType.Null)
                .GroupBy(p => Json.Int(p, "Fk_RetailItem")).ToDictionary(g => g.Key, g => g.Sum(p => Json.Int(p, "Count")));
            return r.Store["retailAdjustItems"].Update(p => Json.Int(p, "Fk_RetailAdjustment") == id && counted.ContainsKey(Json.Int(p, "Fk_RetailItem")),
                p => Json.Set(p, "UnitsChange", counted[Json.Int(p, "Fk_RetailItem")] - Json.Int(p, "UnitsOriginal"))).Count;
        }

        /// <summary>
        /// The items to check whose PLU code another item (one not among those checked) already
        /// has; both are told back.
        /// </summary>
        private static object CheckDuplicatePLUCodes(Request r)
        {
            var dto = r.BodyObject;
            var checks = (dto["ItemsToCheck"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            var ids = checks.Select(p => Json.Int(p, "RetailItemID")).ToList();
            var duplicates = new JArray();
            foreach (var check in checks)
            {
                foreach (var other in r.Store["RetailItem"].Where(p => Json.Int(p, "PLUcode") == Json.Int(check, "PLUCode") && !ids.Contains(Json.Int(p, "ItemID"))))
                {
                    duplicates.Add(check);
                    duplicates.Add(new JObject
                    {
                        ["RetailItemID"] = Json.Int(other, "ItemID"),
                        ["PLUCode"] = Json.Int(other, "PLUcode"),
                        ["ItemDesc"] = Json.Str(other, "ItemDesc"),
                        ["SupplierName"] = Json.Str(r.Store["Contact"].Find("ContactID", Json.Int(other, "Fk_Contact")) ?? new JObject(), "ContactName"),
                        ["Active"] = Json.Bool(other, "Active"),
                        ["YourChange"] = false,
                    });
                }
            }
            Json.Set(dto, "DuplicatePLUs", duplicates);
            return dto;
        }

        #endregion

        #region Import

        /// <summary>
        /// Adds the row, or with UpdateExisting replaces the fields of the one that matches;
        /// an existing match without UpdateExisting is refused.
        /// </summary>
        private static string Upsert(Store store, string table, string key, JObject existing, JObject fields, bool updateExisting, string what)
        {
            if (existing != null && !updateExisting)
                throw new ApiError(400, $"{what} already exists.");
            var row = existing ?? new JObject();
            foreach (var field in fields.Properties())
                row[field.Name] = field.Value;
            row = store[table].Save(row, key);
            Json.Set(row, "PrimaryKey", Json.Long(row, key));
            store[table].Save(row, key);
            store["cacheTracking"].Add(new JObject { ["TableName"] = table, ["PrimaryKey"] = Json.Long(row, key), ["Action"] = existing == null ? 1 : 2 }, "TrackingKey");
            return existing == null ? $"Added {what}" : $"Updated {what}";
        }

        private static string Required(JObject sent, string field, int minLength = 1)
        {
            string value = (Json.Str(sent, field) ?? "").Trim();
            if (value.Length < minLength)
                throw new ApiError(400, $"{field} must be at least {minLength} characters.");
            return value;
        }

        private static JObject ContactFields(JObject sent, string name)
        {
            return new JObject
            {
                ["ContactName"] = name, ["CompanyName"] = name, ["IsCompany"] = true, ["Active"] = true,
                ["Addr1"] = Json.Str(sent, "AddrLine1"), ["Addr2"] = Json.Str(sent, "AddrLine2"), ["Addr3"] = Json.Str(sent, "City"), ["Addr4"] = Json.Str(sent, "PostCode"),
                ["Phone1"] = Json.Str(sent, "Phone1"), ["Phone2"] = Json.Str(sent, "Phone2"), ["Mobile"] = Json.Str(sent, "Mobile"),
                ["Email"] = Json.Str(sent, "Email"), ["Website"] = Json.Str(sent, "Website"),
            };
        }

        private static object ImportSupplier(Request r)
        {
            var sent = r.BodyObject;
            string name = Required(sent, "CompanyName", 5);
            var fields = ContactFields(sent, name);
            fields["RetailTypeE"] = RetailTypeStock;
            return Upsert(r.Store, "Contact", "ContactID", r.Store["Contact"].First(p => Json.Same(p, "ContactName", name)), fields, Json.Bool(sent, "UpdateExisting"), $"supplier '{name}'");
        }

        private static object ImportItem(Request r)
        {
            var sent = r.BodyObject;
            string name = Required(sent, "ItemName", 5);
            int plu = Json.Int(sent, "PluCode");
            if (plu <= 0)
                throw new ApiError(400, "PluCode must be a number above 0.");
            int type;
            if (!ItemTypes.TryGetValue(Required(sent, "ItemType"), out type))
                throw new ApiError(400, $"ItemType '{Json.Str(sent, "ItemType")}' is not an item type.");
            var supplier = string.IsNullOrWhiteSpace(Json.Str(sent, "ContactName")) ? null : r.Store["Contact"].First(p => Json.Same(p, "ContactName", Json.Str(sent, "ContactName").Trim()))
                ?? throw new ApiError(400, $"Supplier '{Json.Str(sent, "ContactName")}' does not exist.");
            var fields = new JObject
            {
                ["ItemDesc"] = name, ["PLUcode"] = plu, ["BarCode"] = Json.Str(sent, "BarCode"), ["PriceInc"] = Json.Get(sent, "PriceInc"), ["CostEx"] = Json.Get(sent, "CostEx"),
                ["Fk_Contact"] = supplier == null ? null : (JToken)Json.Long(supplier, "ContactID"), ["ItemGroup"] = Json.Str(sent, "ItemGroup"), ["SubGroup"] = Json.Str(sent, "SubGroup"),
                ["SupplierCode"] = Json.Str(sent, "SupplierCode"), ["ItemTypeE"] = type, ["AllowDiscount"] = Json.Bool(sent, "AllowDiscount"), ["Active"] = true,
            };
            return Upsert(r.Store, "RetailItem", "ItemID", r.Store["RetailItem"].First(p => Json.Int(p, "PLUcode") == plu), fields, Json.Bool(sent, "UpdateExisting"), $"item with PLU code {plu}");
        }

        /// <summary>An agent: its company (Contact) and its account, found by the account code.</summary>
        private static object ImportAccount(Request r)
        {
            var sent = r.BodyObject;
            string name = Required(sent, "CompanyName", 5);
            string code = Required(sent, "AccountCode");
            Required(sent, "SaleType");
            var account = r.Store["Account"].First(p => Json.Same(p, "AccountCode", code));
            bool update = Json.Bool(sent, "UpdateExisting");
            if (account != null && !update)
                throw new ApiError(400, $"account {code} already exists.");
            var contactFields = ContactFields(sent, name);
            contactFields["SaleType"] = Json.Str(sent, "SaleType");
            contactFields["ContactGroup"] = Json.Str(sent, "Grouping");
            var contact = account == null ? r.Store["Contact"].First(p => Json.Same(p, "ContactName", name)) : r.Store["Contact"].Find("ContactID", Json.Long(account, "fk_Contact"));
            Upsert(r.Store, "Contact", "ContactID", contact, contactFields, true, $"company '{name}'");
            contact = r.Store["Contact"].First(p => Json.Same(p, "ContactName", name));
            return Upsert(r.Store, "Account", "AccountID", account, new JObject
            {
                ["fk_Contact"] = Json.Long(contact, "ContactID"), ["AccountCode"] = code, ["AccountName"] = name, ["Active"] = true,
                ["Commission"] = Json.Str(sent, "BookingCommission"), ["RetailCommission"] = Json.Str(sent, "RetailCommission"), ["EmailAddress"] = Json.Str(sent, "AccountEmail"),
                ["AccountGroup"] = Json.Str(sent, "Grouping"), ["AccountManager"] = Json.Str(sent, "AccountManager"), ["Notetxt"] = Json.Str(sent, "Note") ?? "",
            }, update, $"account {code}");
        }

        private static object ImportGiftVoucher(Request r)
        {
            var sent = r.BodyObject;
            string reference = Required(sent, "VoucherReference", 6);
            Required(sent, "PurchaserLastName");
            decimal value = (decimal?)Json.Get(sent, "ValueInc") ?? 0m;
            if (value < 1)
                throw new ApiError(400, "ValueInc must be at least 1.");
            var item = r.Store["RetailItem"].First(p => Json.Int(p, "ItemTypeE") == ItemTypes["GiftVoucher"] && (Json.Int(sent, "RetailPlu") != 0 ? Json.Int(p, "PLUcode") == Json.Int(sent, "RetailPlu") : Json.Same(p, "ItemDesc", Json.Str(sent, "RetailItemName"))))
                ?? throw new ApiError(400, $"There is no gift voucher item '{Json.Str(sent, "RetailItemName")}' / PLU {Json.Int(sent, "RetailPlu")}.");
            var existing = r.Store["giftVouchers"].First(p => Json.Same(p, "VoucherReference", reference));
            if (existing != null && !Json.Bool(sent, "UpdateExisting"))
                throw new ApiError(400, $"Gift voucher {reference} already exists.");
            var voucher = existing ?? new JObject { ["VoucherReference"] = reference, ["PurchaseDate"] = DateTime.Now, ["Balance"] = value };
            voucher["Fk_RetailItem"] = Json.Int(item, "ItemID");
            voucher["ItemDesc"] = Json.Str(item, "ItemDesc");
            voucher["PurchaserFirstName"] = Json.Str(sent, "PurchaserFirstName");
            voucher["PurchaserLastName"] = Json.Str(sent, "PurchaserLastName");
            voucher["PurchaserEmail"] = Json.Str(sent, "PurchaserEmail");
            voucher["PurchaserPhone"] = Json.Str(sent, "PurchaserPhone");
            voucher["Message"] = Json.Str(sent, "Note");
            voucher["ExpiryDate"] = Json.Get(sent, "ExpiryDate");
            voucher["Value"] = value;
            r.Store["giftVouchers"].Save(voucher, "Fk_GiftVoucher");
            return existing == null ? $"Added gift voucher {reference}" : $"Updated gift voucher {reference}";
        }

        /// <summary>A booking of a product (by code) for an account (by code or name), once per reference.</summary>
        private static object ImportBooking(Request r)
        {
            var sent = r.BodyObject;
            string reference = Required(sent, "UniqueReference");
            var product = r.Store["Product"].First(p => Json.Same(p, "ProdCode", Json.Str(sent, "ProdCode"))) ?? throw new ApiError(400, $"Product '{Json.Str(sent, "ProdCode")}' does not exist.");
            string accountKey = Json.Str(sent, "AccountCodeOrName");
            var account = string.IsNullOrWhiteSpace(accountKey) ? null : r.Store["Account"].First(p => Json.Same(p, "AccountCode", accountKey) || Json.Same(p, "AccountName", accountKey))
                ?? throw new ApiError(400, $"Account '{accountKey}' does not exist.");
            var existing = r.Store["tourBookings"].First(p => Json.Same(p, "UniqueReference", reference));
            if (existing != null && !Json.Bool(sent, "UpdateExisting"))
                throw new ApiError(400, $"Booking {reference} already exists.");
            decimal value = (decimal?)Json.Get(sent, "BookingValue") ?? 0m, paid = (decimal?)Json.Get(sent, "AmountPaid") ?? 0m;
            var booking = existing ?? new JObject { ["UniqueReference"] = reference, ["BookStatusE"] = 10 };
            booking["BookingName"] = Json.Str(sent, "BookName");
            booking["ProdCode"] = Json.Str(product, "ProdCode");
            booking["ProductName"] = Json.Str(product, "ProdName");
            booking["ProductDateTime"] = Json.Get(sent, "ProdDateTime");
            booking["AccountCode"] = account == null ? null : Json.Str(account, "AccountCode");
            booking["Voucher"] = Json.Str(sent, "AgentVoucher");
            booking["FirstName"] = Json.Str(sent, "CustomerFirstName");
            booking["LastName"] = Json.Str(sent, "CustomerLastName");
            booking["Phone"] = Json.Str(sent, "CustomerPhone");
            booking["Email"] = Json.Str(sent, "CustomerEmail");
            booking["Options"] = Json.Str(sent, "Options");
            booking["BookingValue"] = value;
            booking["BalanceInc"] = value - paid;
            booking["OperatorNote"] = Json.Str(sent, "OperatorNote");
            booking["PrivateNote"] = Json.Str(sent, "PrivateNote");
            r.Store["tourBookings"].Save(booking, "Pk_TourBooking");
            return existing == null ? $"Added booking {reference}" : $"Updated booking {reference}";
        }

        #endregion
    }
}
