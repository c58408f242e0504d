/*
 * Declares signatures only, with no behaviour of its own; several members hand results back
 * through out or ref parameters instead of, or besides, the return value.
 */
namespace WelraRix.Components.Interfaces
{
    /// <summary>
    /// The client's functions that NxEngine's macros call back into (App.Helpers.LegacyFunctions).
    /// </summary>
    public interface ILegacyFunctions
    {
        bool PrintReport(string reportName, object data);

        bool PosSaleCompleted(string tillName, int saleID);

        bool OpenCashDrawerWithKicker(string comPortName, out string errMsg);

        string GetLegacySetting(string iniFileMaster, string section, string key, string defaultValue);

        bool SaveLegacySetting(string iniFileMaster, string section, string key, string value);

        string GetUniqueMachineName();

        /// <summary>
        /// As ref parameters, reason and pk_CancelReason must hold values before the call, and an
        /// implementation may replace them.
        /// </summary>
        bool GetCancellationReason(int pk_TourBooking, ref string reason, ref int pk_CancelReason);

        string GetOnlineExUrl(string onlineExCode, string method);

        void IsServerPrimaryOrSecondary(out bool isPrimary, out bool isSecondary);

        void GetDetailsFromOnlineExNote(int tourBookID, out string companyName, out string companyPhone, out string companyEmail, out string productName);
    }
}
