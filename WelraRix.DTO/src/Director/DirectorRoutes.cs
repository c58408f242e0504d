/*
 * Lists director routes as an enum separate from AppRoutes, grouped by prefix into logon history,
 * error logs, logging, licencing, DtoRouter calls and shift logging. Not_Set is zero and the
 * default, UserLogonHistory_RecordLogon is 1, and each later member counts on by one.
 */
namespace WelraRix.DTO.Director
{
    public enum DirectorRoutes
    {
        /// <summary>
        /// For safety make route not execute
        /// </summary>
        Not_Set = 0,

        UserLogonHistory_RecordLogon,
        UserLogonHistory_RecordLogoff,
        UserLogonHistory_GetLogonUserList,

        ApplicationErrorLog_Record,
        ApplicationErrorLog_ScrnCapture,

        // Logging
        Logging_RecordTryLogon,
        Logging_RecordSuccessfulLogon,
        Logging_RecordLogoff,
        Logging_RecordAppPerformance,
        Logging_RecordAppUsage,
        Logging_RecordException,

        // Licencing
        Licencing_GetRecommendedVersion,

        // Frankenstien Operator API Router
        DtoRouter_GetAvailability,
        /// <summary>
        /// DtoRouter members share action names with routes in AppRoutes, but the two enums are
        /// distinct types, so one cannot stand for the other without a cast.
        /// </summary>
        DtoRouter_GetTemplateBooking,
        DtoRouter_GetBooking,
        DtoRouter_SaveBooking,
        DtoRouter_AddPaymentToBooking,
        DtoRouter_CancelBooking,
        DtoRouter_GetOperatorInfo,
        DtoRouter_StoreCreditCard,
        DtoRouter_GetAccommodationAvailability,
        DtoRouter_SetAccommodationAvailability,

        ShiftLogging_RecordShiftException,
        ShiftLogging_RecordShiftDataError,

        ShiftLogging_RecordEventRetrieveData,
        ShiftLogging_RecordEventGetActiveRecordsSince,
        ShiftLogging_RecordEventInsertUpdateRecords,

        ShiftLogging_RecordEventGetInactiveAccounts,
        ShiftLogging_RecordEventGetInactiveBusinesses,
        ShiftLogging_RecordEventGetInactiveListings,

        ShiftLogging_DeleteOldServiceEventLog,

    }
}
