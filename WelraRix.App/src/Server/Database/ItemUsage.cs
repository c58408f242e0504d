/*
 * Numbers the scan step modes and the scan result codes for item usage checks. ScanOK is 0, and
 * every other code marks a particular outcome.
 */
namespace WelraRix.Server.Database
{
    public class ItemUsage
    {
        public enum eScanStep
        {
            BothSteps = 0,  // Accept entry scan, and exit scan
            FirstStepOnly = 1,  // Deny all exit scans after earliest entry scan
            SecondStepOnly = 2      // Deny entry scans, allow exit scans only
        }
        /// <summary>
        /// Members without a number follow the previous one. For example, TemporaryTicketExpired is
        /// 10, so MembershipNotFound is 11 and NoRetailItemForMEmbership is 25. Inserting a member
        /// mid-run shifts every later value.
        /// </summary>
        public enum eScanError
        {
            ScanOK,
            Unknown,
            InvalidScanData,
            CouldNotFindDeviceName,
            InvalidItemType,
            TemporaryTicketExpired = 10,
            MembershipNotFound,
            MembershipExpired,
            NoPosTransForCustomer,
            NoItemUseRule,
            NotAllowedAtThisLocation,
            FullyUtilised,
            TicketExpired,
            OutsideValidTimes,
            MembershipNotActive,
            SaleNotCompleted,
            PosTransItemNotFound,
            SaleVoid,
            MembershipStatusInvalid,
            MembershipNotYetStarted,
            NoRetailItemForMEmbership,
            /// <summary>
            /// The values 100, 200 and 201 are set explicitly, apart from the sequential run.
            /// </summary>
            StaffToggleGateState = 100,
            ValidTicketScannedEntryNotKnown = 200,
            ValidTicketScannedNoEntry = 201
        }
    }
}
