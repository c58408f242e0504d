/*
 * Lists application routes as one enum whose members group by the prefix before the underscore,
 * such as NxSystem, Application, Email, Test, Reports, Receipt, Public and the payment gateways.
 * Only Not_Set has an explicit value, zero, so it is also what default(AppRoutes) and any unset
 * field of this type hold. Each other member takes the previous value plus one, so every number
 * depends on declaration order alone.
 */
namespace WelraRix.DTO.Application
{
    public enum AppRoutes
    {
        /// <summary>
        /// For safety make route not execute
        /// </summary>
        Not_Set = 0,
       
   
        /// <summary>
        /// Counting from Not_Set, NxSystem_GetDbVersion is 1 and NxSystem_GetCacheSchema is 2.
        /// Adding, removing or reordering a member shifts the number of every member after it, so
        /// any numeric value that was stored or sent earlier would then name a different route.
        /// </summary>
        NxSystem_GetDbVersion,
        NxSystem_GetCacheSchema,
        NxSystem_GetCacheTableData,
        NxSystem_PushDbChanges,
        NxSystem_GetCacheChanges,
        NxSystem_GetDataTable,
        NxSystem_GetTableDataSignature,
        NxSystem_About,
        NxSystem_CreateDbView,
        NxSystem_SaveSettings,
        NxSystem_SetImage,
        NxSystem_GetImage,
        NxSystem_ImageList,

        /// <summary>
        /// Blank lines between groups mean nothing to the compiler, so NxSystem_GetSysList is 14,
        /// straight after NxSystem_ImageList at 13.
        /// </summary>
        NxSystem_GetSysList, 

        NxSystem_SetReportConfig,
        NxSystem_GetReportConfig,
        NxSystem_GetReportConfigServer,
        NxSystem_GetReportConfigForAppReportObject,


        NxSystem_GetUserSettings, 
        NxSystem_SaveUserSettings,

        NxSystem_GetMachineSettings,
        NxSystem_SaveMachineSettings,

        NxSystem_GetSystemSettings,
        NxSystem_SaveSystemSettings,


        /// <summary>
        /// The NxSystem group ends with NxSystem_SaveSystemSettings at 24, so Home_Index is 25 and
        /// Application_Logon is 26.
        /// </summary>
        Home_Index,

        Application_Logon,
        Application_StockPurchaseProcess,
        Application_StockAdjustmentProcess,
        Application_StockSaleProcess,
        Application_StockTransferProcess,
        Application_PosCompleted, 
        Application_GetLegacyTempCache,
        Application_EventItemList,
        Application_GetSchedulerAppointments,
        Application_SetSchedulerAppointments,
        Application_CopySchedulerAppointments,
        Application_EventList,
        Application_GetSchedulerReservations,
        Application_GetSchedulerItems,
        Application_SetSchedulerReservations,
        Application_BalanceAccounts,
        Application_BalanceBooking,
        Application_BalanceCustomer,
        Application_RollAccountPeriod,
        Application_CheckInvoiceBookingBalance,
        Application_ReBalanceServiceResAvail,
        Application_DeleteEmptyServiceAvail,
        Application_SearchBookings,
        Application_SearchCustomers,
        Application_GetCustomer,
        Application_UpdateCustomer,
        Application_GetCustomerByLoyalty,
        Application_GetCustomerMeta,
        Application_GetAppointment,
        Application_AddAppointment,
        Application_UpdateAppointment,
        Application_DbCheckCustomer,
        Application_TestSlowRequest,
        Application_ThrowTestException,
        Application_GetLegacyAvailDetail,
        Application_SaveLegacyBooking,
        Application_SaveLegacyInvoices,
        Application_BalanceBookingCosts, 
        Application_InsertTourBookSummary, 
        Application_SaveBooking,
        Application_SetBookingCheckinCode,
        Application_ClearBookingCheckinCode, 
        Application_NewCustomer,
        Application_CloneCustomer,
        Application_BuildSectorPricingMatrix,
        Application_SplitBooking,
        Application_GetAddOnSelectionDetails,
        Application_GetTemplateBooking,
        Application_GetSectorPlaces,
        Application_UpdateOnlineTransaction,
        Application_CheckOnlineTransactionGUIDs,
        Application_SaveOnlineBooking,
        Application_SaveAdditionalOnlineBooking,
        Application_GetUnlinkedTransactionGUIDs,
        Application_SendSystemInviteTokens,
        Application_GetOnlineToken,
        Application_SaveOnlineAgentBooking,
        Application_GetCheckinMeta,
        Application_GetServiceCheckin,
        Application_SetServiceCheckin,
        Application_GetServiceResAvail,
        Application_GetBookingCheckin,
        Application_SetBookingCheckin,
        Application_GetCheckinList,
        Application_GetCheckinServiceResAvail,
        Application_SetCheckinServiceResAvail,
        Application_SetTourBookPersonService,
        Application_GetGiftVoucherList,
        Application_GetGiftVoucher,
        Application_GetTicket,
        Application_GetTransaction,
        Application_GetTransactionList,
        Application_SaveTransaction,
        Application_TransactionPromotion,
        Application_IncrementTransactionPrintCount,
        Application_CheckGateScan,
        Application_CardLookup,
        Application_AddNewEntity, 
        Application_CopyPriceSeason,
        Application_UpdateRetailLocationFromLocation,
        Application_UpdateRetailLocationFromDevice,
        Application_CheckDuplicatePLUCodes,
        Application_BookingSearch,
        Application_BookingCheckinList,
        Application_BookingCheckin,
        Application_GetPersonalCheckin,
        /// <summary>
        /// Names ending in 2, such as this one and Application_BookingForPos2, are separate members
        /// with their own numbers, not aliases of the names without the suffix.
        /// </summary>
        Application_GetPersonalCheckin2,
        Application_SavePersonalCheckin,
        Application_SavePersonalCheckin2,
        Application_SavePersonalCheckinUniqueRFID,
        Application_ServiceAvailList,
        Application_BookingForPos,
        Application_BookingForPos2,
        Application_SetBookingData,
        Application_GetPromotions,
        Application_ApplyPromotion,

