// Stand-in for the client's server (NxServer): the till's sales. A sale the till saves
// (PosTransactionDTO with its Items and Payments) is kept in the collection posTransactions, its
// lines and payments numbered; gift vouchers sold are kept in giftVouchers and a voucher redeemed
// loses the amount taken. The receipts and till reports (X-off, Z-off, day, user and tour sales)
// are plain HTML pages made from the stored sales, a gift voucher's print a PDF. Persons charged,
// tour commissions, vouchers and the sales that FindSaleForm lists are read from the same store; a
// customer linked to a finished sale is set on it. A membership sold to a person makes the
// person's membership (PeopleRoutes.SellMembership). A promotion code put on a sale (a loyalty
// card's) takes its promotion (promotions) off the sale's lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class PosSaleRoutes : IRouteFile
    {
        // PosTransaction.eStatus and eTransactionType of the client, RetailItem.eItemType.GiftVoucher.
        private const int StatusHold = 30, StatusAddingPayments = 40, StatusCompleted = 50, StatusZoff = 60, StatusPosted = 70;
        private const int TypeSale = 10, TypeNoSale = 20, TypeZoff = 30;
        private const int ItemGiftVoucher = 90, ItemMembership = 70;
        // PosPayType.eBehaviour.EftposOnline: a payment taken online.
        private const int PayOnline = 55;
        // The till of the sales that issue imported gift vouchers: sold in another system, so in no day's sales report.
        private const string ImportTill = "Import";

        public void Register(RouteTable routes)
        {
            routes.Rpc(SaveTransaction, "Application_SaveTransaction");
            routes.Rpc(GetTransaction, "Application_GetTransaction");
            routes.Rpc(TransactionPromotion, "Application_TransactionPromotion");
            routes.Rpc(GetGiftVoucher, "Application_GetGiftVoucher");
            routes.Rpc(IncrementPrintCount, "Application_IncrementTransactionPrintCount", "Application_GetTicket");
            routes.Rpc(UpdateRetailLocationFromDevice, "Application_UpdateRetailLocationFromDevice");
            routes.Rpc(SetGiftVoucherInactive, "Pos_SetGiftVoucherInActive");
            routes.Rpc(SetCustomerForSale, "Email_SetCustomerForPosTransaction");
            routes.Rpc(r => { r.Store["bookingStatusChanges"].Add(new JObject { ["Fk_TourBookings"] = Json.Str(r.BodyObject, "Key"), ["DateTime"] = DateTime.Now.ToString("s") }); return r.BodyObject; }, "BookingStatusChange");

            routes.Rpc(SaleReceipt, "Receipt_SaleReceipt", "Receipt_SaleReceiptA4", "api_Receipt_SaleReceipt");
            routes.Rpc(r => RetailVoucher(r, 80, 100, 101, 110), "Receipt_RetailVoucher");
            routes.Rpc(r => RetailVoucher(r, 200), "Receipt_EventTicket");
            routes.Rpc(r => TillReport(r, false), "Receipt_Xoff");
            routes.Rpc(r => TillReport(r, true), "Receipt_Zoff");
            routes.Rpc(r => SalesReport(r, "Revenue by till", p => Json.Str(p, "TillName")), "Receipt_DaySales");
            routes.Rpc(r => SalesReport(r, "Revenue by user", p => Json.Str(p, "UserCode")), "Receipt_UserSales");
            routes.Rpc(r => SalesReport(r, "Revenue by tour", p => Json.Str(p, "TourCode") ?? "(no tour)"), "Receipt_TourSales");

            routes.Map("GET", "api/app/Pos/TransactionSummaries", TransactionSummaries);
            routes.Map("GET", "api/app/Pos/person/settlement", PersonSettlement);
            routes.Map("GET", "api/app/POS/person/settlement", PersonSettlement);
            routes.Map("GET", "api/app/Pos/GiftVouchers", r => r.Store["giftVouchers"].Where(p => r.QInt("monthID") != 0 || Json.Get(p, "CloseDate") == null || Json.Get(p, "CloseDate").Type == JTokenType.Null).Select(PosGiftVoucher).ToList());
            routes.Map("GET", "api/app/GiftVoucher", r => r.Store["giftVouchers"].First(p => (r.QInt("fk_Giftvoucher") != 0 && Json.Int(p, "Fk_GiftVoucher") == r.QInt("fk_Giftvoucher")) || (!string.IsNullOrEmpty(r.Q("voucherRef")) && Json.Same(p, "VoucherReference", r.Q("voucherRef")))));
            routes.Map("GET", "api/app/GiftVoucher/ForPosTransItem", r => r.Store["giftVouchers"].Find("Fk_PosTransItem_Issue", r.QInt("fk_PosTransItem")));
            routes.Map("GET", "api/app/GiftVoucher/Pdf", GiftVoucherPdf);
            routes.Map("PUT", "api/app/GiftVoucher", PutGiftVoucher);
            routes.Map("GET", "api/app/GiftVoucher/VoucherSearch", r => SearchVouchers(r, r.Q("txt"), null, true));
            routes.Map("GET", "api/app/GiftVoucher/Search", r => SearchVouchers(r, r.Q("purchaserSearch"), r.Q("recipientSearch"), r.Q("searchClosed") == "True"));
            routes.Map("GET", "api/app/Pos/TourCommissions", TourCommissions);
            routes.Map("PUT", "api/app/Pos/CalculateTourCommissions", CalculateTourCommissions);
            routes.Map("PUT", "api/app/Sale/CommissionSettlement", SettleCommissions);
            routes.Map("GET", "api/app/Booking/bookHeader", TourCodes);
            routes.Map("POST", "api/app/Document/Email", SendEmail);
        }

        #region Sales

        private static JObject SaveTransaction(Request r)
        {
            var dto = r.BodyObject;
            var sales = r.Store["posTransactions"];
            lock (sales)
            {
                int nextItem = NextKey(sales, "Items", "Pk_PosTransItem");
                int nextPayment = NextKey(sales, "Payments", "Pk_PosTransPayment");
                foreach (var item in Lines(dto, "Items").Where(p => Json.Int(p, "Pk_PosTransItem") == 0)) Json.Set(item, "Pk_PosTransItem", nextItem++);
                foreach (var payment in Lines(dto, "Payments").Where(p => Json.Int(p, "Pk_PosTransPayment") == 0)) Json.Set(payment, "Pk_PosTransPayment", nextPayment++);
                if (DateOf(dto, "TransDateTime") == DateTime.MinValue) Json.Set(dto, "TransDateTime", DateTime.Now);
                if (string.IsNullOrEmpty(Json.Str(dto, "UserCode"))) Json.Set(dto, "UserCode", UserCodeOf(r));
                dto.Remove("Error");
                var before = sales.Find("Pk_PosTransaction", Json.Int(dto, "Pk_PosTransaction"));
                // The till saves a Z-off as it starts it (status New): saving it closes the till,
                // and it comes back completed, so the till's next item starts a new sale.
                bool zoff = Json.Int(dto, "PosTransE") == TypeZoff && (before == null || Json.Int(before, "PosStatusE") < StatusCompleted);
                if (zoff) Json.Set(dto, "PosStatusE", StatusCompleted);
                var saved = sales.Save(dto, "Pk_PosTransaction");
                bool completed = Json.Int(saved, "PosStatusE") == StatusCompleted && (before == null || Json.Int(before, "PosStatusE") != StatusCompleted);
                if (completed) CompleteSale(r.Store, saved);
                if (zoff) CloseTill(r.Store, saved);
                return saved;
            }
        }

        /// <summary>
        /// On completion: what each booking's line pays off the booking, a voucher for each gift voucher sold, and the amount taken off each
        /// voucher redeemed (a gift voucher line below zero naming the voucher).
        /// </summary>
        private static void CompleteSale(Store store, JObject sale)
        {
            StockRoutes.Sold(store, sale);
            // A membership line sold to a person (the line's, else the sale's) makes the person's
            // membership of the item's plan, carded with the line's voucher reference.
            foreach (var item in Lines(sale, "Items").Where(p => Json.Int(p, "ItemTypeE") == ItemMembership && Json.Int(p, "Units") > 0 && Json.Bool(sale, "UpdateCustomerMembership")))
            {
                int pkItem = Json.Int(item, "Pk_PosTransItem");
                string card = string.IsNullOrEmpty(Json.Str(item, "VoucherReference")) ? "M" + pkItem : Json.Str(item, "VoucherReference").Trim();
                int fk_Membership = Json.Int(store["RetailItem"].Find("ItemID", Json.Int(item, "Pk_RetailItem")), "Fk_Membership");
                PeopleRoutes.SellMembership(store, Json.Int(item, "Pk_Person") != 0 ? Json.Int(item, "Pk_Person") : Json.Int(sale, "Pk_Person"), fk_Membership, card, DateOf(sale, "TransDateTime"), pkItem);
            }
            // A booking's line pays the booking: what it owes goes down by the line's total, in cents.
            foreach (var item in Lines(sale, "Items").Where(p => Json.Int(p, "Pk_TourBooking") > 0))
            {
                store["tourBookings"].Update(p => Json.Int(p, "Pk_TourBooking") == Json.Int(item, "Pk_TourBooking"), p => Json.Set(p, "BalanceInc", Math.Round(Json.Dec(p, "BalanceInc") - LineTotalInc(item), 2)));
            }
            // A package's line, of no booking, pays its itinerary line the same way.
            foreach (var item in Lines(sale, "Items").Where(p => Json.Int(p, "Pk_TourBooking") == 0 && Json.Int(p, "Pk_ItineraryComponent") > 0))
            {
                store["itineraryComponents"].Update(p => Json.Int(p, "Fk_ItineraryComponent") == Json.Int(item, "Pk_ItineraryComponent"), p => Json.Set(p, "BalanceInc", Math.Round(Json.Dec(p, "BalanceInc") - LineTotalInc(item), 2)));
            }
            var vouchers = store["giftVouchers"];
            foreach (var item in Lines(sale, "Items").Where(p => Json.Int(p, "ItemTypeE") == ItemGiftVoucher))
            {
                decimal value = Math.Round(LineTotalInc(item), 2);
                if (value > 0)
                {
                    int pkItem = Json.Int(item, "Pk_PosTransItem");
                    string reference = string.IsNullOrEmpty(Json.Str(item, "VoucherReference")) ? "GV" + pkItem : Json.Str(item, "VoucherReference");
                    vouchers.Add(new JObject
                    {
                        ["VoucherReference"] = reference,
                        ["Fk_PosTransaction_Issue"] = Json.Int(sale, "Pk_PosTransaction"),
                        ["Fk_PosTransItem_Issue"] = pkItem,
                        ["Fk_Person_Purchaser"] = Json.Int(sale, "Pk_Person"),
                        ["Fk_RetailItem"] = Json.Int(item, "Pk_RetailItem"),
                        ["ItemDesc"] = Json.Str(item, "Description"),
                        ["RecipientFirstName"] = Json.Str(item, "VoucherToFirstName"),
                        ["RecipientLastName"] = Json.Str(item, "VoucherToLast"),
                        ["Message"] = Json.Str(item, "VoucherMessage"),
                        ["PurchaseDate"] = Json.Get(sale, "TransDateTime"),
                        ["ExpiryDate"] = Json.Get(item, "VoucherExpiry"),
                        ["PriceEx"] = Json.Get(item, "UnitListPriceEx"),
                        ["Value"] = value,
                        ["Balance"] = value,
                    }, "Fk_GiftVoucher");
                }
                else if (value < 0)
                {
                    string reference = Json.Str(item, "VoucherReference");
                    int redeemItem = Json.Int(item, "Pk_PosTransItem_Redeem");
                    vouchers.Update(p => (!string.IsNullOrEmpty(reference) && Json.Same(p, "VoucherReference", reference)) || (redeemItem != 0 && Json.Int(p, "Fk_PosTransItem_Issue") == redeemItem), p =>
                    {
                        decimal balance = Json.Dec(p, "Balance") + value;
                        Json.Set(p, "Balance", balance);
                        Json.Set(p, "RedeemedBySale", Json.Int(sale, "Pk_PosTransaction"));
                        if (balance <= 0)
                        {
                            Json.Set(p, "CloseBalance", balance);
                            Json.Set(p, "CloseDate", Json.Get(sale, "TransDateTime"));
                        }
                    });
                }
            }
        }

        /// <summary>
        /// A Z-off closes the till's completed sales since its last Z-off: they take the Z-off
        /// status and the Z-off's key.
        /// </summary>
        private static void CloseTill(Store store, JObject zoff)
        {
            string till = Json.Str(zoff, "TillName");
            int pk = Json.Int(zoff, "Pk_PosTransaction");
            store["posTransactions"].Update(p => p != null && Json.Int(p, "Pk_PosTransaction") != pk && Json.Same(p, "TillName", till) && Json.Int(p, "PosStatusE") == StatusCompleted, p =>
            {
                Json.Set(p, "PosStatusE", StatusZoff);
                Json.Set(p, "Fk_PosTransaction_Zoff", pk);
            });
        }

        private static JObject GetTransaction(Request r)
        {
            var dto = r.BodyObject;
            int pk = Json.Int(dto, "Pk_PosTransaction");
            string guid = Json.Str(dto, "NxGuid");
            var sale = r.Store["posTransactions"].First(p => (pk != 0 && Json.Int(p, "Pk_PosTransaction") == pk) || (pk == 0 && !string.IsNullOrEmpty(guid) && Json.Same(p, "NxGuid", guid)));
            if (sale == null)
            {
                Json.Set(dto, "Error", pk != 0 ? $"Sale {pk} was not found." : $"Sale {guid} was not found.");
                return dto;
            }
            return sale;
        }

        /// <summary>
        /// The customer (EmailDTO.Pk_Customer) is set on the stored sale (EmailDTO.ID), which then
        /// shows in the customer's history.
        /// </summary>
        private static JObject SetCustomerForSale(Request r)
        {
            var dto = r.BodyObject;
            int pk = Json.Int(dto, "ID");
            var changed = r.Store["posTransactions"].Update(p => Json.Int(p, "Pk_PosTransaction") == pk, p => Json.Set(p, "Pk_Customer", Json.Int(dto, "Pk_Customer")));
            if (!changed.Any()) Json.Set(dto, "Error", $"Sale {pk} was not found.");
            return dto;
        }

        private static JObject IncrementPrintCount(Request r)
        {
            var dto = r.BodyObject;
            int pk = Json.Int(dto, "ID");
            var changed = r.Store["posTransactions"].Update(p => Json.Int(p, "Pk_PosTransaction") == pk, p => Json.Set(p, "PrintCount", Json.Int(p, "PrintCount") + 1));
            if (!changed.Any()) Json.Set(dto, "Error", $"Sale {pk} was not found.");
            else Json.Set(dto, "Key", Json.Int(changed[0], "PrintCount").ToString());
            return dto;
        }

        /// <summary>
        /// The till of this session's machine (its device) joins the retail location of the device's
        /// location.
        /// </summary>
        private static JObject UpdateRetailLocationFromDevice(Request r)
        {
            var dto = r.BodyObject;
            string machine = Json.Str(r.RequireSession(), "MachineName");
            var device = r.Store["Device"].First(p => Json.Same(p, "DeviceName", machine)) ?? r.Store["Device"].All().FirstOrDefault();
            if (device == null)
            {
                Json.Set(dto, "Error", "No device is set up for this till.");
                return dto;
            }
            string till = Json.Str(device, "DeviceName");
            var location = r.Store["Location"].Find("PrimaryKey", Json.Int(device, "fk_Location"));
            var retail = r.Store["RetailLocation"].Find("LocationCode", Json.Str(location, "LocationCode") ?? till);
            if (retail == null)
            {
                r.Store["RetailLocation"].Add(new JObject { ["LocationCode"] = Json.Str(location, "LocationCode") ?? till, ["LocationDesc"] = Json.Str(location, "LocationName") ?? till, ["TillNames"] = till, ["Active"] = true }, "LocationID");
            }
            else if (!(Json.Str(retail, "TillNames") ?? "").Split(',').Any(t => t.Trim().Equals(till, StringComparison.OrdinalIgnoreCase)))
            {
                r.Store["RetailLocation"].Update(p => Json.Int(p, "LocationID") == Json.Int(retail, "LocationID"), p => Json.Set(p, "TillNames", string.Join(",", new[] { Json.Str(p, "TillNames"), till }.Where(t => !string.IsNullOrEmpty(t)))));
            }
            return dto;
        }

        /// <summary>
        /// The sales of a selection (PosBO.eTransactionSelection), newest first: 0 all of the day;
        /// 1 settled (finished, not void, not a no-sale) of the day; 2 held, of any date; 3 paid online
        /// (a payment of an online pay type) of the day; 4 void or no-sale of the day; 5 the ids listed.
        /// </summary>
        private static object TransactionSummaries(Request r)
        {
            DateTime day = QDate(r, "date");
            int days = Math.Max(1, r.QInt("days"));
            var ids = (r.Q("csv_PosTransactionID") ?? "").Split(',').Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
            int selection = r.QInt("selection");
            var online = r.Store["PosPayType"].Where(p => Json.Int(p, "PayBehaviourE") == PayOnline).Select(p => Json.Str(p, "PayCode")).ToList();
            Func<JObject, bool> selected = p =>
                selection == 1 ? Json.Int(p, "PosStatusE") >= StatusCompleted && !Json.Bool(p, "IsVoid") && Json.Int(p, "PosTransE") != TypeNoSale
                : selection == 3 ? Lines(p, "Payments").Any(pay => online.Contains(Json.Str(pay, "PayCode"), StringComparer.OrdinalIgnoreCase))
                : selection == 4 ? Json.Bool(p, "IsVoid") || Json.Int(p, "PosTransE") == TypeNoSale
                : true;
            return r.Store["posTransactions"].Where(p =>
                    selection == 5 ? ids.Contains(Json.Int(p, "Pk_PosTransaction").ToString())
                    : selection == 2 ? Json.Int(p, "PosStatusE") == StatusHold
                    : DateOf(p, "TransDateTime").Date >= day.Date && DateOf(p, "TransDateTime").Date < day.Date.AddDays(days) && selected(p))
                .OrderByDescending(p => Json.Int(p, "Pk_PosTransaction"))
                .Select(p => new JObject
                {
                    ["PK_PosTransaction"] = Json.Int(p, "Pk_PosTransaction"),
                    ["TransDateTime"] = Json.Get(p, "TransDateTime"),
                    ["Till"] = Json.Str(p, "TillName"),
                    ["UserCode"] = Json.Str(p, "UserCode"),
                    ["ValueInc"] = Lines(p, "Items").Sum(LineTotalInc),
                    ["StatusE"] = Json.Int(p, "PosStatusE"),
                    ["TransTypeE"] = Json.Int(p, "PosTransE"),
                    ["Note"] = Json.Str(p, "Note"),
                    ["IsVoid"] = Json.Bool(p, "IsVoid"),
                    ["NxGuid"] = Json.Str(p, "NxGuid"),
                }).ToList();
        }

        #endregion

        #region Persons and tours

        /// <summary>
        /// What was charged to the person (a payment naming the person) and settled since, oldest
        /// first with the running balance, returned newest first.
        /// </summary>
        private static object PersonSettlement(Request r)
        {
            int person = r.QInt("fk_Person");
            bool includeVoids = r.Q("includeVoids") == "True";
            var rows = new List<JObject>();
            decimal balance = 0;
            foreach (var sale in r.Store["posTransactions"].Where(p => includeVoids || !Json.Bool(p, "IsVoid")).OrderBy(p => Json.Int(p, "Pk_PosTransaction")))
            {
                if (Json.Int(sale, "PosStatusE") < StatusCompleted) continue;
                foreach (var payment in Lines(sale, "Payments").Where(p => Json.Int(p, "Fk_Person") == person && person != 0))
                {
                    decimal charge = Json.Dec(payment, "Amount");
                    if (!Json.Bool(sale, "IsVoid")) balance += charge;
                    rows.Add(new JObject
                    {
                        ["FK_Person"] = person,
                        ["FK_PosTransaction"] = Json.Int(sale, "Pk_PosTransaction"),
                        ["FK_PosTransPayment"] = Json.Int(payment, "Pk_PosTransPayment"),
                        ["TransDateTime"] = Json.Get(sale, "TransDateTime"),
                        ["PayDateTime"] = Json.Get(payment, "PayDateTime"),
                        ["Till"] = Json.Str(sale, "TillName"),
                        ["UserCode"] = Json.Str(sale, "UserCode"),
                        ["SaleValueInc"] = Lines(sale, "Items").Sum(LineTotalInc),
                        ["ChargeValue"] = charge,
                        ["Balance"] = balance,
                        ["Note"] = Json.Str(sale, "Note"),
                        ["IsVoid"] = Json.Bool(sale, "IsVoid"),
                        ["NxGuid"] = Json.Str(sale, "NxGuid"),
                    });
                }
            }
            rows.Reverse();
            return rows;
        }

        /// <summary>
        /// What the person owes: the payments charged to them in the completed sales that are not
        /// void, less what they paid off (a settlement is a charge below zero).
        /// </summary>
        public static decimal PersonOwes(Store store, int person)
        {
            return FinishedSales(store).SelectMany(p => Lines(p, "Payments")).Where(p => person != 0 && Json.Int(p, "Fk_Person") == person).Sum(p => Json.Dec(p, "Amount"));
        }

        /// <summary>
        /// The commission of each completed sale of the day with the tour code (all tours when
        /// none): the rate of the tour's account (tourCommissionRates: TourCode, Rate percent,
        /// Fk_Account or Fk_Person, Name) applied to the sale's total.
        /// </summary>
        private static object CalculateTourCommissions(Request r)
        {
            var commissions = r.Store["tourCommissions"];
            int pkSale = r.QInt("fk_PosTransaction");
            string tourCode = r.Q("tourCode");
            if (pkSale != 0)
            {
                r.Store["posTransactions"].Update(p => Json.Int(p, "Pk_PosTransaction") == pkSale, p => Json.Set(p, "TourCode", tourCode));
            }
            DateTime day = pkSale != 0 ? DateTime.MinValue : QDate(r, "date");
            int count = 0;
            foreach (var sale in r.Store["posTransactions"].Where(p => Json.Int(p, "PosStatusE") >= StatusCompleted && !Json.Bool(p, "IsVoid") && !string.IsNullOrEmpty(Json.Str(p, "TourCode"))
                && (pkSale != 0 ? Json.Int(p, "Pk_PosTransaction") == pkSale : DateOf(p, "TransDateTime").Date == day.Date && (string.IsNullOrEmpty(tourCode) || Json.Same(p, "TourCode", tourCode)))))
            {
                int pk = Json.Int(sale, "Pk_PosTransaction");
                var rate = r.Store["tourCommissionRates"].Find("TourCode", Json.Str(sale, "TourCode"));
                if (rate == null || commissions.Find("Fk_PosTransaction", pk) != null) continue;
                decimal amount = Math.Round(Lines(sale, "Items").Sum(LineTotalInc) * Json.Dec(rate, "Rate") / 100m, 2);
                decimal amountEx = Math.Round(Lines(sale, "Items").Sum(p => Json.Dec(p, "UnitListPriceEx") * Json.Int(p, "Units") - Json.Dec(p, "LineDiscountEx")) * Json.Dec(rate, "Rate") / 100m, 4);
                commissions.Add(new JObject
                {
                    ["Fk_PosTransaction"] = pk,
                    ["TourCode"] = Json.Str(sale, "TourCode"),
                    ["TransDateTime"] = Json.Get(sale, "TransDateTime"),
                    ["Fk_Account"] = Json.Get(rate, "Fk_Account"),
                    ["Fk_Person"] = Json.Get(rate, "Fk_Person"),
                    ["PersonName"] = Json.Str(rate, "PersonName"),
                    ["AccountName"] = Json.Str(rate, "AccountName"),
                    ["Note"] = $"Tour {Json.Str(sale, "TourCode")} sale {pk}",
                    ["Amount"] = amount,
                    ["AmountEx"] = amountEx,
                }, "Fk_PosCommission");
                count++;
            }
            return $"{count} commission(s) calculated";
        }

        private static object TourCommissions(Request r)
        {
            DateTime day = QDate(r, "date");
            string tourCode = r.Q("tourCode");
            return r.Store["tourCommissions"].Where(p => DateOf(p, "TransDateTime").Date == day.Date && (string.IsNullOrEmpty(tourCode) || Json.Same(p, "TourCode", tourCode)));
        }

        /// <summary>
        /// The tours of the day (BookingAPI.Get_TourCodes): the tour codes of the day's tour bookings
        /// and till sales, each with its commission rate.
        /// </summary>
        private static object TourCodes(Request r)
        {
            DateTime day = QDate(r, "date");
            return r.Store["tourBookings"].Where(p => DateOf(p, "ProductDateTime").Date == day.Date).Select(p => Json.Str(p, "TourCode"))
                .Concat(r.Store["posTransactions"].Where(p => DateOf(p, "TransDateTime").Date == day.Date).Select(p => Json.Str(p, "TourCode")))
                .Where(p => !string.IsNullOrEmpty(p)).Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(p => p)
                .Select(code =>
                {
                    var rate = r.Store["tourCommissionRates"].First(p => Json.Same(p, "TourCode", code));
                    string name = Json.Str(rate, "AccountName") ?? Json.Str(rate, "PersonName");
                    return new JObject
                    {
                        ["TourCode"] = code,
                        ["BookName"] = code,
                        ["Fk_Account"] = Json.Int(rate, "Fk_Account"),
                        ["AccountName"] = name,
                        ["RetailCommission"] = rate == null ? "No commission" : $"{Json.Dec(rate, "Rate")}% to {name}",
                        ["StartDateTime"] = day,
                    };
                }).ToList();
        }

        /// <summary>
        /// Settles the commissions listed (CommissionSettlement.Fk_PosCommissions): a sale of the
        /// settlement's till pays them out, a line of the cash commission item (setting
        /// Pos_CashCommissionPLU) below zero that the commissions name; the sale's key is returned
        /// for the till to take the payment.
        /// </summary>
        private static object SettleCommissions(Request r)
        {
            var settlement = r.BodyObject;
            var keys = (Json.Get(settlement, "Fk_PosCommissions") as JArray ?? new JArray()).Select(p => (int)p).ToList();
            if (!keys.Any()) throw new ApiError(400, "No commissions to settle.");
            var open = r.Store["tourCommissions"].Where(p => keys.Contains(Json.Int(p, "Fk_PosCommission")) && Json.Int(p, "Fk_PosTransItem_Settlement") == 0);
            if (open.Count != keys.Count) throw new ApiError(400, "A commission listed is unknown or already settled.");
            int plu;
            int.TryParse(Json.Str(SettingsRoutes.Read(r.Store, "System", "").FirstOrDefault(p => Json.Same(p, "Name", "Pos_CashCommissionPLU")), "Value"), out plu);
            var item = r.Store["RetailItem"].Find("PLUcode", plu);
            if (item == null) throw new ApiError(400, "No cash commission item is set up (setting Pos_CashCommissionPLU).");
            decimal amount = open.Sum(p => Json.Dec(p, "Amount")), amountEx = open.Sum(p => Json.Dec(p, "AmountEx"));
            var sales = r.Store["posTransactions"];
            lock (sales)
            {
                int pkItem = NextKey(sales, "Items", "Pk_PosTransItem");
                var sale = sales.Add(new JObject
                {
                    ["NxGuid"] = Guid.NewGuid().ToString(),
                    ["TillName"] = Json.Str(settlement, "TillName"),
                    ["UserCode"] = Json.Str(settlement, "UserCode") ?? UserCodeOf(r),
                    ["PosStatusE"] = StatusAddingPayments,
                    ["PosTransE"] = TypeSale,
                    ["TransDateTime"] = DateTime.Now,
                    ["Note"] = "Commission settlement: " + Json.Str(open[0], Json.Int(settlement, "Fk_Person") != 0 ? "PersonName" : "AccountName"),
                    ["Items"] = new JArray(new JObject
                    {
                        ["Pk_PosTransItem"] = pkItem,
                        ["Pk_RetailItem"] = Json.Int(item, "ItemID"),
                        ["PluCode"] = plu,
                        ["ItemTypeE"] = Json.Int(item, "ItemTypeE"),
                        ["SequenceNum"] = 1,
                        ["Description"] = $"{Json.Str(item, "ItemDesc")} ({open.Count} sales)",
                        ["Units"] = 1,
                        ["UnitListPriceEx"] = -amountEx,
                        ["LineTax"] = amountEx - amount,
                    }),
                    ["Payments"] = new JArray(),
                }, "Pk_PosTransaction");
                Json.Set(settlement, "Amount", amount);
                Json.Set(settlement, "Fk_PosTransItem", pkItem);
                r.Store["commissionSettlements"].Add(settlement, "Fk_CommissionSettlement");
                r.Store["tourCommissions"].Update(p => keys.Contains(Json.Int(p, "Fk_PosCommission")), p => Json.Set(p, "Fk_PosTransItem_Settlement", pkItem));
                return Json.Int(sale, "Pk_PosTransaction");
            }
        }

        /// <summary>
        /// The sale with the promotion its PromotionCode names (the first of its codes, each after its
        /// scan's "PV=" where it has one, that is an active promotion) taken off its lines that allow
        /// a discount, as a booking is given one (ReservationRoutes): the rate as a percentage of the
        /// lines, or an amount per unit or per sale (at most MaximumDiscount and the lines' value)
        /// shared over them by their value; a sale of fewer units than MinimumPlaces gets none. A line
        /// that carries the promotion already keeps its share and gets no more, so the promotion
        /// applied again is taken off once. CalculationResult says what it gave.
        /// </summary>
        private static JObject TransactionPromotion(Request r)
        {
            var dto = r.BodyObject;
            var codes = (Json.Str(dto, "PromotionCode") ?? "").Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Substring(c.IndexOf('=') + 1));
            var promotion = r.Store["promotions"].First(p => Json.Bool(p, "Active") && codes.Any(c => Json.Same(p, "Code", c)));
            var lines = Lines(dto, "Items").Where(p => Json.Int(p, "Units") > 0 && LineTotalInc(p) > 0 && Json.Bool(r.Store["RetailItem"].Find("PrimaryKey", Json.Int(p, "Pk_RetailItem")), "AllowDiscount")).ToList();
            int units = lines.Sum(p => Json.Int(p, "Units"));
            if (promotion == null || units == 0 || units < Json.Int(promotion, "MinimumPlaces"))
            {
                Json.Set(dto, "CalculationResult", promotion == null ? $"No active promotion has the code '{Json.Str(dto, "PromotionCode")}'." : $"{Json.Str(promotion, "Name")} needs a sale of at least {Math.Max(1, Json.Int(promotion, "MinimumPlaces"))} discountable items.");
                return dto;
            }
            decimal value = lines.Sum(LineTotalInc);
            // A percentage is not rounded here (28 decimals): the lines below take their shares to 4.
            decimal discount = ReservationRoutes.PromotionDiscount(promotion, value, units, units, 28);
            var fresh = lines.Where(p => Json.Int(p, "Fk_Promotion") != Json.Int(promotion, "Fk_Promotion")).ToList();
            decimal given = discount * fresh.Sum(LineTotalInc) / value;
            foreach (var line in fresh)
            {
                decimal gross = Json.Dec(line, "UnitListPriceEx") * Json.Int(line, "Units"), before = Json.Dec(line, "LineDiscountEx");
                Json.Set(line, "LineDiscountEx", Math.Round(before + (gross - before) * discount / value, 4));
                Json.Set(line, "DiscountNote", Json.Str(promotion, "Name"));
                Json.Set(line, "Fk_Promotion", Json.Int(promotion, "Fk_Promotion"));
            }
            Json.Set(dto, "CalculationResult", $"{Json.Str(promotion, "Name")}: {given:0.00} off.");
            return dto;
        }

        #endregion

        #region Gift vouchers

        /// <summary>
        /// The sale that issues an imported gift voucher (on the till Import, as no till sold it): one
        /// line of the voucher's item at its value, so the till's redeem finds the voucher's sale and
        /// line as it does for a voucher it sold.
        /// </summary>
        internal static void IssueImportedVoucher(Store store, JObject voucher, JObject item, decimal value)
        {
            var sales = store["posTransactions"];
            lock (sales)
            {
                int pkItem = NextKey(sales, "Items", "Pk_PosTransItem");
                var sale = sales.Add(new JObject
                {
                    ["NxGuid"] = Guid.NewGuid().ToString(),
                    ["TillName"] = ImportTill,
                    ["PosStatusE"] = StatusCompleted,
                    ["PosTransE"] = TypeSale,
                    ["TransDateTime"] = DateTime.Now,
                    ["Note"] = "Imported gift voucher " + Json.Str(voucher, "VoucherReference"),
                    ["Items"] = new JArray(new JObject { ["Pk_PosTransItem"] = pkItem, ["Pk_RetailItem"] = Json.Int(item, "ItemID"), ["PluCode"] = Json.Int(item, "PLUcode"), ["ItemTypeE"] = ItemGiftVoucher, ["SequenceNum"] = 1, ["Description"] = Json.Str(item, "ItemDesc"), ["Units"] = 1, ["UnitListPriceEx"] = value }),
                    ["Payments"] = new JArray(),
                }, "Pk_PosTransaction");
                voucher["Fk_PosTransaction_Issue"] = Json.Int(sale, "Pk_PosTransaction");
                voucher["Fk_PosTransItem_Issue"] = pkItem;
            }
        }

        private static JObject GetGiftVoucher(Request r)
        {
            var dto = r.BodyObject;
            string reference = Json.Str(dto, "VoucherReference");
            int pkItem = Json.Int(dto, "PosTransItemID");
            var voucher = r.Store["giftVouchers"].First(p => (!string.IsNullOrEmpty(reference) && Json.Same(p, "VoucherReference", reference)) || (pkItem != 0 && Json.Int(p, "Fk_PosTransItem_Issue") == pkItem));
            if (voucher == null)
            {
                Json.Set(dto, "Error", "The gift voucher was not found.");
                return dto;
            }
            var purchaser = r.Store["persons"].Find("Fk_Person", Json.Int(voucher, "Fk_Person_Purchaser"));
            Json.Set(dto, "VoucherReference", Json.Str(voucher, "VoucherReference"));
            Json.Set(dto, "PosTransItemID", Json.Int(voucher, "Fk_PosTransItem_Issue"));
            Json.Set(dto, "PosTransID", Json.Int(voucher, "Fk_PosTransaction_Issue"));
            Json.Set(dto, "VoucherForName", $"{Json.Str(voucher, "RecipientFirstName")} {Json.Str(voucher, "RecipientLastName")}".Trim());
            Json.Set(dto, "PurchaserName", $"{Json.Str(purchaser, "FirstName")} {Json.Str(purchaser, "LastName")}".Trim());
            Json.Set(dto, "ItemName", Json.Str(voucher, "ItemDesc"));
            Json.Set(dto, "VoucherMessage", Json.Str(voucher, "Message"));
            Json.Set(dto, "VoucherValue", Json.Dec(voucher, "Value"));
            Json.Set(dto, "VoucherBalance", Json.Dec(voucher, "Balance"));
            Json.Set(dto, "Fk_RetailItemGVRedeem", Json.Int(voucher, "Fk_RetailItem"));
            Json.Set(dto, "PurchaseDate", Json.Get(voucher, "PurchaseDate"));
            if (Json.Get(voucher, "ExpiryDate") != null && Json.Get(voucher, "ExpiryDate").Type != JTokenType.Null) Json.Set(dto, "ExpiryDate", Json.Get(voucher, "ExpiryDate"));
            return dto;
        }

        /// <summary>
        /// Closes the voucher of the sale line (GiftVoucherDTO.PosTransItemID) at its balance and
        /// gives its details for the super sale voucher that replaces it.
        /// </summary>
        private static JObject SetGiftVoucherInactive(Request r)
        {
            var dto = GetGiftVoucher(r);
            if (string.IsNullOrEmpty(Json.Str(dto, "Error")))
            {
                int pkItem = Json.Int(dto, "PosTransItemID");
                r.Store["giftVouchers"].Update(p => Json.Int(p, "Fk_PosTransItem_Issue") == pkItem, p =>
                {
                    Json.Set(p, "CloseBalance", Json.Dec(p, "Balance"));
                    Json.Set(p, "CloseDate", DateTime.Now);
                    Json.Set(p, "Balance", 0m);
                });
            }
            return dto;
        }

        private static object PutGiftVoucher(Request r)
        {
            var voucher = r.BodyObject;
            int pk = Json.Int(voucher, "Fk_GiftVoucher");
            var changed = r.Store["giftVouchers"].Update(p => Json.Int(p, "Fk_GiftVoucher") == pk, p =>
            {
                foreach (var field in new[] { "Message", "Note", "ExpiryDate", "RecipientFirstName", "RecipientLastName", "DeliveryMethod", "DeliveryAddress" })
                {
                    if (voucher.GetValue(field, StringComparison.OrdinalIgnoreCase) != null) Json.Set(p, field, Json.Get(voucher, field));
                }
            });
            if (!changed.Any()) throw new ApiError(404, $"Gift voucher {pk} was not found.");
            return pk;
        }

        private static object SearchVouchers(Request r, string purchaser, string recipient, bool includeClosed)
        {
            var persons = r.Store["persons"];
            return r.Store["giftVouchers"].Where(p => includeClosed || Json.Dec(p, "Balance") > 0).Select(p =>
            {
                var buyer = persons.Find("Fk_Person", Json.Int(p, "Fk_Person_Purchaser"));
                return new JObject
                {
                    ["Fk_GiftVoucher"] = Json.Int(p, "Fk_GiftVoucher"),
                    ["Fk_Person_Purchaser"] = Json.Int(p, "Fk_Person_Purchaser"),
                    ["VoucherReference"] = Json.Str(p, "VoucherReference"),
                    ["PurchaserFullName"] = $"{Json.Str(buyer, "FirstName")} {Json.Str(buyer, "LastName")}".Trim(),
                    ["PurchaserEmail"] = Json.Str(buyer, "Email"),
                    ["RecipientFirstName"] = Json.Str(p, "RecipientFirstName"),
                    ["RecipientLastName"] = Json.Str(p, "RecipientLastName"),
                    ["Balance"] = Json.Dec(p, "Balance"),
                    ["Value"] = Json.Dec(p, "Value"),
                    ["Note"] = Json.Str(p, "Note"),
                    ["ExpiryDate"] = Json.Get(p, "ExpiryDate"),
                };
            }).Where(p => (string.IsNullOrEmpty(purchaser) || Contains(p, purchaser, "VoucherReference", "PurchaserFullName", "PurchaserEmail", "RecipientFirstName", "RecipientLastName"))
                && (string.IsNullOrEmpty(recipient) || Contains(p, recipient, "RecipientFirstName", "RecipientLastName"))).ToList();
        }

        /// <summary>
        /// The voucher (fk_GiftVoucher) as a one-page PDF, base64: its reference, item, value,
        /// balance, dates, recipient, purchaser and message.
        /// </summary>
        private static object GiftVoucherPdf(Request r)
        {
            var voucher = r.Store["giftVouchers"].Find("Fk_GiftVoucher", r.QInt("fk_GiftVoucher"));
            if (voucher == null) throw new ApiError(400, $"Gift voucher {r.QInt("fk_GiftVoucher")} was not found.");
            var purchaser = r.Store["persons"].Find("Fk_Person", Json.Int(voucher, "Fk_Person_Purchaser"));
            var lines = new List<string>
            {
                "GIFT VOUCHER " + Json.Str(voucher, "VoucherReference"),
                Json.Str(voucher, "ItemDesc"),
                "",
                "Value   " + Json.Dec(voucher, "Value").ToString("0.00", CultureInfo.InvariantCulture),
                "Balance " + Json.Dec(voucher, "Balance").ToString("0.00", CultureInfo.InvariantCulture),
                $"Purchased {DateOf(voucher, "PurchaseDate"):d MMM yyyy}",
            };
            if (DateOf(voucher, "ExpiryDate") != DateTime.MinValue) lines.Add($"Expires {DateOf(voucher, "ExpiryDate"):d MMM yyyy}");
            string recipient = $"{Json.Str(voucher, "RecipientFirstName")} {Json.Str(voucher, "RecipientLastName")}".Trim();
            if (recipient.Length > 0) lines.Add("To " + recipient);
            if (purchaser != null) lines.Add($"From {Json.Str(purchaser, "FirstName")} {Json.Str(purchaser, "LastName")}".Trim());
            lines.Add("");
            lines.AddRange((Json.Str(voucher, "Message") ?? "").Replace("\r", "").Split('\n'));
            return Convert.ToBase64String(PeopleRoutes.Pdf(lines));
        }

        private static JObject PosGiftVoucher(JObject p)
        {
            return new JObject
            {
                ["Fk_PosTransaction"] = Json.Int(p, "Fk_PosTransaction_Issue"),
                ["Fk_PosTransItem"] = Json.Int(p, "Fk_PosTransItem_Issue"),
                ["ItemName"] = Json.Str(p, "ItemDesc"),
                ["CustomerName"] = $"{Json.Str(p, "RecipientFirstName")} {Json.Str(p, "RecipientLastName")}".Trim(),
                ["Fk_Person"] = Json.Int(p, "Fk_Person_Purchaser"),
                ["Voucher"] = Json.Str(p, "VoucherReference"),
                ["RedeemedBySale"] = Json.Int(p, "RedeemedBySale"),
                ["Value"] = Json.Dec(p, "Value"),
                ["Balance"] = Json.Dec(p, "Balance"),
                ["SaleDateTime"] = Json.Get(p, "PurchaseDate"),
                ["ExpiryDate"] = Json.Get(p, "ExpiryDate"),
                ["Fk_RetailItem"] = Json.Int(p, "Fk_RetailItem"),
                ["PriceEx"] = Json.Dec(p, "PriceEx"),
                ["VoucherMessage"] = Json.Str(p, "Message"),
                ["Note"] = Json.Str(p, "Note"),
            };
        }

        #endregion

        #region Receipts and reports

        /// <summary>
        /// An ad-hoc e-mail (a receipt the till sends): kept in emailsSent as the People routes keep
        /// theirs; an address that is no e-mail address is refused.
        /// </summary>
        private static object SendEmail(Request r)
        {
            var email = r.BodyObject;
            var address = Json.Str(email, "ToAddress") ?? "";
            if (!PeopleRoutes.IsEmailAddress(address)) throw new ApiError(400, $"'{address}' is not an e-mail address.");
            r.Store["emailsSent"].Add(new JObject
            {
                ["To"] = address,
                ["Subject"] = Json.Str(email, "Subject"),
                ["Html"] = Json.Str(email, "Message"),
                ["DateTime"] = DateTime.Now.ToString("s"),
            });
            return "Sent to " + address;
        }

        private static object SaleReceipt(Request r)
        {
            var sale = r.Store["posTransactions"].Find("Pk_PosTransaction", r.QInt("id"));
            if (sale == null) throw new ApiError(404, $"Sale {r.QInt("id")} was not found.");
            var html = new StringBuilder();
            Para(html, r.Q("header"));
            Para(html, $"Receipt {Json.Int(sale, "Pk_PosTransaction")}   {DateOf(sale, "TransDateTime"):d MMM yyyy HH:mm}");
            Para(html, $"Till {Json.Str(sale, "TillName")}   User {Json.Str(sale, "UserCode")}");
            if (Json.Bool(sale, "IsVoid")) Para(html, "*** VOID ***");
            foreach (var item in Lines(sale, "Items").OrderBy(p => Json.Int(p, "SequenceNum")))
            {
                Row(html, $"{Json.Int(item, "Units")} x {Json.Str(item, "Description")}", LineTotalInc(item));
                if (Json.Dec(item, "LineDiscountEx") != 0) Row(html, "  discount " + Json.Str(item, "DiscountNote"), null);
            }
            decimal total = Lines(sale, "Items").Sum(LineTotalInc);
            Row(html, "TOTAL", total);
            Row(html, "  incl. tax", Lines(sale, "Items").Sum(p => Json.Dec(p, "LineTax")));
            foreach (var payment in Lines(sale, "Payments").OrderBy(p => Json.Int(p, "SequenceNum")))
            {
                Row(html, $"{Json.Str(payment, "PayCode")} {Json.Str(payment, "Reference")}".Trim(), Json.Dec(payment, "Amount"));
            }
            Para(html, Json.Str(sale, "Note"));
            Para(html, r.Q("footer"));
            return Page(html);
        }

        /// <summary>
        /// The tickets of a sale (its lines of the item types asked: admission, ticket and voucher,
        /// or event ticket) as the voucher printer prints them: each with the scan reference the
        /// gate reads (pti=&lt;sale item&gt;), one a unit when single, else one a line; a reprint
        /// says DUPLICATE. A sale with none of those lines gets an empty answer, of which the client
        /// prints nothing.
        /// </summary>
        private static object RetailVoucher(Request r, params int[] itemTypes)
        {
            var sale = r.Store["posTransactions"].Find("Pk_PosTransaction", r.QInt("id"));
            if (sale == null) throw new ApiError(404, $"Sale {r.QInt("id")} was not found.");
            var html = new StringBuilder();
            foreach (var item in Lines(sale, "Items").Where(p => itemTypes.Contains(Json.Int(p, "ItemTypeE")) && Json.Int(p, "Units") > 0).OrderBy(p => Json.Int(p, "SequenceNum")))
            {
                int units = Json.Int(item, "Units");
                for (int i = 0; i < (r.Q("single") == "True" ? units : 1); i++)
                {
                    html.Append("<h3>").Append(WebUtility.HtmlEncode(Json.Str(item, "Description"))).Append("</h3>");
                    Para(html, r.Q("single") == "True" ? $"Ticket {i + 1} of {units}" : $"Admits {units}");
                    Para(html, $"Sale {Json.Int(sale, "Pk_PosTransaction")}   {DateOf(sale, "TransDateTime"):d MMM yyyy}");
                    Para(html, "pti=" + Json.Int(item, "Pk_PosTransItem"));
                    if (r.Q("duplicate") == "True") Para(html, "DUPLICATE");
                    html.Append("<!--CUT-->");
                }
            }
            return html.Length == 0 ? new Reply { ContentType = "text/html; charset=utf-8", Body = new byte[0] } : Page(html);
        }

        /// <summary>
        /// The till's takings since its last Z-off, by pay code: the X-off reads them (till named by
        /// tillName), the Z-off reads those it closed (the Z-off sale named by id) under its own date, as a reprint shows it.
        /// </summary>
        private static object TillReport(Request r, bool zoff)
        {
            List<JObject> sales;
            string till;
            DateTime at = DateTime.Now;
            if (zoff)
            {
                var z = r.Store["posTransactions"].Find("Pk_PosTransaction", r.QInt("id"));
                if (z == null) throw new ApiError(404, $"Z-off {r.QInt("id")} was not found.");
                till = Json.Str(z, "TillName");
                at = DateOf(z, "TransDateTime");
                sales = r.Store["posTransactions"].Where(p => Json.Int(p, "Fk_PosTransaction_Zoff") == r.QInt("id"));
            }
            else
            {
                till = r.Q("tillName");
                sales = r.Store["posTransactions"].Where(p => Json.Same(p, "TillName", till) && Json.Int(p, "PosStatusE") == StatusCompleted);
            }
            sales = sales.Where(p => !Json.Bool(p, "IsVoid")).ToList();
            var html = new StringBuilder();
            Para(html, (zoff ? "Z-OFF" : "X-OFF") + $" till {till}   {at:d MMM yyyy HH:mm}");
            foreach (var group in sales.SelectMany(p => Lines(p, "Payments")).GroupBy(p => Json.Str(p, "PayCode") ?? "").OrderBy(g => g.Key))
            {
                Row(html, group.Key, group.Sum(p => Json.Dec(p, "Amount")));
            }
            Row(html, "Sales", sales.Where(p => Json.Int(p, "PosTransE") != TypeNoSale).Sum(p => Lines(p, "Items").Sum(LineTotalInc)));
            Row(html, $"Transactions ({sales.Count(p => Json.Int(p, "PosTransE") != TypeNoSale && Json.Int(p, "PosTransE") != TypeZoff)})", null);
            Row(html, $"No sales ({sales.Count(p => Json.Int(p, "PosTransE") == TypeNoSale)})", null);
            return Page(html);
        }

        private static object SalesReport(Request r, string title, Func<JObject, string> groupOf)
        {
            DateTime day = QDate(r, "date");
            var sales = r.Store["posTransactions"].Where(p => DateOf(p, "TransDateTime").Date == day.Date && Json.Int(p, "PosStatusE") >= StatusCompleted && !Json.Bool(p, "IsVoid") && Json.Int(p, "PosTransE") != TypeNoSale && Json.Int(p, "PosTransE") != TypeZoff && !Json.Same(p, "TillName", ImportTill));
            var html = new StringBuilder();
            Para(html, $"{title}   {day:d MMM yyyy}");
            foreach (var group in sales.GroupBy(p => groupOf(p) ?? "").OrderBy(g => g.Key))
            {
                Row(html, $"{group.Key} ({group.Count()})", group.Sum(p => Lines(p, "Items").Sum(LineTotalInc)));
            }
            Row(html, $"Total ({sales.Count})", sales.Sum(p => Lines(p, "Items").Sum(LineTotalInc)));
            return Page(html);
        }

        /// <summary>
        /// The pages are lines of fixed-width text, each ended by a break, as the till's thermal
        /// printer (HtmlToThermalReport) and its report window read them.
        /// </summary>
        private static void Para(StringBuilder html, string text)
        {
            if (!string.IsNullOrEmpty(text)) html.Append(WebUtility.HtmlEncode(text)).Append("<br/>");
        }

        private static void Row(StringBuilder html, string text, decimal? amount)
        {
            string value = amount.HasValue ? amount.Value.ToString("0.00", CultureInfo.InvariantCulture) : "";
            // A run of spaces keeps its width through HTML's white-space folding as "&nbsp;&nbsp;" pairs.
            html.Append(WebUtility.HtmlEncode((text ?? "").PadRight(30) + value.PadLeft(10)).Replace("  ", "&nbsp;&nbsp;")).Append("<br/>");
        }

        private static Reply Page(StringBuilder body)
        {
            return new Reply { ContentType = "text/html; charset=utf-8", Body = Encoding.UTF8.GetBytes("<html><body>" + body + "</body></html>") };
        }

        #endregion

        #region Helpers

        /// <summary>The sales that are completed (or closed or posted since) and not void.</summary>
        internal static List<JObject> FinishedSales(Store store)
        {
            return store["posTransactions"].Where(p => Json.Int(p, "PosStatusE") >= StatusCompleted && !Json.Bool(p, "IsVoid"));
        }

        internal static IEnumerable<JObject> Lines(JObject sale, string field)
        {
            return (Json.Get(sale, field) as JArray ?? new JArray()).OfType<JObject>();
        }

        /// <summary>
        /// A line's total as the till works it out: list price times units, less the discount,
        /// plus the tax and the rounding (PosTransactionObj.Item.LineTotalInc).
        /// </summary>
        internal static decimal LineTotalInc(JObject item)
        {
            return Json.Dec(item, "UnitListPriceEx") * Json.Int(item, "Units") - Json.Dec(item, "LineDiscountEx") + Json.Dec(item, "LineTax") + Json.Dec(item, "LineRounding");
        }

        private static int NextKey(Collection sales, string lines, string key)
        {
            return sales.All().SelectMany(p => Lines(p, lines)).Select(p => Json.Int(p, key)).DefaultIfEmpty(0).Max() + 1;
        }

        private static DateTime DateOf(JObject item, string field)
        {
            DateTime value;
            return DateTime.TryParse(Json.Str(item, field), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out value) ? value : DateTime.MinValue;
        }

        private static DateTime QDate(Request r, string key)
        {
            DateTime value;
            return DateTime.TryParse(r.Q(key), CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : DateTime.Today;
        }

        private static string UserCodeOf(Request r)
        {
            var session = r.Session;
            var user = session == null ? null : r.Store["users"].Find("Fk_SysUser", Json.Int(session, "Fk_SysUser"));
            return Json.Str(user, "UserCode");
        }

        private static bool Contains(JObject item, string text, params string[] fields)
        {
            return fields.Any(f => (Json.Str(item, f) ?? "").IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        #endregion
    }
}
