/*
 * Enumerates the operations a request can be routed to, grouped by prefix: logon history, error
 * logging, general logging, licencing, booking and availability routing, and shift service event
 * logging.
 */
namespace WelraRix.DTO.Director
{
    public enum DirectorRoutes
    {
        /// <summary>
        /// Not_Set is first and so has the value zero, the default for an unassigned field of this
        /// enum. Later members take consecutive values, so inserting or reordering entries changes
        /// the numbers of all the ones after it wherever the numeric value is stored or sent.
        /// </summary>
        Not_Set,
        UserLogonHistory_RecordLogon,
        UserLogonHistory_RecordLogoff,
        UserLogonHistory_GetLogonUserList,
        ApplicationErrorLog_Record,
        ApplicationErrorLog_ScrnCapture,
        Logging_RecordTryLogon,
        Logging_RecordSuccessfulLogon,
        Logging_RecordLogoff,
        Logging_RecordAppPerformance,
        Logging_RecordAppUsage,
        Logging_RecordException,
        Licencing_GetRecommendedVersion,
        DtoRouter_GetAvailability,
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
        ShiftLogging_DeleteOldServiceEventLog
    }
}