        Application_GetBookAccountPostings,
        Application_SetBookAccountPostings,
        Application_GetDefaultBookAccPostingsForAccount,
        Application_GetDriverCommissionForAccount,
        Application_ClearBookAccPosting,
        Application_ReverseBookAccPosting,

        Application_CreateCharterService,
        Application_GetEmailTemplateList,
        Application_LegacyBookingChangeNonEdit,
        Application_CopyPersonalCheckin,
        Application_NewOnlinePayment,
        Application_GetOnlinePaymentResult,
        Application_CopyServiceResAvail,

		/// <summary>
		/// The AppForms members sit between the Application and Email groups and keep counting on
		/// from Application_CopyServiceResAvail like any other member.
		/// </summary>
		AppForms_LoyalityProgram, 
		AppForms_ProductOnlineGroup,


        // email
        Email_BookingConfirmation,
        Email_ProformaInvoice,
        Email_BookingThankyou,
        Email_SaleReceipt,
        Email_SetCustomerForPosTransaction,
        Email_AgentVouchers,
        Email_Itinerary,

        // routes for testing performance and app behaviour
        Test_BenchMarkNetwork,
        Test_LongProcessInCode,
        Test_DeadLock,
        Test_BlockingCode,

        // reports
        Reports_Product,
        /// <summary>
        /// Receipt members come under the reports comment and keep counting from Reports_Product; a
        /// comment or a change of prefix never resets the numbering.
        /// </summary>
        Receipt_SaleReceipt,
        Receipt_SaleReceiptA4, 
        Receipt_Ticket,
        Receipt_TicketComponent,
        Receipt_BoardingPassByService,
        Receipt_PhotoVideoForBooking,
        Receipt_RetailItemDetail,
        Receipt_VoucherUse,
        Receipt_Zoff,
        Receipt_DaySales, 
        Receipt_UserSales,
        Receipt_RetailVoucher,
        Receipt_EventTicket,
        Receipt_TourSales,
      

        Upload_SaveScreenCapture,
        Hangfire_AddHangfireRecurringTasks,

        /// <summary>
        /// Public routes reuse action names from the Application group, such as GetTemplateBooking
        /// and SaveBooking, yet each has its own value, so a Public member never equals its
        /// Application namesake.
        /// </summary>
        Public_GetAvailability,
        Public_GetTemplateBooking,
        Public_GetBooking,
        Public_SaveBooking,



        /// <summary>
        /// Payment routes are grouped by gateway as the names stand, under PaymentGateway_ and
        /// PayByWindcave_, and each is a separate value.
        /// </summary>
        PaymentGateway_PxPay_CreditCardStore,
        PaymentGateway_PayOnline_DoPayment,
        PaymentGateway_PersonPxPayOnline_DoPayment, 
        PaymentGateway_PersonPxPay_CreditCardStore,

        PayByWindcave_DoPayment,
        /// <summary>
        /// The space before the comma is ignored, so PayByWindcave_Transaction is still one more
        /// than PayByWindcave_DoPayment.
        /// </summary>
        PayByWindcave_Transaction ,
        /// <summary>
        /// The trailing comma after the last member is legal C#. Appending a new member here is the
        /// only kind of addition that leaves every existing number unchanged.
        /// </summary>
        PayByWindcave_StoreCreditCard,




    }
}
