// Stand-in for the client's server (NxServer): the routes of the stock screens (api/app/Stock: stock
// adjustments, their people's counts and the posting of counts and adjustments; purchases, credits,
// transfers, their month's summary, the stock at a location, labels and the purchase PDF; the till's
// device (api/app/Setup/DeviceInfo)), the retail item
// PLU check (Application_CheckDuplicatePLUCodes) and the data import (api/app/Import: retail
// suppliers, retail items, agent accounts, gift vouchers and bookings). Retail items and contacts
// are the cache's tables (RetailItem, Contact, Account), so an import reaches the client's cache;
// the units on hand per item and location are kept in stockUnits, and a till sale takes its
// stock items off them (Sold).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;
using WelraRix.Base.TaxHelper;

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

        /// <summary>The client's Account.eType values by name and by description.</summary>
        private static readonly Dictionary<string, int> AccountTypes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "Debtor", 10 }, { "Agent All", 10 }, { "Creditor", 20 }, { "Referral", 20 }, { "Deposit", 30 }, { "Cash", 40 }, { "Direct", 40 }, { "Internal", 50 }, { "Internal charge", 50 },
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

            routes.Map("DELETE", "api/app/Stock/RetailAdjustment", r => Delete(r.Store, "retailAdjustments", "retailAdjustItems", "Fk_RetailAdjustment", r.QInt("fk_RetailAdjustment"), "AdjustmentStatusE"));
            routes.Map("GET", "api/app/Setup/DeviceInfo", r => DeviceInfo(r.Store, r.Q("deviceName")));
            routes.Map("GET", "api/app/Stock/locations", r => r.Store["RetailLocation"].Where(p => !r.QBool("activeOnly") || Json.Bool(p, "Active"))
                .Select(p => new JObject { ["Fk_Location"] = Json.Int(p, "LocationID"), ["Code"] = Json.Str(p, "LocationCode"), ["Name"] = Json.Str(p, "LocationDesc"), ["Active"] = Json.Bool(p, "Active") }).ToList());
            routes.Map("GET", "api/app/Stock/suppliers", r => r.Store["Contact"].Where(p => Json.Int(p, "RetailTypeE") == RetailTypeStock && (!r.QBool("activeOnly") || Json.Bool(p, "Active")))
                .Select(p => new JObject { ["Fk_Contact"] = Json.Int(p, "ContactID"), ["Code"] = Json.Str(p, "ContactCode"), ["Name"] = Json.Str(p, "ContactName"), ["Phone"] = Json.Str(p, "Phone1"), ["EmailAddress"] = Json.Str(p, "Email"), ["NotTaxRegistered"] = Json.Bool(p, "NotTaxRegistered"), ["Active"] = Json.Bool(p, "Active") })
                .OrderBy(p => Json.Str(p, "Name")).ToList());
            routes.Map("GET", "api/app/Stock/ItemForSupplier", r => r.Store["RetailItem"].Where(p => Json.Int(p, "Fk_Contact") == r.QInt("fk_Contact") && (!r.QBool("activeOnly") || Json.Bool(p, "Active"))).Select(StockItemOf).ToList());
            routes.Map("GET", "api/app/Stock/Item", r => StockItemOf(r.Store["RetailItem"].Find("ItemID", r.QInt("fk_RetailItem")) ?? throw new ApiError(400, $"Item {r.QInt("fk_RetailItem")} does not exist.")));
            routes.Map("GET", "api/app/Stock/ItemSearch", ItemSearch);
            routes.Map("GET", "api/app/Stock/StockForLocation", r => StockForLocation(r.Store, r.QInt("fk_Location")));
            routes.Map("GET", "api/app/Stock/StockLabels", r => StockLabels(r.Store, r.Q("pluCodesCSV")));
            routes.Map("GET", "api/app/Stock/RetailPurchase", r => Document(r.Store, Purchases, r.QInt("id")));
            routes.Map("PUT", "api/app/Stock/RetailPurchase", r => SaveDocument(r.Store, Purchases, r.BodyObject));
            routes.Map("DELETE", "api/app/Stock/RetailPurchase", r => Delete(r.Store, "retailPurchases", "retailPurchaseItems", "Fk_RetailPurchase", r.QInt("fk_RetailPurchase"), "PurchaseStatusE"));
            routes.Map("GET", "api/app/Stock/RetailPurchase/Items", r => Lines(r.Store, Purchases, r.QInt("fk_RetailPurchase")));
            routes.Map("PUT", "api/app/Stock/RetailPurchase/Items", r => SavePurchaseLines(r.Store, r.QInt("fk_RetailPurchase"), r.BodyArray));
            routes.Map("POST", "api/app/Stock/RetailPurchase/SetStatus", r => SetStatus(r.Store, Purchases, r.QInt("fk_RetailPurchase"), r.QInt("newStatus")));
            routes.Map("GET", "api/app/Stock/RetailTransfer", r => Document(r.Store, Transfers, r.QInt("id")));
            routes.Map("PUT", "api/app/Stock/RetailTransfer", r => SaveDocument(r.Store, Transfers, r.BodyObject));
            routes.Map("DELETE", "api/app/Stock/RetailTransfer", r => Delete(r.Store, "retailTransfers", "retailTransferItems", "Fk_RetailTransfer", r.QInt("fk_RetailTransfer"), "TransferStatusE"));
            routes.Map("GET", "api/app/Stock/RetailTransfer/Items", r => Lines(r.Store, Transfers, r.QInt("fk_RetailTransfer")));
            routes.Map("PUT", "api/app/Stock/RetailTransfer/Items", r => SaveLines(r.Store, Transfers, OpenDocument(r.Store, Transfers, r.QInt("fk_RetailTransfer")), r.BodyArray));
            routes.Map("POST", "api/app/Stock/RetailTransfer/SetStatus", r => SetStatus(r.Store, Transfers, r.QInt("fk_RetailTransfer"), r.QInt("newStatus")));
            routes.Map("GET", "api/app/Stock/RetailSummary", r => Summary(r.Store, r.QInt("monthID")));
            routes.Map("GET", "api/app/Stock/NumberQuery", r => NumberQuery(r.Store, r.QInt("number")));
            routes.Map("GET", "api/app/Stock/FindMonth", r => FindMonth(r.Store, r.QInt("fk_Purchase"), r.QInt("fk_Transfer"), r.QInt("fk_Adjustment")));
            routes.Map("GET", "api/app/Stock/PurchaseCreditPdf", r => PurchasePdf(r.Store, r.QInt("fk_RetailPurchase")));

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
        /// The adjustment's lines as sent (a line without an item is none, a line marked _RemoveLine
        /// goes); a new line's units
        /// before the change are those on hand at the adjustment's location.
        /// </summary>
        private static int SaveAdjustItems(Store store, JObject adjustment, JArray items)
        {
            int id = Json.Int(adjustment, "Fk_RetailAdjustment");
            var lines = store["retailAdjustItems"];
            foreach (var item in items.OfType<JObject>().Where(p => Json.Int(p, "Fk_RetailItem") != 0))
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
            return Json.Int(r.Store["stockCounts"].Save(sent, "Fk_StockCount"), "Fk_StockCount");
        }

        /// <summary>The lines of the count's stock take as they are now, each with this count's units (null where not counted).</summary>
        private static List<JObject> CountItems(Store store, int fk_StockCount)
        {
            int fk_RetailAdjustment = Json.Int(store["stockCounts"].Find("Fk_StockCount", fk_StockCount) ?? new JObject(), "Fk_RetailAdjustment");
            var lines = new List<JObject>();
            foreach (var adjustLine in store["retailAdjustItems"].Where(p => Json.Int(p, "Fk_RetailAdjustment") == fk_RetailAdjustment))
            {
                var counted = store["stockCountItems"].First(p => Json.Int(p, "Fk_StockCount") == fk_StockCount && Json.Int(p, "Fk_RetailItem") == Json.Int(adjustLine, "Fk_RetailItem"));
                var line = new JObject { ["Fk_StockCount"] = fk_StockCount, ["Fk_RetailItem"] = Json.Int(adjustLine, "Fk_RetailItem"), ["Count"] = counted == null ? null : Json.Get(counted, "Count") };
                lines.Add(line);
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

        #region Purchases, credits and transfers

        /// <summary>The tables and fields of one kind of stock document.</summary>
        private class DocKind
        {
            public string Table, LineTable, Key, LineKey, Status, Date, Name;
        }

        private static readonly DocKind Purchases = new DocKind { Table = "retailPurchases", LineTable = "retailPurchaseItems", Key = "Fk_RetailPurchase", LineKey = "Fk_RetailPurchaseItem", Status = "PurchaseStatusE", Date = "OrderDate", Name = "Purchase" };
        private static readonly DocKind Transfers = new DocKind { Table = "retailTransfers", LineTable = "retailTransferItems", Key = "Fk_RetailTransfer", LineKey = "Fk_RetailTransferItem", Status = "TransferStatusE", Date = "TransferDate", Name = "Transfer" };

        /// <summary>The client's status values (RetailPurchase/RetailTransfer/RetailAdjustment.eStatus) by value.</summary>
        private static readonly Dictionary<int, string> StatusNames = new Dictionary<int, string>
        {
            { 10, "New" }, { 15, "Approval requested" }, { 16, "Approved" }, { 20, "Ordered" }, { 30, "Delivered" }, { 40, "Completed" }, { 50, "Posted" },
        };

        private static JObject DeviceInfo(Store store, string deviceName)
        {
            var device = store["Device"].First(p => Json.Same(p, "DeviceName", deviceName));
            if (device == null)
                return null;
            return new JObject { ["Fk_Device"] = Json.Int(device, "PrimaryKey"), ["Fk_Location"] = Json.Int(device, "fk_Location"), ["DeviceName"] = Json.Str(device, "DeviceName"), ["DeviceTypeE"] = Json.Int(device, "DeviceTypeE"), ["Active"] = true };
        }

        /// <summary>A cache RetailItem row as the stock screens' RetailItem.</summary>
        private static JObject StockItemOf(JObject item)
        {
            return new JObject
            {
                ["Fk_RetailItem"] = Json.Int(item, "ItemID"), ["Fk_Contact_Supplier"] = Json.Int(item, "Fk_Contact"), ["PluCode"] = Json.Int(item, "PLUcode"), ["Name"] = Json.Str(item, "ItemDesc"),
                ["ItemGroup"] = Json.Str(item, "ItemGroup"), ["SubGroup"] = Json.Str(item, "SubGroup"), ["SupplierCode"] = Json.Str(item, "SupplierCode"), ["ItemTypeE"] = Json.Int(item, "ItemTypeE"),
                ["CostEx"] = Json.Dec(item, "CostEx"), ["Active"] = Json.Bool(item, "Active"),
            };
        }

        /// <summary>Items by PLU code or bar code, or with searchItemDesc by a part of their description.</summary>
        private static List<JObject> ItemSearch(Request r)
        {
            string key = (r.Q("key") ?? "").Trim();
            bool byDesc = r.QBool("searchItemDesc");
            return r.Store["RetailItem"].Where(p => key.Length > 0 && (Json.Same(p, "PLUcode", key) || Json.Same(p, "BarCode", key)
                || byDesc && (Json.Str(p, "ItemDesc") ?? "").IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)).Select(StockItemOf).ToList();
        }

        /// <summary>The active stock items with the units on hand at the location (null where it never had any).</summary>
        private static List<JObject> StockForLocation(Store store, int fk_Location)
        {
            var result = new List<JObject>();
            foreach (var item in store["RetailItem"].Where(p => Json.Bool(p, "Active") && Json.Int(p, "ItemTypeE") == ItemTypes["StockItem"]))
            {
                var units = store["stockUnits"].First(p => Json.Int(p, "Fk_RetailItem") == Json.Int(item, "ItemID") && Json.Int(p, "Fk_Location") == fk_Location);
                var stock = StockItemOf(item);
                stock.Remove("ItemGroup");
                stock["Group"] = Json.Str(item, "ItemGroup");
                stock["Fk_Location"] = fk_Location;
                stock["SupplierName"] = Json.Str(store["Contact"].Find("ContactID", Json.Int(item, "Fk_Contact")) ?? new JObject(), "ContactName");
                stock["UnitsAtLocation"] = units == null ? null : (JToken)Json.Int(units, "Units");
                result.Add(stock);
            }
            return result;
        }

        private static List<JObject> StockLabels(Store store, string pluCodesCSV)
        {
            var codes = (pluCodesCSV ?? "").Split(',').Select(p => p.Trim()).Where(p => p.Length > 0).Distinct().ToList();
            return store["RetailItem"].Where(p => codes.Contains(Json.Str(p, "PLUcode"))).Select(p => new JObject
            {
                ["Pk_RetailItem"] = Json.Int(p, "ItemID"), ["PluCode"] = Json.Int(p, "PLUcode"), ["Description"] = Json.Str(p, "ItemDesc"), ["Units"] = 1,
                ["SellPrice"] = Json.Dec(p, "PriceInc"), ["BarCode"] = Json.Str(p, "BarCode"),
            }).ToList();
        }

        private static JObject Document(Store store, DocKind kind, int id)
        {
            var doc = store[kind.Table].Find(kind.Key, id) ?? throw new ApiError(400, $"{kind.Name} {id} does not exist.");
            doc["Items"] = new JArray(Lines(store, kind, id));
            return doc;
        }

        /// <summary>A document that may still change: one not posted.</summary>
        private static JObject OpenDocument(Store store, DocKind kind, int id)
        {
            var doc = store[kind.Table].Find(kind.Key, id) ?? throw new ApiError(400, $"{kind.Name} {id} does not exist.");
            if (Json.Int(doc, kind.Status) == Posted)
                throw new ApiError(400, $"{kind.Name} {id} has been posted and cannot be changed.");
            return doc;
        }

        private static object SaveDocument(Store store, DocKind kind, JObject sent)
        {
            if (Json.Int(sent, kind.Key) != 0)
                OpenDocument(store, kind, Json.Int(sent, kind.Key));
            if (kind == Transfers && Json.Int(sent, "Fk_Location_From") != 0 && Json.Int(sent, "Fk_Location_From") == Json.Int(sent, "Fk_Location_To"))
                throw new ApiError(400, "A transfer needs two different locations.");
            var items = sent["Items"] as JArray;
            sent.Remove("Items");
            if (Json.Int(sent, kind.Status) == 0)
                Json.Set(sent, kind.Status, 10);
            var saved = store[kind.Table].Save(sent, kind.Key);
            if (items != null)
                SaveLines(store, kind, saved, items);
            return Json.Int(saved, kind.Key);
        }

        /// <summary>The document's lines as sent (a line without an item is none); a line marked _RemoveLine goes, a new line replaces one of the same item.</summary>
        private static int SaveLines(Store store, DocKind kind, JObject doc, JArray items)
        {
            int id = Json.Int(doc, kind.Key);
            var lines = store[kind.LineTable];
            foreach (var item in items.OfType<JObject>().Where(p => Json.Int(p, "Fk_RetailItem") != 0))
            {
                if (Json.Bool(item, "_RemoveLine"))
                {
                    lines.Remove(p => Json.Int(p, kind.Key) == id && Json.Int(p, "Fk_RetailItem") == Json.Int(item, "Fk_RetailItem"));
                    continue;
                }
                Json.Set(item, kind.Key, id);
                // The client's worked-out edit fields (CostExEdit, UnitsOrderedEdit) are not line
                // fields: read back, their setters would overwrite the units delivered and the cost.
                item.Remove("CostExEdit");
                item.Remove("UnitsOrderedEdit");
                if (Json.Int(item, kind.LineKey) == 0)
                    lines.Remove(p => Json.Int(p, kind.Key) == id && Json.Int(p, "Fk_RetailItem") == Json.Int(item, "Fk_RetailItem"));
                lines.Save(item, kind.LineKey);
            }
            return lines.Where(p => Json.Int(p, kind.Key) == id).Count;
        }

        /// <summary>
        /// A purchase's lines as sent; a posted one's lines take only their reorder mark (Functions >
        /// Reorder undelivered items), a line it does not hold or whose units differ being refused.
        /// </summary>
        private static int SavePurchaseLines(Store store, int id, JArray items)
        {
            var doc = store[Purchases.Table].Find(Purchases.Key, id);
            if (doc == null || Json.Int(doc, Purchases.Status) != Posted)
                return SaveLines(store, Purchases, OpenDocument(store, Purchases, id), items);
            var lines = store[Purchases.LineTable];
            var marked = items.OfType<JObject>().Where(p => Json.Int(p, "Fk_RetailItem") != 0)
                .Select(p => new { Sent = p, Line = lines.First(l => Json.Int(l, Purchases.Key) == id && Json.Int(l, Purchases.LineKey) == Json.Int(p, Purchases.LineKey)) }).ToList();
            if (marked.Any(p => p.Line == null || Json.Bool(p.Sent, "_RemoveLine") || Json.Int(p.Line, "UnitsOrdered") != Json.Int(p.Sent, "UnitsOrdered") || Json.Int(p.Line, "UnitsDelivered") != Json.Int(p.Sent, "UnitsDelivered")))
                OpenDocument(store, Purchases, id);
            foreach (var p in marked)
            {
                Json.Set(p.Line, "ReOrdered", Json.Bool(p.Sent, "ReOrdered"));
                lines.Save(p.Line, Purchases.LineKey);
            }
            return lines.Where(p => Json.Int(p, Purchases.Key) == id).Count;
        }

        /// <summary>The document's lines with their items' names and codes.</summary>
        private static List<JObject> Lines(Store store, DocKind kind, int id)
        {
            var lines = store[kind.LineTable].Where(p => Json.Int(p, kind.Key) == id);
            foreach (var line in lines)
            {
                var item = store["RetailItem"].Find("ItemID", Json.Int(line, "Fk_RetailItem")) ?? new JObject();
                Json.Set(line, "PluCode", Json.Int(item, "PLUcode"));
                Json.Set(line, "ItemName", Json.Str(item, "ItemDesc"));
                Json.Set(line, kind == Purchases ? "SupplierCode" : "ItemGroup", Json.Str(item, kind == Purchases ? "SupplierCode" : "ItemGroup"));
            }
            return lines;
        }

        private static void AddUnits(Store store, int fk_RetailItem, int fk_Location, int change)
        {
            int units = Units(store, fk_RetailItem, fk_Location) + change;
            store["stockUnits"].Remove(p => Json.Int(p, "Fk_RetailItem") == fk_RetailItem && Json.Int(p, "Fk_Location") == fk_Location);
            store["stockUnits"].Add(new JObject { ["Fk_RetailItem"] = fk_RetailItem, ["Fk_Location"] = fk_Location, ["Units"] = units });
        }

        /// <summary>
        /// A completed till sale takes its stock items' units off those on hand at the location
        /// whose tills include the sale's till; a refund's units below zero put them back.
        /// </summary>
        internal static void Sold(Store store, JObject sale)
        {
            string till = Json.Str(sale, "TillName") ?? "";
            var location = store["RetailLocation"].First(p => (Json.Str(p, "TillNames") ?? "").Split(',').Any(t => t.Trim().Equals(till, StringComparison.OrdinalIgnoreCase)));
            if (location == null)
                return;
            foreach (var line in (sale["Items"] as JArray ?? new JArray()).OfType<JObject>().Where(p => Json.Int(p, "ItemTypeE") == ItemTypes["StockItem"]))
                AddUnits(store, Json.Int(line, "Pk_RetailItem"), Json.Int(location, "LocationID"), -Json.Int(line, "Units"));
        }

        /// <summary>
        /// Posting a purchase adds its delivered units at its location, a credit takes them off,
        /// a transfer moves its units from one location to the other; a transfer's lines of 0
        /// units go when it is completed.
        /// </summary>
        private static object SetStatus(Store store, DocKind kind, int id, int status)
        {
            var doc = OpenDocument(store, kind, id);
            var lines = store[kind.LineTable].Where(p => Json.Int(p, kind.Key) == id);
            if (kind == Transfers && status >= 40)
                store[kind.LineTable].Remove(p => Json.Int(p, kind.Key) == id && Json.Int(p, "Units") == 0);
            if (status == Posted)
            {
                foreach (var line in lines)
                {
                    int item = Json.Int(line, "Fk_RetailItem");
                    if (kind == Purchases)
                        AddUnits(store, item, Json.Int(doc, "Fk_Location"), Json.Bool(doc, "IsCredit") ? -Json.Int(line, "UnitsDelivered") : Json.Int(line, "UnitsDelivered"));
                    else
                    {
                        AddUnits(store, item, Json.Int(doc, "Fk_Location_From"), -Json.Int(line, "Units"));
                        AddUnits(store, item, Json.Int(doc, "Fk_Location_To"), Json.Int(line, "Units"));
                    }
                }
            }
            Json.Set(doc, kind.Status, status);
            if (status >= 40)
                Json.Set(doc, kind == Purchases ? "CompletedDate" : kind.Date, Json.Get(doc, kind.Date) != null && kind != Purchases ? Json.Get(doc, kind.Date) : (JToken)DateTime.Today);
            store[kind.Table].Save(doc, kind.Key);
            return "OK";
        }

        private static object Delete(Store store, string table, string lineTable, string key, int id, string statusField)
        {
            var doc = store[table].Find(key, id) ?? throw new ApiError(400, $"{id} does not exist.");
            if (Json.Int(doc, statusField) == Posted)
                throw new ApiError(400, $"{id} has been posted and cannot be deleted.");
            store[lineTable].Remove(p => Json.Int(p, key) == id);
            store[table].Remove(p => Json.Int(p, key) == id);
            return "Deleted";
        }

        private static string LocationName(Store store, int id)
        {
            return Json.Str(store["RetailLocation"].Find("LocationID", id) ?? new JObject(), "LocationDesc");
        }

        private static bool InMonth(JObject doc, string dateField, int monthID)
        {
            var date = (DateTime?)Json.Get(doc, dateField);
            return date.HasValue && date.Value.Year * 12 + date.Value.Month == monthID;
        }

        /// <summary>The month's documents, captioned so that they group as purchases, credits, transfers and adjustments.</summary>
        private static List<JObject> Summary(Store store, int monthID)
        {
            var rows = new List<JObject>();
            foreach (var doc in store["retailPurchases"].Where(p => InMonth(p, "OrderDate", monthID)))
            {
                int id = Json.Int(doc, "Fk_RetailPurchase");
                bool credit = Json.Bool(doc, "IsCredit");
                // As the purchase totals itself (StockBO.ItemSubTotalNoTax): by the units delivered once it is delivered.
                string units = credit || Json.Int(doc, "PurchaseStatusE") >= 30 ? "UnitsDelivered" : "UnitsOrdered";
                var lines = store["retailPurchaseItems"].Where(p => Json.Int(p, "Fk_RetailPurchase") == id);
                rows.Add(SummaryRow(doc, "PurchaseStatusE", "OrderDate", credit ? "2 Credits" : "1 Purchases",
                    Json.Str(store["Contact"].Find("ContactID", Json.Int(doc, "Fk_Contact")) ?? new JObject(), "ContactName"), LocationName(store, Json.Int(doc, "Fk_Location")),
                    lines.Sum(p => Json.Int(p, units)), lines.Sum(p => Json.Dec(p, "UnitCostEx") * Json.Int(p, units))));
                rows.Last()["Fk_RetailPurchase"] = id;
                rows.Last()["Purchase_IsCredit"] = credit;
            }
            foreach (var doc in store["retailTransfers"].Where(p => InMonth(p, "TransferDate", monthID)))
            {
                int id = Json.Int(doc, "Fk_RetailTransfer");
                var lines = store["retailTransferItems"].Where(p => Json.Int(p, "Fk_RetailTransfer") == id);
                rows.Add(SummaryRow(doc, "TransferStatusE", "TransferDate", "3 Transfers", LocationName(store, Json.Int(doc, "Fk_Location_From")), LocationName(store, Json.Int(doc, "Fk_Location_To")),
                    lines.Sum(p => Json.Int(p, "Units")), lines.Sum(p => Json.Dec(p, "UnitCostEx") * Json.Int(p, "Units"))));
                rows.Last()["Fk_RetailTransfer"] = id;
            }
            foreach (var doc in store["retailAdjustments"].Where(p => InMonth(p, "AdjustmentDate", monthID)))
            {
                int id = Json.Int(doc, "Fk_RetailAdjustment");
                var lines = store["retailAdjustItems"].Where(p => Json.Int(p, "Fk_RetailAdjustment") == id);
                rows.Add(SummaryRow(doc, "AdjustmentStatusE", "AdjustmentDate", "4 Adjustments", LocationName(store, Json.Int(doc, "Fk_Location")), null,
                    lines.Sum(p => Json.Int(p, "UnitsChange")), lines.Sum(p => Json.Dec(p, "UnitCostEx") * Json.Int(p, "UnitsChange"))));
                rows.Last()["Fk_RetailAdjustment"] = id;
            }
            return rows;
        }

        private static JObject SummaryRow(JObject doc, string statusField, string dateField, string caption, string source, string destination, int units, decimal amount)
        {
            string status;
            StatusNames.TryGetValue(Json.Int(doc, statusField), out status);
            return new JObject
            {
                ["OrderDate"] = Json.Get(doc, dateField), ["Source"] = source, ["Destination"] = destination, ["StatusE"] = Json.Int(doc, statusField), ["Status"] = status,
                ["UserCode"] = Json.Str(doc, "UserCode"), ["Units"] = units, ["Amount"] = amount, ["Reference"] = Json.Str(doc, "Reference"), ["Caption"] = caption,
            };
        }

        private static JObject NumberQuery(Store store, int number)
        {
            var purchase = store["retailPurchases"].Find("Fk_RetailPurchase", number);
            return new JObject
            {
                ["Fk_Purchase"] = purchase == null ? 0 : number, ["Purchase_IsCredit"] = purchase != null && Json.Bool(purchase, "IsCredit"),
                ["Fk_Transfer"] = store["retailTransfers"].Find("Fk_RetailTransfer", number) == null ? 0 : number,
                ["Fk_Adjustment"] = store["retailAdjustments"].Find("Fk_RetailAdjustment", number) == null ? 0 : number,
            };
        }

        private static JToken FindMonth(Store store, int fk_Purchase, int fk_Transfer, int fk_Adjustment)
        {
            var doc = fk_Purchase != 0 ? store["retailPurchases"].Find("Fk_RetailPurchase", fk_Purchase)
                : fk_Transfer != 0 ? store["retailTransfers"].Find("Fk_RetailTransfer", fk_Transfer)
                : store["retailAdjustments"].Find("Fk_RetailAdjustment", fk_Adjustment);
            var date = Json.Get(doc, fk_Purchase != 0 ? "OrderDate" : fk_Transfer != 0 ? "TransferDate" : "AdjustmentDate");
            return date ?? JValue.CreateNull();
        }

        /// <summary>The purchase or credit as a one-page PDF (Base64): supplier, date, lines and total.</summary>
        private static string PurchasePdf(Store store, int id)
        {
            var doc = Document(store, Purchases, id);
            var text = new List<string>
            {
                (Json.Bool(doc, "IsCredit") ? "Credit note " : "Purchase order ") + id,
                "Supplier: " + Json.Str(store["Contact"].Find("ContactID", Json.Int(doc, "Fk_Contact")) ?? new JObject(), "ContactName"),
                "Date: " + ((DateTime?)Json.Get(doc, "OrderDate"))?.ToString("d MMM yyyy"),
                "",
            };
            decimal total = 0;
            foreach (JObject line in (JArray)doc["Items"])
            {
                int units = Json.Int(line, Json.Bool(doc, "IsCredit") ? "UnitsDelivered" : "UnitsOrdered");
                decimal cost = Json.Dec(line, "UnitCostEx");
                total += units * cost;
                text.Add($"{Json.Int(line, "PluCode"),-8} {Json.Str(line, "ItemName"),-40} {units,6} x {cost,10:0.00}");
            }
            text.Add("");
            text.Add($"Total ex tax: {total:0.00}");
            return Convert.ToBase64String(PeopleRoutes.Pdf(text, "Courier"));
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
                ["ItemDesc"] = name, ["PLUcode"] = plu, ["BarCode"] = Json.Str(sent, "BarCode"), ["PriceInc"] = Json.Get(sent, "PriceInc"), ["PriceEx"] = PriceEx(r.Store, Json.Dec(sent, "PriceInc")), ["CostEx"] = Json.Get(sent, "CostEx"),
                ["Fk_Contact"] = supplier == null ? null : (JToken)Json.Long(supplier, "ContactID"), ["ItemGroup"] = Json.Str(sent, "ItemGroup"), ["SubGroup"] = Json.Str(sent, "SubGroup"),
                ["SupplierCode"] = Json.Str(sent, "SupplierCode"), ["ItemTypeE"] = type, ["AllowDiscount"] = Json.Bool(sent, "AllowDiscount"), ["Active"] = true,
                ["GlCodeSale"] = Json.Str(sent, "SaleGlCode"), ["SellOnline"] = Json.Bool(sent, "SellOnline"), ["OnlineName"] = Json.Str(sent, "OnlineName"), ["OnlineDescription"] = Json.Str(sent, "OnlineDescription"),
            };
            return Upsert(r.Store, "RetailItem", "ItemID", r.Store["RetailItem"].First(p => Json.Int(p, "PLUcode") == plu), fields, Json.Bool(sent, "UpdateExisting"), $"item with PLU code {plu}");
        }

        /// <summary>The ex-tax price of a tax-inclusive one, as ItemForm works it out: the system's tax model's RemoveTax, to the column's 4 places.</summary>
        internal static decimal PriceEx(Store store, decimal priceInc)
        {
            var taxType = (TaxHelperFactory.eTaxType)Json.Int(store["system"].All().FirstOrDefault() ?? new JObject(), "TaxCodeE");
            return new TaxHelperFactory().GetTaxHelper(taxType).RemoveTax(priceInc, 4);
        }

        /// <summary>An agent: its company (Contact) and its account (taking bookings), found by the account code.</summary>
        private static object ImportAccount(Request r)
        {
            var sent = r.BodyObject;
            string name = Required(sent, "CompanyName", 5);
            string code = Required(sent, "AccountCode");
            string saleType = Required(sent, "SaleType");
            int type;
            if (!AccountTypes.TryGetValue(saleType, out type) && !(int.TryParse(saleType, out type) && AccountTypes.ContainsValue(type)))
                throw new ApiError(400, $"SaleType '{saleType}' is not an account type.");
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
                ["fk_Contact"] = Json.Long(contact, "ContactID"), ["AccountCode"] = code, ["AccountName"] = name, ["AccountTypeE"] = type, ["Active"] = true, ["AccountUseE"] = 1,
                ["Commission"] = Json.Str(sent, "BookingCommission"), ["RetailCommission"] = Json.Str(sent, "RetailCommission"), ["EmailAddress"] = Json.Str(sent, "AccountEmail"),
                ["AccountGroup"] = Json.Str(sent, "Grouping"), ["AccountManager"] = Json.Str(sent, "AccountManager"), ["Notetxt"] = Json.Str(sent, "Note") ?? "",
            }, update, $"account {code}");
        }

        private static object ImportGiftVoucher(Request r)
        {
            var sent = r.BodyObject;
            string reference = Required(sent, "VoucherReference", 6);
            Required(sent, "PurchaserLastName");
            decimal value = Json.Dec(sent, "ValueInc");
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
            if (Json.Int(voucher, "Fk_PosTransItem_Issue") == 0)
                PosSaleRoutes.IssueImportedVoucher(r.Store, voucher, item, value);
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
            decimal value = Json.Dec(sent, "BookingValue"), paid = Json.Dec(sent, "AmountPaid");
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
            booking["AmountInc"] = value;
            booking["BalanceInc"] = value - paid;
            booking["OperatorNote"] = Json.Str(sent, "OperatorNote");
            booking["PrivateNote"] = Json.Str(sent, "PrivateNote");
            r.Store["tourBookings"].Save(booking, "Pk_TourBooking");
            return existing == null ? $"Added booking {reference}" : $"Updated booking {reference}";
        }

        #endregion
    }
}
