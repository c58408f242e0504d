namespace WelraRix.App.Helpers
{
    /// <summary>
    /// Numbered sources of log entries; keep the values stable and add new ones at the end.
    /// </summary>
    public enum LogSourceEnum
    {
        /// <summary>
        /// Unknown log source
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// WelraRix application
        /// </summary>
        WelraRix = 1,

        /// <summary>
        /// NX Forms application
        /// </summary>
        NxForms = 2,

        /// <summary>
        /// WelroNix Web User Control Extensions
        /// </summary>
        WelraRix_Web_WebClientEx = 3,

        /// <summary>
        /// Shift RetrieveData executable
        /// </summary>
        Shift_Retrieve_Data = 4,
        /// <summary>
        /// Shift DbManager class
        /// </summary>
        Shift_DbManager = 5,
        /// <summary>
        /// Shift GetShiftData_Listing.aspx page
        /// </summary>
        Shift_GetShiftData_Listing = 6,
        /// <summary>
        /// Shift GetShiftData_Keywords.aspx page
        /// </summary>
        Shift_GetShiftData_Keywords = 7,
        /// <summary>
        /// Shift GetShiftData_Media.aspx page
        /// </summary>
        Shift_GetShiftData_Media = 8,
        /// <summary>
        /// Shift GetShiftData_Account.aspx page
        /// </summary>
        Shift_GetShiftData_Account = 9,
        /// <summary>
        /// Shift GetShiftData_Business.aspx page
        /// </summary>
        Shift_GetShiftData_Business = 10,
        /// <summary>
        /// Shift GetShiftData.GetURL function
        /// </summary>
        Shift_GetShiftData_GetUrl = 11,
        /// <summary>
        /// Shift DbManager.GetActiveRecordsSince function
        /// </summary>

        Shift_GetActiveRecordsSince = 12,

        /// <summary>
        /// Shift DbManager.GetInActiveListing function
        /// </summary>
        Shift_GetInActiveListing = 13,
        /// <summary>
        /// Shift DbManager.GetInActiveBusiness function
        /// </summary>
        Shift_GetInActiveBusiness = 14,
        /// <summary>
        /// Shift DbManager.GetInActiveAccount function
        /// </summary>
        Shift_GetInActiveAccount = 15,
        /// <summary>
        /// Shift DbManager.DeleteAllExistingData function
        /// </summary>
        Shift_DeleteAllExistingData = 16,
        /// <summary>
        /// Shift TdsInterface.RebuildFullTextCatalog function
        /// </summary>
        Shift_RebuildFullTextCatalog = 17,

        /// <summary>
        /// ErrorLogging has no summary, unlike the other members.
        /// </summary>
        ErrorLogging = 18

    }
}
