// Stand-in for the client's server (NxServer): the gate-scan check. The Gate Controller (006)
// posts a GateScanDTO to /Application/CheckGateScan, the client's GateScanHelper sends it as
// AppRoutes.OperationsGateScanCheck. The ticket is a person membership ("pm=N" or its card) or a line of a stored till sale (collection
// "posTransactions", as PosTransactionDTO with its Items); each accepted scan is kept in "itemUsages".
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using Newtonsoft.Json.Linq;
using NxServer.Server;

namespace NxServer.Routes
{
    public class GateRoutes : IRouteFile
    {
        // The ItemUsage.eScanError values (008 Server/Database/ItemUsage.cs) this check gives.
        private const int InvalidScanData = 2, MembershipNotFound = 11, MembershipExpired = 12, MembershipNotActive = 19, MembershipNotYetStarted = 24, FullyUtilised = 16, TicketExpired = 17, SaleNotCompleted = 20, PosTransItemNotFound = 21, SaleVoid = 22;

        // PosTransaction.eStatus values of a completed sale: Completed, Zoff, Posted.
        private static readonly int[] CompletedStatuses = { 50, 60, 70 };

        public void Register(RouteTable routes)
        {
            routes.Rpc(CheckGateScan, "OperationsGateScanCheck", "Application_CheckGateScan");
        }

        /// <summary>
        /// Scan data "pti=N" (or just N) names the sale line; "v=CODE" (or a code alone) its voucher
        /// reference, or a person membership's card, checked as "pm=" is. A line may be used as
        /// many times as its Units (at least once).
        /// </summary>
        private static object CheckGateScan(Request r)
        {
            var dto = r.BodyObject;
            var scanData = (Json.Str(dto, "ScanData") ?? "").Trim();
            var args = HttpUtility.ParseQueryString(scanData.Replace(" ", "&"));
            if (args["pm"] != null)
                return CheckMembership(r, dto, scanData, args["pm"]);
            long pti;
            long.TryParse(args["pti"] ?? scanData, out pti);
            string voucher = args["v"] ?? (args["pti"] == null && pti == 0 ? scanData : null);
            if (pti <= 0 && string.IsNullOrEmpty(voucher))
                return Refuse(dto, InvalidScanData, "Unreadable ticket: " + scanData);
            var card = voucher == null ? null : r.Store["personMemberships"].First(p => Json.Same(p, "CardRef", voucher));
            if (card != null)
                return CheckMembership(r, dto, scanData, Json.Str(card, "Fk_PersonMembership"));

            Func<JObject, bool> isTicket = p => pti > 0 ? Json.Long(p, "Pk_PosTransItem") == pti : Json.Same(p, "VoucherReference", voucher);
            var sale = r.Store["posTransactions"].First(s => Items(s).Any(isTicket));
            if (sale == null)
                return Refuse(dto, PosTransItemNotFound, "Ticket not found: " + scanData);
            var item = Items(sale).First(isTicket);
            pti = Json.Long(item, "Pk_PosTransItem");

            if (Json.Bool(sale, "IsVoid"))
                return Refuse(dto, SaleVoid, "The sale of this ticket was voided");
            if (!CompletedStatuses.Contains(Json.Int(sale, "PosStatusE")))
                return Refuse(dto, SaleNotCompleted, "The sale of this ticket is not completed");
            DateTime expiry;
            if (DateTime.TryParse(Json.Str(item, "VoucherExpiry"), CultureInfo.InvariantCulture, DateTimeStyles.None, out expiry) && expiry < DateTime.Now)
                return Refuse(dto, TicketExpired, "Ticket expired on " + expiry.ToString("d MMM yyyy", CultureInfo.InvariantCulture));

            int allowed = Math.Max(1, Json.Int(item, "Units"));
            int used = r.Store["itemUsages"].Where(p => Json.Long(p, "fk_PosTransItem") == pti).Count;
            if (used >= allowed)
                return Refuse(dto, FullyUtilised, string.Format("Ticket already used ({0} of {1})", used, allowed));

            var usage = r.Store["itemUsages"].Add(new JObject
            {
                ["fk_PosTransItem"] = pti,
                ["fk_RetailItem"] = Json.Long(item, "Pk_RetailItem"),
                ["DeviceName"] = Json.Str(dto, "DeviceName"),
                ["ScanData"] = scanData,
                ["ScanDateTime"] = DateTime.Now.ToString("s"),
                ["ScanErrorE"] = 0,
                ["GateCount"] = used + 1
            }, "PrimaryKey");
            Json.Set(dto, "Pk_ItemUsage", Json.Long(usage, "PrimaryKey"));
            Json.Set(dto, "Message", string.Format("{0} ({1} of {2})", Json.Str(item, "Description"), used + 1, allowed));
            return dto;
        }

        /// <summary>
        /// Scan data "pm=N" (the membership card lookup's Gate scan) or its card names a person membership: it
        /// passes while the membership is Current (StatusE 1) and today is within its dates.
        /// </summary>
        private static object CheckMembership(Request r, JObject dto, string scanData, string key)
        {
            var pm = r.Store["personMemberships"].First(p => Json.Str(p, "Fk_PersonMembership") == key.Trim());
            if (pm == null)
                return Refuse(dto, MembershipNotFound, "Membership not found: " + scanData);
            DateTime start, end;
            if (DateTime.TryParse(Json.Str(pm, "StartDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out start) && start.Date > DateTime.Today)
                return Refuse(dto, MembershipNotYetStarted, "The membership starts on " + start.ToString("d MMM yyyy", CultureInfo.InvariantCulture));
            if (DateTime.TryParse(Json.Str(pm, "EndDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out end) && end.Date < DateTime.Today)
                return Refuse(dto, MembershipExpired, "The membership expired on " + end.ToString("d MMM yyyy", CultureInfo.InvariantCulture));
            if (Json.Int(pm, "StatusE") != 1)
                return Refuse(dto, MembershipNotActive, "The membership is not current");
            var plan = PeopleRoutes.Plan(r.Store, Json.Int(pm, "Fk_Membership")) ?? new JObject();
            var usage = r.Store["itemUsages"].Add(new JObject { ["fk_PersonMembership"] = Json.Long(pm, "Fk_PersonMembership"), ["DeviceName"] = Json.Str(dto, "DeviceName"), ["ScanData"] = scanData, ["ScanDateTime"] = DateTime.Now.ToString("s"), ["ScanErrorE"] = 0 }, "PrimaryKey");
            Json.Set(dto, "Pk_ItemUsage", Json.Long(usage, "PrimaryKey"));
            Json.Set(dto, "Message", (Json.Str(plan, "Name") + " " + Json.Str(pm, "CardRef")).Trim());
            return dto;
        }

        private static JObject[] Items(JObject sale)
        {
            return (Json.Get(sale, "Items") as JArray ?? new JArray()).OfType<JObject>().ToArray();
        }

        /// <summary> The scan is held: the reason goes back in Warning with its ScanErrorE. </summary>
        private static JObject Refuse(JObject dto, int scanError, string reason)
        {
            Json.Set(dto, "ScanErrorE", scanError);
            Json.Set(dto, "Warning", reason);
            return dto;
        }
    }
}
