// Stand-in for the client's server (NxServer): the routes of the debtors and invoicing screen
// (api/app/Invoicing), the option analysis (api/app/Analysis), the locker integration
// (api/app/Locker, standing in for the third-party locker system) and the report layouts
// (api/app/Report). Collections:
//   invoices     {Fk_Invoice, Fk_Account, BatchID, InvoiceDate, DueDate, AccountCode, AccountName,
//                 EmailAddress, Amount, Lines, Fk_TourBookIDs, Fk_PosTransactions}   made by PUT Invoices
//   invoiceEmails (DoEmail as sent), lockerGroups {LockerGroupId, LockerGroupName},
//   lockers {LockerID, LockerNum, LockerGroupID, Fk_Person, Identifier},
//   reportViews (ReportBO.ReportTemplate, by Fk_SysReport), reportConfigs (ReportEx layouts:
//   {SysReportID, AppReportObject, ViewName, ReportData})
//   tourBookAccounts {pk_TourBookAccount, Fk_TourBooking, AccountCode, Description, UserCode, TransDateTime,
//                 DetailTypeE (TourBookAccount.eType), Amount, InvoiceNumber}   a booking's postings;
//   and the till's sales (posTransactions): a payment with its Fk_Account is owed by that account
//   until invoiced (its InvoiceNumber)
// Debtor items are what an account owes for a booking: the sum of its debtor and commission
// postings not yet on an invoice (InvoiceNumber 0), owed to us when positive (debtor), by us when
// negative. A booking's BalanceInc is its own balance (what its customer still owes).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class DebtorRoutes : IRouteFile
    {
        public void Register(RouteTable routes)
        {
            routes.Map("GET", "api/app/Invoicing/DebtorItems2", r => InvoiceItems(r, true));
            routes.Map("GET", "api/app/Invoicing/CreditorItems", r => InvoiceItems(r, false));
            routes.Map("PUT", "api/app/Invoicing/Invoices", PutInvoices);
            routes.Map("GET", "api/app/Invoicing/InvoiceList", InvoiceList);
            routes.Map("GET", "api/app/Invoicing/InvoicePDF", InvoicePdf);
            routes.Map("POST", "api/app/Invoicing/Email", r =>
            {
                r.Store["invoiceEmails"].Add(r.BodyObject);
                int batchId = Json.Int(r.BodyObject, "BatchID");
                return batchId > 0 ? r.Store["invoices"].Where(p => Json.Int(p, "BatchID") == batchId).Count : 1;
            });

            routes.Rpc(GetBookAccountPostings, "Application_GetBookAccountPostings");
            routes.Rpc(SetBookAccountPostings, "Application_SetBookAccountPostings");
            routes.Map("GET", "api/app/ManageBooking/FinancialDetail", FinancialDetail);

            routes.Map("GET", "api/app/Analysis/OptionAnalysis", OptionAnalysis);

            routes.Map("GET", "api/app/Locker/LockerGroups", LockerGroups);
            routes.Map("PUT", "api/app/Locker/TakeLockerFromGroup", TakeLocker);
            routes.Map("PUT", "api/app/Locker/ReleaseLocker", r =>
            {
                int fkPerson = r.QInt("fk_Person");
                bool clear = string.Equals(r.Q("clearIdentifier"), "true", StringComparison.OrdinalIgnoreCase);
                int count = r.Store["lockers"].Update(p => Json.Int(p, "Fk_Person") == fkPerson, p =>
                {
                    Json.Set(p, "Fk_Person", 0);
                    if (clear) Json.Set(p, "Identifier", null);
                }).Count;
                return $"{count} locker(s) released";
            });

            routes.Map("GET", "api/app/Report/ReportList", r => r.Store["reportViews"].All()
                .Select(p => new JObject { ["Fk_SysReport"] = Json.Get(p, "Fk_SysReport"), ["TemplateName"] = Json.Get(p, "TemplateName"), ["ViewName"] = Json.Get(p, "ViewName") }).ToList());
            routes.Map("GET", "api/app/Report/ReportTemplate", r =>
                r.Store["reportViews"].Find("Fk_SysReport", r.QInt("fk_SysReport")) ?? throw new ApiError(400, $"No report {r.Q("fk_SysReport")}."));
            routes.Map("PUT", "api/app/Report/ReportView", r =>
            {
                var view = r.BodyObject;
                if (string.IsNullOrEmpty(Json.Str(view, "ViewName"))) throw new ApiError(400, "The report view has no name.");
                Json.Set(view, "LastEdit", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                if (Json.Int(view, "Fk_SysReport") == 0)
                {
                    // The designer saves a view by its template and view name.
                    var same = r.Store["reportViews"].First(p => Json.Same(p, "TemplateName", Json.Str(view, "TemplateName")) && Json.Same(p, "ViewName", Json.Str(view, "ViewName")));
                    if (same != null) Json.Set(view, "Fk_SysReport", Json.Int(same, "Fk_SysReport"));
                }
                return Json.Int(r.Store["reportViews"].Save(view, "Fk_SysReport"), "Fk_SysReport");
            });

            // ReportConfigDTO: a report's own layout (ReportEx), kept by AppReportObject and ViewName.
            routes.Rpc(r =>
            {
                var dto = r.BodyObject;
                var config = r.Store["reportConfigs"].First(p => SameConfig(p, dto));
                Json.Set(dto, "ReportData", config == null ? null : Json.Str(config, "ReportData"));
                Json.Set(dto, "SysReportID", config == null ? 0 : Json.Int(config, "SysReportID"));
                return dto;
            }, "NxSystem_GetReportConfig");
            routes.Rpc(r =>
            {
                var dto = r.BodyObject;
                if (string.IsNullOrEmpty(Json.Str(dto, "AppReportObject"))) throw new ApiError(400, "No report was named.");
                var config = r.Store["reportConfigs"].First(p => SameConfig(p, dto));
                Json.Set(dto, "SysReportID", config == null ? 0 : Json.Int(config, "SysReportID"));
                Json.Set(dto, "SysReportID", Json.Int(r.Store["reportConfigs"].Save(new JObject
                {
                    ["SysReportID"] = Json.Int(dto, "SysReportID"),
                    ["AppReportObject"] = Json.Str(dto, "AppReportObject"),
                    ["ViewName"] = Json.Str(dto, "ViewName"),
                    ["ReportData"] = Json.Str(dto, "ReportData"),
                }, "SysReportID"), "SysReportID"));
                return dto;
            }, "NxSystem_SetReportConfig");
            routes.Map("PUT", "api/app/Report/CopyView", r =>
            {
                var view = r.Store["reportViews"].Find("Fk_SysReport", r.QInt("fk_SysReport")) ?? throw new ApiError(400, $"No report {r.Q("fk_SysReport")}.");
                Json.Set(view, "Fk_SysReport", 0);
                Json.Set(view, "ViewName", r.Q("newName"));
                return Json.Int(r.Store["reportViews"].Add(view, "Fk_SysReport"), "Fk_SysReport");
            });
            routes.Map("PUT", "api/app/Report/RenameView", r =>
            {
                int id = r.QInt("fk_SysReport");
                string name = r.Q("newName");
                return r.Store["reportViews"].Update(p => Json.Int(p, "Fk_SysReport") == id, p => Json.Set(p, "ViewName", name)).Count == 0
                    ? throw new ApiError(400, $"No report {id}.") : id;
            });
        }

        private static bool SameConfig(JObject config, JObject dto)
        {
            return Json.Same(config, "AppReportObject", Json.Str(dto, "AppReportObject")) && (Json.Str(config, "ViewName") ?? "") == (Json.Str(dto, "ViewName") ?? "");
        }

        #region Invoicing
        private static DateTime QDate(Request r, string key)
        {
            DateTime value;
            return DateTime.TryParse(r.Q(key), CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : DateTime.MaxValue;
        }

        private static JObject Account(Request r, string accountCode)
        {
            return r.Store["Account"].Find("AccountCode", accountCode);
        }

        private static object InvoiceItems(Request r, bool debtors)
        {
            var until = QDate(r, "untilDate");
            var list = new JArray();
            foreach (var owed in r.Store["tourBookAccounts"].Where(IsOpen).GroupBy(p => Tuple.Create(Json.Int(p, "Fk_TourBooking"), Json.Str(p, "AccountCode"))))
            {
                var booking = r.Store["tourBookings"].Find("Pk_TourBooking", owed.Key.Item1);
                decimal balance = owed.Sum(p => Json.Dec(p, "Amount"));
                if (booking == null || (debtors ? balance <= 0 : balance >= 0) || DeparturesRoutes.Date(booking, "ProductDateTime").Date > until.Date) continue;
                var account = Account(r, owed.Key.Item2);
                // A line each for the debtor and the commission postings: the screen sums the
                // commission line type apart, as the booking's commission.
                foreach (var line in owed.GroupBy(p => Json.Int(p, "DetailTypeE") == CommissionType))
                {
                    list.Add(new JObject
                    {
                        ["Fk_Account"] = account == null ? 0 : Json.Int(account, "PrimaryKey"),
                        ["Fk_Tourbooking"] = Json.Int(booking, "Pk_TourBooking"),
                        ["AccountCode"] = owed.Key.Item2,
                        ["AccountName"] = account == null ? owed.Key.Item2 : Json.Str(account, "AccountName"),
                        ["InvoiceGroup"] = account == null ? null : Json.Str(account, "AccountGroup"),
                        ["LineTypeE"] = line.Key ? CommissionLineType : 0,
                        ["Amount"] = line.Sum(p => Json.Dec(p, "Amount")),
                        ["ItemName"] = Json.Str(booking, "BookingName"),
                        ["VoucherRef"] = Json.Str(booking, "Voucher"),
                        ["Summary"] = $"{Json.Str(booking, "ProductName")} x{Json.Int(booking, "Places")}",
                        ["DateTime"] = Json.Get(booking, "ProductDateTime"),
                        ["ProdName"] = Json.Str(booking, "ProductName"),
                    });
                }
            }
            // A till sale charged to an account (its payments with the account) is owed until invoiced.
            foreach (var sale in r.Store["posTransactions"].Where(p => Json.Int(p, "PosStatusE") >= 50 && !Json.Bool(p, "IsVoid") && DeparturesRoutes.Date(p, "TransDateTime").Date <= until.Date))
            {
                foreach (var charge in OpenCharges(sale, 0).GroupBy(p => Json.Int(p, "Fk_Account")))
                {
                    decimal amount = charge.Sum(p => Json.Dec(p, "Amount"));
                    var account = r.Store["Account"].Find("PrimaryKey", charge.Key);
                    if (account == null || (debtors ? amount <= 0 : amount >= 0)) continue;
                    list.Add(new JObject
                    {
                        ["Fk_Account"] = charge.Key, ["Fk_PosTransaction"] = Json.Int(sale, "Pk_PosTransaction"),
                        ["AccountCode"] = Json.Str(account, "AccountCode"), ["AccountName"] = Json.Str(account, "AccountName"), ["InvoiceGroup"] = Json.Str(account, "AccountGroup"),
                        ["Amount"] = amount, ["ItemName"] = "Till sale", ["DateTime"] = Json.Get(sale, "TransDateTime"),
                        ["Summary"] = string.Join(", ", (Json.Get(sale, "Items") as JArray ?? new JArray()).OfType<JObject>().Select(p => $"{Json.Int(p, "Units")} x {Json.Str(p, "Description")}")),
                    });
                }
            }
            return list;
        }

        /// <summary>The sale's payments charged to an account (any, when fk_Account is 0) and not yet on an invoice.</summary>
        private static List<JObject> OpenCharges(JObject sale, int fk_Account)
        {
            return (Json.Get(sale, "Payments") as JArray ?? new JArray()).OfType<JObject>()
                .Where(p => Json.Int(p, "Fk_Account") != 0 && (fk_Account == 0 || Json.Int(p, "Fk_Account") == fk_Account) && Json.Int(p, "InvoiceNumber") == 0).ToList();
        }

        /// <summary>A debtor or commission posting not yet on an invoice.</summary>
        private static bool IsOpen(JObject posting)
        {
            int type = Json.Int(posting, "DetailTypeE");
            return (type == DebtorType || type == CommissionType) && Json.Int(posting, "InvoiceNumber") == 0;
        }

        /// <summary>
        /// InvoiceBatch: one invoice per request, of the open postings of its bookings to its
        /// account, which are then marked with the invoice; all of them in one new batch. Answers
        /// the batch's id (0 when nothing was asked).
        /// </summary>
        private static object PutInvoices(Request r)
        {
            var batch = r.BodyObject;
            var invoices = r.Store["invoices"];
            int batchId = invoices.All().Select(p => Json.Int(p, "BatchID")).DefaultIfEmpty(0).Max() + 1;
            int made = 0;
            foreach (var request in (Json.Get(batch, "InvoiceRequests") as JArray ?? new JArray()).OfType<JObject>())
            {
                var ids = (Json.Get(request, "Fk_TourBookIDs") as JArray ?? new JArray()).Select(p => p.Value<int>()).ToList();
                var saleIds = (Json.Get(request, "Fk_PosTransactions") as JArray ?? new JArray()).Select(p => p.Value<int>()).ToList();
                if (ids.Count == 0 && saleIds.Count == 0) continue;
                var bookings = r.Store["tourBookings"].Where(p => ids.Contains(Json.Int(p, "Pk_TourBooking")));
                int fkAccount = Json.Int(request, "Fk_Account");
                var account = r.Store["Account"].Find("PrimaryKey", fkAccount)
                    ?? Account(r, bookings.Select(p => Json.Str(p, "AccountCode")).FirstOrDefault());
                Func<JObject, bool> owed = p => ids.Contains(Json.Int(p, "Fk_TourBooking")) && IsOpen(p) && (account == null || Json.Same(p, "AccountCode", Json.Str(account, "AccountCode")));
                Func<JObject, bool> sold = p => saleIds.Contains(Json.Int(p, "Pk_PosTransaction"));
                decimal amount = r.Store["tourBookAccounts"].Where(owed).Sum(p => Json.Dec(p, "Amount"))
                    + r.Store["posTransactions"].Where(sold).SelectMany(p => OpenCharges(p, fkAccount)).Sum(p => Json.Dec(p, "Amount"));
                var invoice = invoices.Add(new JObject
                {
                    ["Fk_Account"] = fkAccount,
                    ["BatchID"] = batchId,
                    ["InvoiceDate"] = Json.Get(batch, "InvoiceDate"),
                    ["DueDate"] = Json.Get(batch, "DueDate"),
                    ["InvoiceNote"] = Json.Str(batch, "InvoiceNote"),
                    ["Fk_BusinessUnit"] = Json.Int(batch, "Fk_BusinessUnit"),
                    ["AccountCode"] = account == null ? bookings.Select(p => Json.Str(p, "AccountCode")).FirstOrDefault() : Json.Str(account, "AccountCode"),
                    ["AccountName"] = account == null ? null : Json.Str(account, "AccountName"),
                    ["EmailAddress"] = account == null ? null : Json.Str(account, "EmailAddress"),
                    ["Amount"] = amount,
                    ["Lines"] = bookings.Count,
                    ["Fk_TourBookIDs"] = new JArray(ids),
                    ["Fk_PosTransactions"] = new JArray(saleIds),
                }, "Fk_Invoice");
                r.Store["tourBookAccounts"].Update(owed, p => Json.Set(p, "InvoiceNumber", Json.Int(invoice, "Fk_Invoice")));
                r.Store["posTransactions"].Update(sold, p => OpenCharges(p, fkAccount).ForEach(pay => Json.Set(pay, "InvoiceNumber", Json.Int(invoice, "Fk_Invoice"))));
                made = batchId;
            }
            return made;
        }

        /// <summary>
        /// The invoices dated in the month monthID (a period id: year * 12 + month) of the
        /// business units listed.
        /// </summary>
        private static object InvoiceList(Request r)
        {
            int period = r.QInt("monthID");
            var units = (r.Q("businessUnitsCSV") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()).ToList();
            return r.Store["invoices"].Where(p =>
            {
                var date = DeparturesRoutes.Date(p, "InvoiceDate");
                return date.Year * 12 + date.Month == period
                    && (units.Count == 0 || units.Contains(Json.Int(p, "Fk_BusinessUnit").ToString()));
            });
        }
        /// <summary>
        /// The invoice with its document: a one-page PDF of its account, dates, bookings and till sales
        /// with their amounts, the commission taken off, the total and the batch's invoice note.
        /// </summary>
        private static object InvoicePdf(Request r)
        {
            var invoice = r.Store["invoices"].Find("Fk_Invoice", r.QInt("fk_Invoice")) ?? throw new ApiError(400, $"No invoice {r.Q("fk_Invoice")}.");
            var lines = new List<string>
            {
                $"Invoice {Json.Int(invoice, "Fk_Invoice")}   (batch {Json.Int(invoice, "BatchID")})",
                $"{Json.Str(invoice, "AccountName")} ({Json.Str(invoice, "AccountCode")})",
                $"Date {DeparturesRoutes.Date(invoice, "InvoiceDate"):d MMM yyyy}   Due {DeparturesRoutes.Date(invoice, "DueDate"):d MMM yyyy}",
                "",
            };
            var ids = (Json.Get(invoice, "Fk_TourBookIDs") as JArray ?? new JArray()).Select(p => p.Value<int>()).ToList();
            // Each line shows the sum of its postings on this invoice; the commission, which the total takes off, a line of its own.
            int fk_Invoice = Json.Int(invoice, "Fk_Invoice");
            var posted = r.Store["tourBookAccounts"].Where(p => Json.Int(p, "InvoiceNumber") == fk_Invoice);
            Func<IEnumerable<JObject>, string> sum = p => p.Sum(q => Json.Dec(q, "Amount")).ToString("0.00", CultureInfo.InvariantCulture);
            foreach (var booking in r.Store["tourBookings"].Where(p => ids.Contains(Json.Int(p, "Pk_TourBooking"))))
            {
                lines.Add($"#{Json.Int(booking, "Pk_TourBooking")}  {Json.Str(booking, "BookingName")}  {Json.Str(booking, "ProductName")}  {DeparturesRoutes.Date(booking, "ProductDateTime"):d MMM yyyy HH:mm}  {Json.Str(booking, "Voucher")}  {sum(posted.Where(p => Json.Int(p, "Fk_TourBooking") == Json.Int(booking, "Pk_TourBooking") && Json.Int(p, "DetailTypeE") == DebtorType))}");
            }
            lines.AddRange((Json.Get(invoice, "Fk_PosTransactions") as JArray ?? new JArray()).Select(p => $"Till sale #{p}  {sum((Json.Get(r.Store["posTransactions"].Find("Pk_PosTransaction", (int)p), "Payments") as JArray ?? new JArray()).OfType<JObject>().Where(q => Json.Int(q, "InvoiceNumber") == fk_Invoice))}"));
            if (posted.Any(p => Json.Int(p, "DetailTypeE") == CommissionType)) lines.Add($"Commission {sum(posted.Where(p => Json.Int(p, "DetailTypeE") == CommissionType))}");
            lines.Add("");
            lines.Add($"Total {Json.Dec(invoice, "Amount").ToString("0.00", CultureInfo.InvariantCulture)}");
            if (!string.IsNullOrEmpty(Json.Str(invoice, "InvoiceNote"))) lines.AddRange(new[] { "", Json.Str(invoice, "InvoiceNote") });
            var copy = (JObject)invoice.DeepClone();
            Json.Set(copy, "PDF_Base64", Convert.ToBase64String(PeopleRoutes.Pdf(lines)));
            return copy;
        }

        #endregion

        #region Booking postings
        private const int HeaderType = 10, DebtorType = 20, CommissionType = 80;

        /// <summary>The ledger line type of a commission line, as the debtors screen sums it.</summary>
        private const int CommissionLineType = 41;

        /// <summary>The DTO's booking; null, with the DTO's Error set, when there is none.</summary>
        private static JObject Booking(Request r, JObject dto)
        {
            int pk = Json.Int(dto, "Pk_TourBooking");
            var booking = r.Store["tourBookings"].Find("Pk_TourBooking", pk);
            Json.Set(dto, "Error", booking == null ? $"No booking {pk}." : null);
            return booking;
        }

        private static decimal Posted(Request r, int pk, int detailType)
        {
            return r.Store["tourBookAccounts"].Where(p => Json.Int(p, "Fk_TourBooking") == pk && Json.Int(p, "DetailTypeE") == detailType).Sum(p => Json.Dec(p, "Amount"));
        }

        /// <summary>
        /// BookAccountDTO: what posting the booking to the account (AccountCode, else the
        /// booking's) at the commission rate (CommissionRate, else the account's) still needs:
        /// the debtor line is the booking value less what was posted to debtors, the commission
        /// line minus the rate's share of it less the commission posted.
        /// </summary>
        private static object GetBookAccountPostings(Request r)
        {
            var dto = r.BodyObject;
            var booking = Booking(r, dto);
            if (booking == null) return dto;
            int pk = Json.Int(booking, "Pk_TourBooking");
            string accountCode = string.IsNullOrEmpty(Json.Str(dto, "AccountCode")) ? Json.Str(booking, "AccountCode") : Json.Str(dto, "AccountCode");
            var account = Account(r, accountCode);
            string rateText = string.IsNullOrEmpty(Json.Str(dto, "CommissionRate")) ? (account == null ? null : Json.Str(account, "Commission")) : Json.Str(dto, "CommissionRate");
            decimal rate;
            decimal.TryParse((rateText ?? "0").Replace("%", "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out rate);
            decimal value = Json.Dec(booking, "AmountInc");
            decimal commission = -Math.Round(value * rate / 100m, 2);
            int saleType = Json.Int(booking, "SaleTypeE");
            string header = $"{Json.Str(booking, "BookingName")} {Json.Str(booking, "ProductName")} {DeparturesRoutes.Date(booking, "ProductDateTime"):d MMM yyyy}".Trim();
            Json.Set(dto, "TourBooking_AccountCode", Json.Str(booking, "AccountCode"));
            Json.Set(dto, "AccountCode", accountCode);
            Json.Set(dto, "CommissionRate", rate.ToString("0.##", CultureInfo.InvariantCulture));
            Json.Set(dto, "Voucher", Json.Str(booking, "Voucher"));
            Json.Set(dto, "BookingHeader", header);
            Json.Set(dto, "BookingValue", value);
            Json.Set(dto, "SaleTypeE", saleType > 5 ? saleType : account == null || Json.Int(account, "DefaultSaleTypeE") <= 5 ? 10 : Json.Int(account, "DefaultSaleTypeE"));
            Json.Set(dto, "DebtorRecordCount", r.Store["tourBookAccounts"].Where(p => Json.Int(p, "Fk_TourBooking") == pk && Json.Int(p, "DetailTypeE") == DebtorType).Count);
            Json.Set(dto, "Postings", new JArray(
                new JObject { ["AccountCode"] = accountCode, ["DetailTypeE"] = HeaderType, ["Description"] = header },
                new JObject { ["AccountCode"] = accountCode, ["DetailTypeE"] = DebtorType, ["Description"] = $"Booking {pk} {Json.Str(booking, "Voucher")}".Trim(), ["Amount"] = value - Posted(r, pk, DebtorType) },
                new JObject { ["AccountCode"] = accountCode, ["DetailTypeE"] = CommissionType, ["Description"] = $"Commission {rate.ToString("0.##", CultureInfo.InvariantCulture)}%", ["Amount"] = commission - Posted(r, pk, CommissionType) }));
            return dto;
        }

        /// <summary>
        /// BookAccountDTO: stores the postings against the booking (what its account owes), sets its
        /// voucher and sale type (and its account with SetAccount), and takes the debtor lines off
        /// the booking's balance: the account pays that share, not the customer.
        /// </summary>
        private static object SetBookAccountPostings(Request r)
        {
            var dto = r.BodyObject;
            var booking = Booking(r, dto);
            if (booking == null) return dto;
            int pk = Json.Int(booking, "Pk_TourBooking");
            var postings = (Json.Get(dto, "Postings") as JArray ?? new JArray()).OfType<JObject>().ToList();
            foreach (var posting in postings)
            {
                Json.Set(posting, "Fk_TourBooking", pk);
                Json.Set(posting, "TransDateTime", DateTime.Now);
                Json.Set(posting, "pk_TourBookAccount", Json.Int(r.Store["tourBookAccounts"].Add(posting, "pk_TourBookAccount"), "pk_TourBookAccount"));
            }
            decimal owed = postings.Where(p => Json.Int(p, "DetailTypeE") == DebtorType).Sum(p => Json.Dec(p, "Amount"));
            var account = Account(r, Json.Str(dto, "AccountCode"));
            r.Store["tourBookings"].Update(p => Json.Int(p, "Pk_TourBooking") == pk, p =>
            {
                if (Json.Bool(dto, "SetAccount"))
                {
                    Json.Set(p, "AccountCode", Json.Str(dto, "AccountCode"));
                    Json.Set(p, "Fk_Account", Json.Int(account, "PrimaryKey"));
                }
                Json.Set(p, "Voucher", Json.Str(dto, "Voucher"));
                Json.Set(p, "SaleTypeE", Json.Int(dto, "SaleTypeE"));
                Json.Set(p, "BalanceInc", Json.Dec(p, "BalanceInc") - owed);
            });
            Json.Set(dto, "Postings", new JArray(postings));
            return dto;
        }

        /// <summary>
        /// ManageBookingBO.FinancialDetail: the booking's product line (its detail) and its
        /// postings, debtor lines under Debtor and the others under Creditor.
        /// </summary>
        private static object FinancialDetail(Request r)
        {
            int pk = r.QInt("fk_TourBooking");
            var booking = r.Store["tourBookings"].Find("Pk_TourBooking", pk) ?? throw new ApiError(400, $"No booking {pk}.");
            int places = Json.Int(booking, "Places");
            decimal value = Json.Dec(booking, "AmountInc");
            var list = new JArray(new JObject
            {
                ["Fk_TourBooking"] = pk, ["Fk_TourBookDetail"] = pk, ["Grouping"] = "Products",
                ["Description"] = Json.Str(booking, "ProductName"), ["ProductComponent"] = Json.Str(booking, "ProdCode"),
                ["Units"] = places, ["UnitRate"] = places == 0 ? value : Math.Round(value / places, 2), ["FullValue"] = value,
                ["CustomerValue"] = value - Posted(r, pk, DebtorType),
            });
            foreach (var posting in r.Store["tourBookAccounts"].Where(p => Json.Int(p, "Fk_TourBooking") == pk))
            {
                int type = Json.Int(posting, "DetailTypeE");
                decimal amount = Json.Dec(posting, "Amount");
                list.Add(new JObject
                {
                    ["Fk_TourBooking"] = pk, ["AccDetailTypeE"] = type, ["Grouping"] = "Account " + Json.Str(posting, "AccountCode"),
                    ["Description"] = Json.Str(posting, "Description"), ["Details"] = Json.Str(posting, "UserCode"),
                    ["InvoiceAmount"] = type == HeaderType ? 0m : amount,
                    ["Debtor"] = type == DebtorType ? amount : 0m, ["Creditor"] = type != DebtorType ? amount : 0m,
                });
            }
            return list;
        }
        #endregion

        #region Analysis
        /// <summary>
        /// View_OptionAnalysisRow: per booking in [startDate, endDate] not cancelled and option of its items (else
        /// of its people, the booking's amount shared among them), its units, places and amount.
        /// </summary>
        private static object OptionAnalysis(Request r)
        {
            DateTime start, end;
            DateTime.TryParse(r.Q("startDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out start);
            if (!DateTime.TryParse(r.Q("endDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out end)) end = DateTime.MaxValue;
            var list = new JArray();
            foreach (var booking in r.Store["tourBookings"].Where(p => DeparturesRoutes.Date(p, "ProductDateTime").Date >= start.Date && DeparturesRoutes.Date(p, "ProductDateTime").Date <= end.Date && Json.Int(p, "BookStatusE") != 20))
            {
                int pk = Json.Int(booking, "Pk_TourBooking");
                decimal amount = Json.Dec(booking, "AmountInc");
                int places = Json.Int(booking, "Places");
                var account = Account(r, Json.Str(booking, "AccountCode"));
                // A booking that keeps its items (the Itinerary's) has each option's own units, places and price.
                var items = (Json.Get(booking, "Items") as JArray ?? new JArray()).OfType<JObject>().Where(i => Json.Int(i, "Units") != 0).ToList();
                var groups = r.Store["bookPersons"].Where(p => Json.Int(p, "TourBookID") == pk).GroupBy(p => Json.Str(p, "OptionCode") ?? "").ToList();
                var options = items.Count > 0
                    ? items.Select(i => Tuple.Create(Json.Str(i, "Code") ?? "", Json.Int(i, "Units"), Json.Int(i, "Units") * Json.Int(i, "PlacesPerUnit"), Json.Int(i, "Units") * Json.Dec(i, "UnitPriceInc"))).ToList()
                    : groups.Count == 0
                    ? new List<Tuple<string, int, int, decimal>> { Tuple.Create("", places, places, amount) }
                    : groups.Select(g => Tuple.Create(g.Key, g.Count(), g.Count(), Math.Round(amount * g.Count() / groups.Sum(p => p.Count()), 2))).ToList();
                foreach (var option in options)
                {
                    list.Add(new JObject
                    {
                        ["AccountName"] = account == null ? Json.Str(booking, "AccountCode") : Json.Str(account, "AccountName"),
                        ["AccountGroup"] = account == null ? null : Json.Str(account, "AccountGroup"),
                        ["ProdName"] = Json.Str(booking, "ProductName"),
                        ["TourBookID"] = pk,
                        ["StartDateTime"] = Json.Get(booking, "ProductDateTime"),
                        ["UserCodeInitial"] = Json.Str(booking, "UserCode"),
                        ["OptionName"] = option.Item1,
                        ["SumD_units"] = option.Item2,
                        ["SumD_Places"] = option.Item3,
                        ["Sum_AmontInc"] = option.Item4,
                        ["CountryGroup"] = Json.Str(booking, "CountryOrigin"),
                        ["DetailTypeE"] = Json.Int(booking, "SaleTypeE"),
                    });
                }
            }
            return list;
        }
        #endregion

        #region Lockers
        private static object LockerGroups(Request r)
        {
            var lockers = r.Store["lockers"].All();
            return r.Store["lockerGroups"].All().Select(g => new JObject
            {
                ["LockerGroupId"] = Json.Str(g, "LockerGroupId"),
                ["LockerGroupName"] = Json.Str(g, "LockerGroupName"),
                ["NumAvailableLockers"] = lockers.Count(p => Json.Same(p, "LockerGroupID", Json.Str(g, "LockerGroupId")) && Json.Int(p, "Fk_Person") == 0),
            }).ToList();
        }

        /// <summary>
        /// PersonLocker: gives the person the first free locker of the group; _Message says why
        /// when there is none.
        /// </summary>
        private static object TakeLocker(Request r)
        {
            var model = r.BodyObject;
            string groupId = Json.Str(model, "LockerGroupID");
            int fkPerson = Json.Int(model, "Fk_Person");
            if (fkPerson == 0) throw new ApiError(400, "No person was sent.");
            var free = r.Store["lockers"].Where(p => Json.Same(p, "LockerGroupID", groupId) && Json.Int(p, "Fk_Person") == 0)
                .OrderBy(p => Json.Str(p, "LockerNum")).FirstOrDefault();
            if (free == null)
            {
                Json.Set(model, "_Message", $"No free locker in group {groupId}.");
                return model;
            }
            string lockerId = Json.Str(free, "LockerID");
            r.Store["lockers"].Update(p => Json.Same(p, "LockerID", lockerId), p =>
            {
                Json.Set(p, "Fk_Person", fkPerson);
                Json.Set(p, "Identifier", Json.Str(model, "Identifier"));
            });
            Json.Set(model, "LockerID", lockerId);
            Json.Set(model, "LockerNum", Json.Str(free, "LockerNum"));
            return model;
        }
        #endregion
    }
}
