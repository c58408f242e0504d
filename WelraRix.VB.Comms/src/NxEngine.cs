/*
 * Acts as a COM-visible engine that a legacy host drives mainly through RunMacro. The macro text
 * is reduced to a lower-case name by ExtractMacroName and dispatched to a private handler, which
 * reads its inputs from elements of the shared parameter array and writes its results back into
 * elements of that same array. Most handlers fill a DTO and send it through the IDataController's
 * DoAppRequest, many after PopulateAppDTO. The ticket and availability macros instead go through
 * the IDtoRouter, using redirection credentials parsed from a comma list in parameter element 0,
 * and translate the replies into the host's serialized layout: a two-row object array whose row 0
 * holds field names or a type name and whose row 1 holds values at the positions given by the
 * nested enums. Initialise must run before RunMacro, Query or the pass-through members, because
 * they all dereference the collaborators it stores; Query and NewDataObj also replace the DataSet
 * held in mDataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WelraRix.VB.Comms
{
	[Guid("f1909120-d72b-4d7e-a405-a434c256b4fa")]
	[ClassInterface(ClassInterfaceType.None)]
    [ComClass(NxEngine.ClassId, NxEngine.InterfaceId, NxEngine.EventsId)]
    public class NxEngine : NxEngine._NxEngine
	{
		/// <summary>
		/// These three identifiers feed the ComClass attribute. InterfaceId must also match the
		/// Guid on _NxEngine, and changing any of them breaks clients already registered against
		/// the old values.
		/// </summary>
		public const string ClassId = "f1909120-d72b-4d7e-a405-a434c256b4fa";
		public const string InterfaceId = "ad384778-236e-43a5-92fa-5588f2b6f903";
		public const string EventsId = "79226786-3e93-4f81-8069-cd028f4ac81c";

        /// <summary>
        /// Dispatch interface for COM callers. Each member carries a fixed DispId, so renumbering
        /// or reusing an id breaks late-bound callers that resolved it earlier.
        /// </summary>
        [Guid("ad384778-236e-43a5-92fa-5588f2b6f903")]
        [ComVisible(true)]
        public interface _NxEngine
        {
            [DispId(1)]
            void MakeDev();
            /// <summary>
            /// Must be the first call after construction: it stores the three collaborators that
            /// every handler and pass-through member uses.
            /// </summary>
            [DispId(2)]
            void Initialise(WelraRix.Components.Interfaces.IDataController cm, WelraRix.Components.Interfaces.IDtoRouter dtoRouter, WelraRix.Components.Interfaces.ILegacyFunctions legacyFunct);
            /// <summary>
            /// Returns the next key from the data controller. CompleteSequentialField later treats
            /// negative numbers as keys of this kind and maps them to saved values.
            /// </summary>
            [DispId(3)]
            int NextTemporaryKey();
            /// <summary>
            /// Pushes local changes to the server but always reports false; WriteDbNoSync does
            /// nothing and also reports false.
            /// </summary>
            [DispId(4)]
            bool WriteDb();
            [DispId(5)]
            bool WriteDbNoSync();
            [DispId(6)]
            void SaveData(System.Data.DataTable pDataTable);
            [DispId(7)]
            string ConnectionString { [DispId(7)] get; [DispId(7)] set; }
            [DispId(8)]
            string SvrName { [DispId(8)] get; [DispId(8)] set; }
            [DispId(9)]
            string AboutMe();
            /// <summary>
            /// Same behaviour as Query, which it calls directly.
            /// </summary>
            [DispId(10)]
            NxData NewDataObj(string vSQL, bool vAsDeltaRs);
            [DispId(11)]
            NxData Query(string pQueryString, bool vAsDeltaRs);
            [DispId(12)]
            string Version();
            /// <summary>
            /// The macro text and parameters arrive as variants by reference. Results are returned
            /// by writing into the parameter array rather than by replacing it.
            /// </summary>
            [DispId(13)]
            bool RunMacro(ref object rMacroText, ref object rMacroParams, ref int rErrorNum, ref string rErrorDesc);
            [DispId(14)]
            void RunMacroCompleted(ref object rMacroText, ref object rMacroParams);
            [DispId(15)]
            bool DoOnlineUsingNx(ref string connectionData);
            [DispId(16)]
            void ShowLogForm();
            [DispId(17)]
            string GetSystemProperty(string propertyName);
        }

        /// <summary>
        /// Index layout for an INI-style request. eMaxIndex is an alias of eValue and names the
        /// last valid slot, so an array sized eMaxIndex + 1 has five slots.
        /// </summary>
        enum eNxComms: int
        {
            eIniFileName = 0,
            eGroup = 1,
            eKey = 2,
            eDefault = 3,
            eValue = 4,
            
            eMaxIndex = 4
        }
        
        /// <summary>
        /// Slot layout of each row returned by CheckInvoiceBookingBalance. Balance is the last
        /// index, so each row is sized Balance + 1, which is three slots.
        /// </summary>
        enum eBalanceCheck: int
        {
            InvoiceNum = 0,
            AccountCode = 1,
            Balance = 2
        }

        /// <summary>
        /// Slot layout of the host's online object. BuildVb6cOnlineObj sizes it 2 x 7 (indexes 0 to
        /// 6) and fills only TypeName in row 0.
        /// </summary>
        enum OnlineE: int  
        {
	        TypeName = 0,
	        LogonName = 1,
	        Password = 2,
	        OnlineServerObj = 3,
	        AccountUseE = 4,
	        AccountTypeE = 5,
	        OnlinePolicyE = 6,
	        sysSettingsObj = 7,
	        AppInternal = 8,
            AccountName = 9,
        }

        /// <summary>
        /// Column layout of a serialized tour booking. GetTicketNx writes every name from
        /// TourBookID through CommunicationStatusE into row 0 of a 2 x 35 array, so the members
        /// must stay contiguous from 0 to 34.
        /// </summary>
        enum TourBookingE: int
        {
            TourBookID =  0,
            TourHeaderID = 1,
            BookNum = 2,
            BookStatusE = 3,
            BookAccStatusE = 4,
            SaleTypeE = 5,
            ProdSvrCode = 6,
            ProdCode = 7,
            gkProdCode = 8,
            AccountCodeOperator = 9,
            StartDateTime = 10,
            EndDateTime = 11,
            ValidUntilDate = 12,
            Multiple = 13,
            Pax = 14,
            BookingDate = 15,
            AttentionRequired = 16,
            CostEx = 17,
            AmountEx = 18,
            AmountInc = 19,
            BalanceEx = 20,
            BalanceInc = 21,
            ProdSvrPostID = 22,
            TourSvrPostID = 23,
            gkCustomerCode = 24,
	        BookName = 25,
            UserCodeInitial = 26,
            UserCodeLastEdit = 27,
            BookingSummary = 28,
            CostInc = 29,
            SaleDate = 30,
	        PrimaryPickup = 31,
            PrimaryPickupDateTime = 32,
            TicketStatusE = 33,
            CommunicationStatusE = 34
        }

        /// <summary>
        /// Column layout of a serialized tour header. GetTicketNx loops from TourHeaderID to
        /// TourSvrPostID over a 2 x 23 array, so these 23 members must stay contiguous from 0.
        /// </summary>
        enum TourHeaderE: int  
        {
            TourHeaderID = 0,
            TourNum = 1,
            gkTourNumSvrCode = 2,
            TourStatusE = 3,
            Voucher = 4,
            PaxName = 5,
            PaxTitle = 6,
            PAX = 7,
            StartDateTime = 8,
            EndDateTime = 9,
            OptionString = 10,
            CountryOrigin = 11,
            CustomerType = 12,
            AccountCodeAgent = 13,
            WholeSalerCode = 14,
            AccountTypeE = 15,
            ExtraInfo = 16,
            OwnershipE = 17,
            PricingIncGST = 18,
            CurrencyCode = 19,
            PaymentDetails = 20,
            TourSvrCode = 21,
            TourSvrPostID = 22
        }

        /// <summary>
        /// Layout of a tour-info-def object. BuildVb6dTourInfoDefList sizes it 2 x 7 for members 0
        /// to 6 and fills only DisplayTxt.
        /// </summary>
        enum TourInfoDefE: int 
        {
            TourInfoDefID = 0,
            InfoTypeE = 1,
            DisplayTxt = 2,
            ReportAs = 3,
            gkContactCode = 4,
            UseInternal = 5,
            OnlinePolicyE = 6
        }

        /// <summary>
        /// Layout of a booking detail held inside each ticket option. SaveTicketNx reads
        /// OptionCode, OptionName, Units and UnitPriceInc from it.
        /// </summary>
        enum TourBookDetailE : int    
        {
	        BookDetailID = 0,
            TourBookID = 1,
            DetailTypeE = 2,
            OptionCode = 3,
            OptionName = 4,
            gkOptionCode = 5,
            ProdComp = 6,
            PriceCode = 7,
            gkPriceCode = 8,
            UnitCostEx = 9,
            UnitPriceEx = 10,
            UnitPriceInc = 11,
            Units = 12,
            Multiple = 13,
            PriceFraction = 14,
	        PlacesPerUnit = 15,
	        Places = 16,
	        ListOrder = 17,
	        CostEx = 18,
            AmountEx = 19,
	        AmountInc = 20,
	        ProdSvrPostID = 21,
	        TourSvrPostID = 22,
	        UserCode = 23,
	        CostAccount = 24,
	        UnitCostInc = 25,
	        CostInc = 26
        } 

        /// <summary>
        /// Layout of one ticket option. SaveTicketNx reads only its TourBookDetail slot.
        /// </summary>
        enum TicketOptionE: int 
        {
            TypeName = 0,
            TourBookDetail = 1,
            PriceSeasonOption = 2
        }

        /// <summary>
        /// Layout of a booking note. SaveTicketNx compares NoteTypeE and takes the text from
        /// BookNote.
        /// </summary>
        enum TourBookNoteE: int 
        {
            BookNoteID = 0,
            TourBookID = 1,
            NoteTypeE = 2,
            ProdComp = 3,
            BookNote = 4,
            UserCode = 5,
            TourSvrPostID = 6
        } 

        /// <summary>
        /// Layout of a service sector. BuildVB6dServiceSectorList fills all six members into a 2 x
        /// 6 array.
        /// </summary>
        enum ServiceSectorE: int 
        {
            SectorID = 0,
            SectorName = 1,
            SectorCode = 2,
            SectorSvrCode = 3,
            GkSectorCode = 4,
            SectorNote = 5,
        }

        /// <summary>
        /// Layout of a pickup or drop-off location. BuildVb6dServiceLocation fills all eleven
        /// members into a 2 x 11 array.
        /// </summary>
        enum ServiceLocationE: int 
        {
            LocationID = 0,
            ServiceID = 1,
            SectorID = 2,
            Location = 3,
            TimeOffset = 4,
            IsPickup = 5,
            IsDropOff = 6,
            DefaultForSector = 7,
            CostInc = 8,
            LocationNote = 9,
            OnlinePolicyE = 10
        }

        /// <summary>
        /// Layout of a price season option. BuildVb6dPriceSeasonOption fills members 0 to 11 into a
        /// 2 x 12 array.
        /// </summary>
        enum PriceSeasonOptionE: int 
        {
            PriceSeasonOptionID = 0,
            PriceSeasonID = 1,
            gkPriceCode = 2,
            OptionCode = 3,
            UnitPriceEx = 4,
            UnitPriceInc = 5,
            UnitCostEx = 6,
            SectorCodeFrom = 7,
            SectorCodeTo = 8,
            OrderNum = 9,
            UnitCostInc = 10,
            PlacesPU = 11
        }

        /// <summary>
        /// Slot layout of an account object.
        /// </summary>
        enum AccountE: int 
        {
            AccountID = 0,
            AccountCode = 1
        }

        /// <summary>
        /// Slots of an INI get or set request. Value (slot 4) is the output of IniGetValue and the
        /// input of IniSetValue.
        /// </summary>
        enum IniFileDataE: int
        {
            FileName = 0,
            Group = 1,
            Key = 2,
            DefaultValue = 3,
            Value = 4
        }

        /// <summary>
        /// Slot layout of the ticket object passed in element 1 of the ticket-booking macro.
        /// GetTicketNx and SaveTicketNx read and write its row 1 through these positions.
        /// </summary>
        enum TicketE: int
        {
            TypeName = 0,
	        ErrorObj = 1,
	        OnlineObj = 2,
	        TourHeader = 3,
	        TourBooking = 4,
	        ColTicketOptions = 5,
	        Product = 6,
	        OnlineCode = 7,
	        ProductDateTime = 8,
	        Notes = 9,
	        CommRate = 10,
	        GkSectorCodeStart = 11,
	        GkSectorCodeEnd = 12,
	        DropoffLocation = 13,
	        DropoffDateTime = 14,
	        ColProductNotes = 15,
	        Mode = 16,
	        Email = 17,
	        PhoneNum = 18,
	        ColTourBookAccount = 19,
	        Account = 20,
	        VoucherTxt = 21,
	        CustomNote = 22,
	        Contact = 23,
	        GkCustomerCode = 24,
	        SessionNum = 25
        }

        /// <summary>
        /// Only the cancelled value is known here. GetTicketNx writes 100 for a cancelled booking,
        /// and SaveTicketNx treats 100 as cancelled.
        /// </summary>
        enum TicketStatusE: int
        {
            Cancelled = 100
        }

        /// <summary>
        /// Slot layout of an available-ticket object. No member uses index 4, and the highest
        /// member is 28, so BuildVb6cAvailTicket sizes the array 2 x 29.
        /// </summary>
        enum AvailTicketE: int
        {
            TypeName = 0,
	        ErrorObj = 1,
	        OnlineObj = 2,
	        GkContactCode = 3,
	        StartDateTime = 5,
	        EndDateTime = 6,
	        GkSectorCodeStart = 7,
	        GkSectorCodeEnd = 8,
	        AvailPlaces = 9,
	        Note = 10,
	        OnlineCode = 11,
	        ColPickups = 12,
	        ColDropoffs = 13,
	        ColPriceSeasonOption = 14,
	        ColCountries = 15,
	        ColExtraInfo = 16,
	        CommRate = 17,
	        Confirmed = 18,
	        ProductName = 19,
	        WebRequest = 20,
	        AvailDesc = 21,
	        ColAgentList = 22,
	        DefaultAccount = 23,
	        ServiceDateTime = 24,
	        GkProdCode = 25,
	        ProductObj = 26,
	        ProdAttribs = 27,
	        PickupDateTime = 28
        }

        /// <summary>
        /// Selects the row of a serialized host object: row 0 for names, row 1 for data. Almost
        /// every late-bound index into host objects passes one of these first.
        /// </summary>
        enum ArrSerialE: int
        {
            DataName = 0,
            DataObject = 1
        }

        /// <summary>
        /// Matches the layout BuildVb6cErrorObj produces: type name at [0,0], number at [1,1],
        /// description at [1,2].
        /// </summary>
        enum AvailErrorE: int
        {
            TypeName = 0,
	        ErrorNum = 1,
	        ErrorDesc = 2
        }

        /// <summary>
        /// Layout of the availability request object in AvailabilityNx. It reads dates, sector
        /// codes and OnlineCode, and writes ColSectorList, ColAvailTickets, StatusNote or ErrorObj.
        /// </summary>
        enum LegacyAvailE: int
        {
	        TypeName = 0,
	        ErrorObj = 1,
	        OnlineObj = 2,
	        gkContactCode = 3,
	        GkProdCode = 4,
	        StartDateTime = 5,
	        EndDateTime = 6,
	        OnlineCode = 7,
	        SectorCodeStart = 8,
	        SectorCodeEnd = 9,
	        ColAvailTickets = 10,
	        ColSectorList = 13,
	        StatusNote = 15
        }

        /// <summary>
        /// Positions within the comma-separated connection text held in parameter element 0;
        /// position 0 has no member and is not read. With "a,b,c,d,e,f", Servername is "b",
        /// OnlineLogin is "e" and Password is "f".
        /// </summary>
        enum ConDetailsE: int
        {
	        Servername = 1,
	        DNS = 2,
	        PortNumber = 3,
	        OnlineLogin = 4,
	        Password = 5
        }

        /// <summary>
        /// Top-level slots for nxsavesimplebooking. Slots 0 to 3 are outputs, and slots 4 to 6 are
        /// inputs holding the detail array, the option matrix and the override flag.
        /// </summary>
        enum SimpleBookingParamsE: int 
        {
	        WarningMessage = 0,
	        ErrNum = 1,
	        ErrDesc = 2,
	        BookingRef = 3,
	        BookingDetails = 4,
	        BookingOptionDetails = 5,
	        AllowPriceOverride = 6
        }

        /// <summary>
        /// Slot layout of the BookingDetails array read by SaveSimpleBooking.
        /// </summary>
        enum SimpleBookingE: int 
        {
	        TourBookID = 0,
            DepartureCode = 1,
	        ProdCode = 2,
	        ProdDateTime = 3,
            CustomerID = 4,
	        CustomerGUID = 5,
	        TicketName = 6,
	        TicketNote = 7,
	        VoucherTxt = 8,
	        gkCustomerCode = 9,
	        AccountCode = 10,
	        PickupDateTime = 11,
	        PickupLocation = 12,
	        DropOffDateTime = 13,
	        DropOffLocation = 14,
	        status = 15,
	        UserCode = 16
        }


        StringBuilder mDeltaSql;
		/// <summary>
		/// Holds the DataSet from the most recent Query call. Each call replaces it with whatever
		/// CacheManager.Query returns, including null.
		/// </summary>
		DataSet mDataSet;
		int mLastKey;
		/// <summary>
		/// Backing store for SvrName; the constructor starts it as an empty string.
		/// </summary>
		string mSvrName;
		/// <summary>
		/// Backing store for ConnectionString; the constructor does not set it, so it starts null.
		/// </summary>
		string mConStr;
		/// <summary>
		/// Set only by Initialise. Nearly every handler calls through it, so using the engine
		/// before Initialise ends in a NullReferenceException.
		/// </summary>
		WelraRix.Components.Interfaces.IDataController CacheManager;
		/// <summary>
		/// Used by the ticket and availability handlers, which talk to the director rather than to
		/// the application route.
		/// </summary>
		WelraRix.Components.Interfaces.IDtoRouter DirectorDtoRouter;
		/// <summary>
		/// Used for printing, legacy settings, cash drawer, cancellation reasons and server role
		/// queries.
		/// </summary>
		WelraRix.Components.Interfaces.ILegacyFunctions LegacyFunctions;
        
        bool mSettingsDirty = false;
		bool mSetingsLoaded = false;
		bool mConnectionOpened = false;

		/// <summary>
		/// Returns the handler's result. The host must also read rErrorNum and rErrorDesc, because
		/// several paths report an error while still returning true.
		/// </summary>
		public bool RunMacro(ref object rMacroText, ref object rMacroParams, ref int rErrorNum, ref string rErrorDesc)   
		{
			bool retVal = false;
			// The parameters must be an object array (or null); any other value throws
			// InvalidCastException here, before any dispatch happens.
			object[] arrParams = (object[])rMacroParams;
			object macroParams;
            string setQuery;
			// The macro text may arrive as an array whose first element is the text, or as a
			// single value.
			if (Information.IsArray(rMacroText))
			{
				setQuery = Conversions.ToString(((object[])rMacroText)[0]);
			}
			else
			{
				setQuery = rMacroText.ToString();
			}
			
			// Matching is case-insensitive because the name is lowered here and every case label
			// is lower case. For example, "ExFunction,Lib.BalanceBooking" becomes
			// "balancebooking".
			string macroName = ExtractMacroName(setQuery).ToLower();
			
			// Handlers that take ref object receive the array through macroParams and it is cast
			// back afterwards. Results reach the caller only through elements of the array,
			// because rMacroParams itself is never reassigned.
			switch (macroName)
			{
                
				// ExtractMacroName maps any "SetQuery," text to this name; the call is
				// acknowledged without doing any work.
				case "setquery":
					retVal = true;  
					break;
				case "setserverquery":
					macroParams = arrParams;
					retVal = SetServerQuery(ref macroParams);
					arrParams = (object[])macroParams;
					break;
				// Like setquery, rtlprocesstransactions and balanceserviceavail, this name is
				// accepted and reported as success without calling anything.
				case "slice":
					retVal = true;   
					break;
				case "completesequentialfield":
					macroParams = arrParams;
					retVal = CompleteSequentialField(ref macroParams, ref rErrorNum, ref rErrorDesc);
					arrParams = (object[])macroParams;
					break;
				case "rtlprocessadjustments":
					retVal = RtlProcessAdjustments(ref arrParams);
					break;
                // The availability handler takes ref object[] directly, while savailticket below
                // needs an object wrapper because AvailTicketNx takes ref object.
                case "savailability":
					retVal = AvailabilityNx(ref arrParams, ref rErrorNum, ref rErrorDesc);
					break;
                case "savailticket":
					macroParams = arrParams;
					retVal = AvailTicketNx(ref macroParams, ref rErrorNum, ref rErrorDesc);
					arrParams = (object[])macroParams;
					break;
				// The array is passed by value. Results still reach the caller because the ticket
				// handlers write into the nested host arrays inside it, not into the outer array.
				case "sticketbooking":
					retVal = TicketBookingNx(arrParams, ref rErrorNum, ref rErrorDesc);
					break;
				case "possalecompleted":
					retVal = PosSaleCompleted(ref arrParams);
					break;
				case "rtlprocesspurchases":
					retVal = RtlProcessPurchases(ref arrParams);
					break;
				case "rtlprocesstransfers":
					retVal = RtlProcessTransfers(ref arrParams);
					break;
				case "rtlprocesstransactions":
					retVal = true;
					break;
				case "balanceaccounts":
					retVal = BalanceAccounts();
					break;
				case "checkcustomercodes":
					retVal = CheckCustomerCodes();
					break;
                // Writes element 0 to the data controller's log.
                case "log":
                    retVal = WriteToLog(ref arrParams);
                    break;
			    case "logusage":
			        retVal = RecordUsage(ref arrParams);
			        break;
				// Each nxcache-* handler sends a LegacyTempCacheDTO whose new DataSet is named
				// after the macro, for example "nxcache-ticket".
				case "nxcache-ticket":
					retVal = GetNxCacheTicket(ref arrParams);
					break;
				case "nxcache-invoice":
					retVal = GetNxCacheInvoice(ref arrParams);
					break;
				case "nxcache-customer":
					retVal = GetNxCacheCustomer(ref arrParams);
					break;
				case "nxcache-pos":
					retVal = GetNxCachePos(ref arrParams);
					break;
				case "nxcache-agentsettle":
					retVal = GetNxCacheAgentSettle(ref arrParams);
					break;
				case "nxcache-customertour":
					retVal = GetNxCacheCustomerTour(ref arrParams);
					break;
				case "nxcache-exists":
					retVal = NxCacheExists(ref arrParams);
					break;
				case "nxcache-allowdirtydataquery":
					retVal = NxCacheAllowDirtyDataQuery(ref arrParams);
					break;
				case "nxcache-reset":
					retVal = NxCacheReset();
					break;
				case "nxcache-availability":
					retVal = GetNxCacheAvailability(ref arrParams);
					break;
				case "nxcache-booking":
					retVal = GetNxCacheBooking(ref arrParams);
					break;
				case "nxcache-resourceplanner":
					retVal = GetNxCacheResourcePlanner(ref arrParams);
					break;
				// BalanceBooking can take a single ID or a comma list in element 0, plus an
				// optional balance-all flag in element 1.
				case "balancebooking":
					retVal = BalanceBooking(ref arrParams);
					break;
				case "rebalancecustomer":
					retVal = BalanceCustomer(ref arrParams);
					break;
                case "rollaccountperiod":
					retVal = RollAccountPeriod(ref arrParams);
					break;
				case "checkinvoicebookbal":
					retVal = CheckInvoiceBookingBalance(ref arrParams);
					break;
				case "setaccom":
					retVal = SetAccommodationAvailability(ref arrParams);
					break;
				// Despite its name, this macro sets a booking's check-in code and returns it in
				// element 1.
				case "setbookseqnum":
					retVal = SetBookingCheckinCode(ref arrParams);
					break;
				case "clearcheckincode":
					retVal = ClearBookingCheckinCode(ref arrParams);
					break;
				case "newcustomer":
					retVal = NewCustomer(ref arrParams);
					break;
				case "savecustomer":
					retVal = SaveCustomer(ref arrParams);
					break;
				case "clonecustomer":
					retVal = CloneCustomer(ref arrParams);
					break;
				case "buildsectorpricingmatrix":
					retVal = BuildSectorPricingMatrix(ref arrParams);
					break;
				case "splitbooking":
					retVal = SplitBooking(ref arrParams);
					break;
                case "getlegacyavaildetail":
                    retVal = GetLegacyAvailDetail(ref arrParams);
                    break;
                case "nxsavebooking":
                    retVal = SaveLegacyBooking(ref arrParams);
                    break;
                case "nxcreateinvoice":
                    retVal = SaveLegacyInvoice(ref arrParams);
                    break;
                case "nxbalancebookingcosts":
                    retVal = BalanceBookingCosts(ref arrParams);
                    break;
				case "nxinserttourbooksummary":
					retVal = InsertTourBookSummary(ref arrParams);
					break;
                case "nxsavesimplebooking":
                    retVal = SaveSimpleBooking(ref arrParams);
                    break;
                // Always yields false.
                case "nxgetagentbooking":
                    retVal = NxGetAgentBooking(ref arrParams);
                    break;
				case "nxnewtransaction":
                    retVal = NxNewTransaction(ref arrParams);
                    break;
				case "getinivalue":
					retVal = IniGetValue(ref arrParams);
					break;
				case "setinivalue":
					retVal = IniSetValue(ref arrParams);
					break;
				case "getuniquemachinename":
					retVal = GetUniqueMachineName(ref arrParams);
					break;


				// All four report names share one handler, which receives the lower-cased name so
				// the printer call can tell them apart.
				case "rptreceipt":
				case "rptticket":
                case "rptserviceticket":
                case "rptticketcomponent":
					macroParams = arrParams;
					retVal = PrintThermalReport(macroName, ref macroParams);
					arrParams = (object[])macroParams;
					break;
                case "rptserivceticket":
                case "rptcomponentticket":
                    // Unused
                    retVal = true;
                    break;
                case "fixpickups":   // Unused
                    retVal = true;
                    break;
				case "sendsysteminvitetokens":
					retVal = SendSystemInviteTokens(ref arrParams);
					break;
				// The same handler serves deleteemptyserviceavail below; the flag picks which
				// route it calls.
				case "rebalanceserviceresavail":
					retVal = ReBalanceServiceResAvail(ref arrParams, false);
					break;
				case "balanceserviceavail":
					retVal = true;
					break;
				case "deleteemptyserviceavail":
					retVal = ReBalanceServiceResAvail(ref arrParams, true);
					break;
				case "opencashdrawerwithkicker":
					retVal = OpenCashDrawerWithKicker(ref arrParams);
					break;
				case "gettemplatebooking":
					retVal = GetTemplateBooking(ref arrParams);
					break;
				case "sectorpaxmove":
					retVal = GetSectorPlacesForServiceAvailIds(ref arrParams);
					break;
				case "copypersonalcheckin":
					// These four handlers return object, so the result is converted back to bool;
					// each of them returns true.
					retVal = Conversions.ToBoolean(CopyPersonalCheckin(ref arrParams));
					break;
				case "onlineex":
					retVal = Conversions.ToBoolean(OnlineEx(ref arrParams));
					break;
				case "isserverprimaryorsecondary":
					retVal = Conversions.ToBoolean(IsServerPrimaryOrSecondary(ref arrParams));
					break;
				case "getdetailsfromonlineexnote":
					retVal = Conversions.ToBoolean(GetDetailsFromOnlineExNote(ref arrParams));
					break;
				// An unknown name is logged through CacheManager and reported as error 9999, yet
				// the macro still returns true, so only rErrorNum shows that nothing ran.
				default:
					rErrorNum = 9999;
					rErrorDesc = "Macro '" + macroName + "' is not handled";
					CacheManager.WriteToLog(rErrorDesc);
					retVal = true;
					break;
			}

			return retVal;
		}


        /// <summary>
        /// Slots used by CheckInvoiceBookingBalance: element 0 holds the starting invoice number,
        /// and element 1 receives the rows that fail the check.
        /// </summary>
        enum eCheckParams : int
        {
            InvoiceNumToCheck = 0,
            InvalidArray = 1
        }
        /// <summary>
        /// Reads elements 0 and 1 as text and hands both to CreateServerDbView. A null element
        /// throws on ToString before the view call is made.
        /// </summary>
        private bool SetServerQuery(ref object arrParams)
        {
            string setQuery = NewLateBinding.LateIndexGet(arrParams, new object[] { 0 }, null).ToString();
            string serverQuery = NewLateBinding.LateIndexGet(arrParams, new object[] { 1 }, null).ToString();
            CacheManager.CreateServerDbView(setQuery, serverQuery);
            return true;
        }

        /// <summary>
        /// This isn't needed anymore
        /// </summary>
        public void MakeDev()
        {

        }

        /// <summary>
        /// Print the thermal report
        /// </summary>
        /// <param name="receiptName"></param>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool PrintThermalReport(string receiptName, ref object arrParams)
        {
            
            // Element 0 is set to 1 only when PrintReport reports true. The macro returns true
            // either way, so element 0 is the only sign that printing happened.
            if (LegacyFunctions.PrintReport(receiptName, arrParams))
            {
                NewLateBinding.LateIndexSet(
                        arrParams, new object[] { 0, 1 }, null
                    );
            }

            return true;
        }

        /// <summary>
        /// Resolves a temporary key held in the parameters to its saved value
        /// </summary>
        /// <param name="arrParams"></param>
        /// <param name="rErrorNum"></param>
        /// <param name="rErrorDesc"></param>
        /// <returns></returns>
        private bool CompleteSequentialField(ref object arrParams, ref int rErrorNum, ref string rErrorDesc)
        {
            // Cleared first so that the return value at the end reflects only this call.
            rErrorNum = 0;
            // With fewer than five elements nothing is done and the call succeeds, because element
            // 4 is where the result is written.
            if (Operators.ConditionalCompareObjectGreaterEqual(NewLateBinding.LateGet(arrParams, null, "Length", new object[0], null, null, null), 5, false))
            {
                NewLateBinding.LateIndexGet(arrParams, new object[] { 1 }, null).ToString().ToLower();
                NewLateBinding.LateIndexGet(arrParams, new object[] { 2 }, null).ToString().ToLower();
                // Conversion.Val reads the leading number from the text and Math.Round brings it
                // to an integer, so "-3" gives -3 and "7.6" gives 8. The checked cast makes a
                // value beyond int range throw OverflowException.
                var numIndex = checked((int)Math.Round(Conversion.Val(NewLateBinding.LateIndexGet(arrParams, new object[] { 3 }, null).ToString())));

                var newNumber = numIndex;
                // Negative numbers are treated as temporary keys. Zero and positive numbers pass
                // through unchanged, so 57 is written back as 57.
                if (numIndex < 0)
                {
                    newNumber = CacheManager.GetTemporaryKeyTranslation(numIndex);
                    // A translation of zero or less means no saved key was found. For example, -3
                    // mapping to 0 gives error 1000 with the text ending in "-3=>0".
                    if (newNumber <= 0)
                    {
                        rErrorNum = 1000;
                        rErrorDesc = "Could not map tempory key to new value " + numIndex + "=>" + newNumber;
                    }
                }

                    // Element 4 is written even when mapping fails, so on error it holds the
                    // non-positive translation.
                    NewLateBinding.LateIndexSet(
                        arrParams, new object[] { 4, newNumber }, null
                    );

            }
            return rErrorNum == 0;
        }

        /// <summary>
        /// Process a stock adjustment
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool RtlProcessAdjustments(ref object[] arrParams)
        {
            var stockManagementDTO = new WelraRix.DTO.Application.StockManagementDTO();

            CacheManager.PopulateAppDTO(stockManagementDTO);

            // Element 0 is the adjustment ID. Val turns non-numeric text into 0 and "12.6" into 13
            // after rounding.
            stockManagementDTO.AdjustmentID = (int)Math.Round(Conversion.Val(arrParams[0]));

            CacheManager.DoAppRequest(stockManagementDTO, WelraRix.DTO.Application.AppRoutes.Application_StockAdjustmentProcess);

            return true;
        }

        /// <summary>
        /// Complete a point of sale transaction
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool PosSaleCompleted(ref object[] arrParams)
        {

            // Elements 0 and 1 must both exist, because they are read here before the length
            // checks further down.
            string tillName = arrParams[0].ToString();

            int retailSaleID = (int)Math.Round(Conversion.Val(arrParams[1]));

            // LegacyFunctions gets the first chance. Only when it returns false is the sale sent
            // as an application request.
            if (!LegacyFunctions.PosSaleCompleted(tillName, retailSaleID))
            {
				var stockManagementDTO = new WelraRix.DTO.Application.StockManagementDTO();

                CacheManager.PopulateAppDTO(stockManagementDTO);
                
                if (arrParams.Length > 0)
                {
                    // The same till name and sale ID already read above are copied onto the DTO.
                    stockManagementDTO.TillName = arrParams[0].ToString();
                }


                if (arrParams.Length > 1)
                {
                    stockManagementDTO.SaleID = (int)Math.Round(Conversion.Val(arrParams[1]));
                }
                CacheManager.DoAppRequest(stockManagementDTO, WelraRix.DTO.Application.AppRoutes.Application_PosCompleted);
            }

            return true;
        }

        /// <summary>
        /// Rtlprocess a purchase into stock
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool RtlProcessPurchases(ref object[] arrParams)
        {
			var stockManagementDTO = new WelraRix.DTO.Application.StockManagementDTO();

			CacheManager.PopulateAppDTO(stockManagementDTO);
            
            // Element 0 is the purchase ID, element 2 is a flag that forces the transaction, and
            // element 1 is the output slot.
            stockManagementDTO.PurchaseID = (int)Math.Round(Conversion.Val(arrParams[0]));
			stockManagementDTO.ForceTransaction = Conversions.ToBoolean(arrParams[2]);
            
			// The response replaces the local DTO, and its Warning is what the caller gets back in
			// element 1.
			stockManagementDTO = (WelraRix.DTO.Application.StockManagementDTO)CacheManager.DoAppRequest(stockManagementDTO, WelraRix.DTO.Application.AppRoutes.Application_StockPurchaseProcess);
            
            arrParams[1] = stockManagementDTO.Warning;

            return true;
        }
    
        /// <summary>
        /// Set a tour transfer to processed
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool RtlProcessTransfers(ref object[] arrParams)
        {
			var stockManagementDTO = new WelraRix.DTO.Application.StockManagementDTO();

            CacheManager.PopulateAppDTO(stockManagementDTO);

            stockManagementDTO.TransferID = (int)Math.Round(Conversion.Val(arrParams[0]));

            CacheManager.DoAppRequest(stockManagementDTO, WelraRix.DTO.Application.AppRoutes.Application_StockTransferProcess);

            return true;
        }

        /// <summary>
        /// Check all the records have the correct controlling account
        /// </summary>
        /// <returns></returns>
        private bool CheckCustomerCodes()
        {
            // Sends a bare AppBaseDTO, so this route receives only the runtime fields that
            // PopulateAppDTO supplies.
            var dto = new WelraRix.DTO.System.AppBaseDTO();
            CacheManager.PopulateAppDTO(dto);
            CacheManager.DoAppRequest(dto, WelraRix.DTO.Application.AppRoutes.Application_DbCheckCustomer);
            return true;
        }

        /// <summary>
        /// Balance all the accounts
        /// </summary>
        /// <returns></returns>
        private bool BalanceAccounts()
        {
            var baseDTO = new WelraRix.DTO.System.AppBaseDTO();
            // Nothing is sent when the data controller reports BalanceAccounts as the last
            // executed function, so an immediate repeat of the macro does not send a second
            // request.
            if (!CacheManager.IsLastFunctionExecuted("BalanceAccounts"))
            {
                CacheManager.PopulateAppDTO(baseDTO);
                CacheManager.DoAppRequest(baseDTO, WelraRix.DTO.Application.AppRoutes.Application_BalanceAccounts);
            }
            return true;
        }

        /// <summary>
        /// Balance a booking
        /// </summary>
        /// <param name="arrParams">arrParams[0] is the booking ID we can also send a comma delimited array of booking IDs arrParams[1] is true if all bookings should be balanced</param>
        /// <returns></returns>
        private bool BalanceBooking(ref object[] arrParams)
        {
            var dto = new WelraRix.DTO.System.AppBaseDTO();

            // Element 1 is optional; when the array has a single element, isBalanceAll is false.
            var isBalanceAll = arrParams.Count() > 1 ? Conversions.ToBoolean(arrParams[1]) : false;

            // A balance-all request bypasses the last-function check that otherwise stops an
            // immediate repeat.
            if (isBalanceAll || !CacheManager.IsLastFunctionExecuted("BalanceBooking"))
            {
                CacheManager.PopulateAppDTO(dto);

                // A null element 0 sends nothing, but the method still returns true.
                if (!Information.IsNothing(arrParams[0]))
                {
                    // A list such as "12,15" is sent whole in Key, while a single value such as
                    // "12" goes through Val into ID as 12.
                    if (arrParams[0].ToString().Contains(","))
                    {
                        dto.Key = arrParams[0].ToString();
                    }
                    else
                    {
                        dto.ID = (int)Math.Round(Conversion.Val(arrParams[0]));
                    }

                    CacheManager.DoAppRequest(dto, WelraRix.DTO.Application.AppRoutes.Application_BalanceBooking);
                }
            }
            return true;
        }

        /// <summary>
        /// Roll the accounting period of this system
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool RollAccountPeriod(ref object[] arrParams)
        {
            var dto = new WelraRix.DTO.System.AppBaseDTO();
            // Pending local changes are pushed first, so the period roll sees current data.
            CacheManager.PushChangesToServer();
            CacheManager.PopulateAppDTO(dto);
            // Unlike most calls here, this request passes true and 300 as the extra DoAppRequest
            // arguments.
            dto = (WelraRix.DTO.System.AppBaseDTO)CacheManager.DoAppRequest(dto, WelraRix.DTO.Application.AppRoutes.Application_RollAccountPeriod, true, 300); 

            // The response's Error text is returned in element 0.
            arrParams[0] = dto.Error;

            return true;
        }

        /// <summary>
        /// For some reason these are separate from the eAccount balance
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool CheckInvoiceBookingBalance(ref object[] arrParams)
        {
            var balanceCheckDTO = new WelraRix.DTO.Application.InvoiceBalanceCheckDTO();

            // Sized Balance + 1, which is three slots.
            object[] balanceRow = new object[(int)eBalanceCheck.Balance + 1];

            // PopulateAppDTO runs after the invoice number is set; the number must convert to an
            // integer or this line throws.
            balanceCheckDTO.CheckInvoiceNumFrom = Conversions.ToInteger(arrParams[(int)eCheckParams.InvoiceNumToCheck]);
            CacheManager.PopulateAppDTO(balanceCheckDTO);
            balanceCheckDTO = (WelraRix.DTO.Application.InvoiceBalanceCheckDTO)CacheManager.DoAppRequest(balanceCheckDTO, WelraRix.DTO.Application.AppRoutes.Application_CheckInvoiceBookingBalance);

            // One slot per returned check, since Count - 1 + 1 equals Count. For example, three
            // checks give a three-slot array.
            var arrList = new object[balanceCheckDTO.BalanceChecks.Count - 1 + 1];
            int num = 0;


            // With no checks returned, element 1 becomes null rather than an empty array.
            if (balanceCheckDTO.BalanceChecks.Count > 0)
            {                
                foreach (var balanceCheck in balanceCheckDTO.BalanceChecks)
                {
                    // A fresh row is created for each check, so the entries in arrList never share
                    // one array.
                    balanceRow = new object[(int)eBalanceCheck.Balance + 1];
                    balanceRow[(int)eBalanceCheck.InvoiceNum] = balanceCheck.InvoiceNum;
                    balanceRow[(int)eBalanceCheck.AccountCode] = balanceCheck.AccountCode;
                    balanceRow[(int)eBalanceCheck.Balance] = balanceCheck.Balance;
                    arrList[num] = balanceRow;
                    num++;
                }

                arrParams[(int)eCheckParams.InvalidArray] = arrList;

            }
            else
            {
                arrParams[(int)eCheckParams.InvalidArray] = null;
            }

            return true;
        }
        
        /// <summary>
        /// Balance a customer, this needs to call into BalanceBooking as well
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool BalanceCustomer(ref object[] arrParams)
        {
            var dto = new WelraRix.DTO.System.AppBaseDTO();
            CacheManager.PopulateAppDTO(dto);
            // Element 0 is the customer ID, converted with Val and rounded.
            dto.ID = (int)Math.Round(Conversion.Val(arrParams[0]));
            CacheManager.DoAppRequest(dto, WelraRix.DTO.Application.AppRoutes.Application_BalanceCustomer);
            return true;
        }

        /// <summary>
        /// Rebalance the available spaces on each service available
        /// </summary>
        /// <param name="arrParams"></param>
        /// <param name="deleteEmpty">True if we only want to delete empty entries rather than resolve all available space counts</param>
        /// <returns></returns>
        private bool ReBalanceServiceResAvail(ref object[] arrParams, bool deleteEmpty)
        {
            var dtoIn = new WelraRix.DTO.Application.ServiceAvailBalanceCheckDTO();

            // Element 0 must convert to a date. It is sent as "dd MMM yyyy" text, with the month
            // abbreviation taken from the current culture.
            DateTime date = Conversions.ToDate(arrParams[0]);
            dtoIn.StartDate = date.ToString("dd MMM yyyy");
            // Element 1 is the day count and element 2 the service ID, both converted with Val and
            // rounded.
            dtoIn.NumDays = (int)Math.Round(Conversion.Val(arrParams[1]));
            dtoIn.ServiceID = (int)Math.Round(Conversion.Val(arrParams[2]));

            // The flag picks the route: delete empty rows only, or rebalance every count in the
            // range.
            if (deleteEmpty)
            {
                CacheManager.DoAppRequest(dtoIn, WelraRix.DTO.Application.AppRoutes.Application_DeleteEmptyServiceAvail);
            }
            else
            {
                CacheManager.DoAppRequest(dtoIn, WelraRix.DTO.Application.AppRoutes.Application_ReBalanceServiceResAvail);
            }
            return true;
        }
        
        /// <summary>
        /// Return a query with some nx specific fields
        /// </summary>
        /// <param name="pQueryString"></param>
        /// <param name="vAsDeltaRs"></param>
        /// <returns></returns>
        public NxData Query(string pQueryString, bool vAsDeltaRs)
        {
            Common com = new Common();

            // mDataSet is replaced before the null check, so a null result also discards the
            // previous data.
            mDataSet = CacheManager.Query(pQueryString);

            // The field list and table name are parsed from the query text by Common, not taken
            // from the result.
            string fields = com.GetFieldsFromQuery(pQueryString);
            string tableName = com.GetTableNameFromQuery(pQueryString);

            NxData returnObj = new NxData();

            if (mDataSet != null)
            {
                // Only the first table is used, and it is renamed to the table name parsed from
                // the query.
                var dataTable = mDataSet.Tables[0];

                dataTable.TableName = tableName;
                // SetDataTable takes the engine by ref, so a local variable holding this is passed
                // instead.
                NxEngine engine = this;
                returnObj.SetDataTable(ref engine, ref dataTable, vAsDeltaRs, fields);
            }

            // When the query returns no DataSet, the NxData is returned without a table.
            return returnObj;
        }

        /// <summary>
        /// Write something to the legacy log
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool WriteToLog(ref object[] arrParams)  
        {
            // An empty array writes nothing. Element 0 is converted with ToString, so a null
            // element throws.
            if (arrParams.Length > 0)
            {
                CacheManager.WriteToLog(arrParams[0].ToString());
            }
            return true;
        }

        /// <summary>
        /// Write some usage data back to eUsage
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
		private bool RecordUsage(ref object[] arrParams)
		{
            // Calls with fewer than three elements are ignored and still succeed. Element 2 is
            // converted to a decimal minute count, so "1.5" gives 1.5.
            if (arrParams.Length >= 3)
            {
                var usageType = arrParams[0].ToString();
                var description = arrParams[1].ToString();
                var numberOfMinutes = Conversions.ToDecimal(arrParams[2]);

                CacheManager.RecordUsage(usageType, description, numberOfMinutes);
            }
            return true;
		}

        /// <summary>
        /// Load a booking from the database (deprecated call see the booking planner)
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool GetNxCacheTicket(ref object[] arrParams)
        {
            var legacyTempCacheDTO = new WelraRix.DTO.Application.LegacyTempCacheDTO();

			// Element 0 is the booking number and must convert to an integer.
			legacyTempCacheDTO.BookNum = Conversions.ToInteger(arrParams[0]);
			legacyTempCacheDTO.DataSet = new System.Data.DataSet("nxcache-ticket");
			CacheManager.SetLegacyTempCache(legacyTempCacheDTO);
            
            return true;
        }
        
        /// <summary>
        /// Load invoices
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool GetNxCacheInvoice(ref object[] arrParams)
        {
			var legacyTempCacheDTO = new WelraRix.DTO.Application.LegacyTempCacheDTO();

			// Element 0 is the cut-off date and element 1 selects bookings by sale date.
			legacyTempCacheDTO.InvoiceUntilDate = Conversions.ToDate(arrParams[0]);
            legacyTempCacheDTO.BookingsBySaleDate = Conversions.ToBoolean(arrParams[1]);
            // AccountCode is set only when element 2 compares unequal to Nothing. Under VB
            // comparison rules an empty string equals Nothing, so "" is treated like null here.
            if (Operators.ConditionalCompareObjectNotEqual(arrParams[2], null, false))
            {
				legacyTempCacheDTO.AccountCode = arrParams[2].ToString();
			}
            
			legacyTempCacheDTO.DataSet = new System.Data.DataSet("nxcache-invoice");
			CacheManager.SetLegacyTempCache(legacyTempCacheDTO);

			return true;
        }

        /// <summary>
        /// Load a customer into nx
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool GetNxCacheCustomer(ref object[] arrParams)
        {
			var legacyTempCacheDTO = new WelraRix.DTO.Application.LegacyTempCacheDTO();

			// Element 0 is the customer ID.
			legacyTempCacheDTO.CustomerID = Conversions.ToInteger(arrParams[0]);
            legacyTempCacheDTO.DataSet = new System.Data.DataSet("nxcache-customer");
			CacheManager.SetLegacyTempCache(legacyTempCacheDTO);

			return true;
        }

        /// <summary>
        /// Load a receipt into nx
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool GetNxCachePos(ref object[] arrParams)
        {
			var legacyTempCacheDTO = new WelraRix.DTO.Application.LegacyTempCacheDTO();

			// Element 0 is the POS transaction number.
			legacyTempCacheDTO.PosTransNum = Conversions.ToInteger(arrParams[0]);
            legacyTempCacheDTO.DataSet = new System.Data.DataSet("nxcache-pos");
			CacheManager.SetLegacyTempCache(legacyTempCacheDTO);

			return true;
        }

        /// <summary>
        /// Load an aggregate booking into Nx
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool GetNxCacheAgentSettle(ref object[] arrParams)
        {
			var legacyTempCacheDTO = new WelraRix.DTO.Application.LegacyTempCacheDTO();

			// Element 0 is passed as text in Key.
			legacyTempCacheDTO.Key = arrParams[0].ToString();
            legacyTempCacheDTO.DataSet = new System.Data.DataSet("nxcache-agentsettle");
			CacheManager.SetLegacyTempCache(legacyTempCacheDTO);

			return true;
        }

        /// <summary>
        /// Load a tour into nx
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool GetNxCacheCustomerTour(ref object[] arrParams)
        {
			var legacyTempCacheDTO = new WelraRix.DTO.Application.LegacyTempCacheDTO();

			// Elements 0 to 2 are the customer ID, the customer code and a flag limiting the load
			// to header and booking data.
			legacyTempCacheDTO.CustomerID = Conversions.ToInteger(arrParams[0]);
            legacyTempCacheDTO.GkCustomerCode = arrParams[1].ToString();
            legacyTempCacheDTO.HeaderAndBookingOnly = Conversions.ToBoolean(arrParams[2]);
            legacyTempCacheDTO.DataSet = new System.Data.DataSet("nxcache-customertour");
			CacheManager.SetLegacyTempCache(legacyTempCacheDTO);

			return true;
        }
        
        /// <summary>
        /// Does a particular cache item exist
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool NxCacheExists(ref object[] arrParams)
        {
            string tableName = "";
            // Element 1 names the cache table, and the answer goes back in element 0.
            tableName = arrParams[1].ToString();
            arrParams[0] = CacheManager.CacheExists(tableName);
            return true;
        }

        /// <summary>
        /// Fetches a query even if there is a transaction in place
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool NxCacheAllowDirtyDataQuery(ref object[] arrParams)
        {
            CacheManager.AllowDirtyDataQuery();
            return true;
        }
        
        /// <summary>
        /// Load live availability into Nx
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool GetNxCacheAvailability(ref object[] arrParams)
        {
			var legacyTempCacheDTO = new WelraRix.DTO.Application.LegacyTempCacheDTO();

			// Element 0 is not read. Elements 1 to 7 supply the contact code, start date, day
			// count, start and end sector codes, product code and the internal-only flag.
			legacyTempCacheDTO.gkContactCode = Conversions.ToString(arrParams[1]);
            legacyTempCacheDTO.Date = Conversions.ToDate(arrParams[2]);
            legacyTempCacheDTO.Days = Conversions.ToInteger(arrParams[3]);
            legacyTempCacheDTO.gkSectorCodeStart = Conversions.ToString(arrParams[4]);                     
            legacyTempCacheDTO.gkSectorCodeEnd = Conversions.ToString(arrParams[5]);
            legacyTempCacheDTO.gkProdCode = Conversions.ToString(arrParams[6]);
            legacyTempCacheDTO.InternalOnly = Conversions.ToBoolean(arrParams[7]);
            legacyTempCacheDTO.DataSet = new System.Data.DataSet("nxcache-availability");
			CacheManager.SetLegacyTempCache(legacyTempCacheDTO);

			return true;
        }

        /// <summary>
        /// Load a resource dataset into Nx (not really used any more since its inside the booking planner)
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool GetNxCacheBooking(ref object[] arrParams)
        {
			var legacyTempCacheDTO = new WelraRix.DTO.Application.LegacyTempCacheDTO();

			legacyTempCacheDTO.BookNum = Conversions.ToInteger(arrParams[0]);
			legacyTempCacheDTO.DataSet = new System.Data.DataSet("nxcache-booking");
			CacheManager.SetLegacyTempCache(legacyTempCacheDTO);

			return true;
        }

        /// <summary>
        /// Load a dataset into Nx using a stored proc
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool GetNxCacheResourcePlanner(ref object[] arrParams)
        {
			var legacyTempCacheDTO = new WelraRix.DTO.Application.LegacyTempCacheDTO();

			legacyTempCacheDTO.StartDateTime = Conversions.ToDate(arrParams[0]);
            legacyTempCacheDTO.EndDateTime = Conversions.ToDate(arrParams[1]);
            legacyTempCacheDTO.NumResources = Conversions.ToInteger(arrParams[2]);
            // Any non-zero value turns the by-service display on, so a VB True of -1 gives true.
            legacyTempCacheDTO.ShowByService = Conversions.ToInteger(arrParams[3]) != 0;
            
            // A DBNull display group becomes null; any other value goes through
            // Conversions.ToString.
            if (Information.IsDBNull(arrParams[4]))
            {
				legacyTempCacheDTO.DisplayGroup = null;
			}
            else
            {
				legacyTempCacheDTO.DisplayGroup = Conversions.ToString(arrParams[4]);
            }
            
            legacyTempCacheDTO.DataSet = new System.Data.DataSet("nxcache-resourceplanner");
			CacheManager.SetLegacyTempCache(legacyTempCacheDTO);

			return true;
        }

        /// <summary>
        /// Reset the cache
        /// </summary>
        /// <returns></returns>
        private bool NxCacheReset()
        {
            CacheManager.CacheReset();
            return true;
        }

        /// <summary>
        /// Used by virtual handling for availability
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool SetAccommodationAvailability(ref object[] arrParams)
        {
            // Builds a single-day status from elements 0 to 2: the date, the account code and the
            // status text.
            var dayStatus = new WelraRix.DTO.Public.AccommodationAvailDTO.DayStatus();

            dayStatus.Date = Conversions.ToDate(arrParams[0]);
            dayStatus.AccountCode = arrParams[1].ToString();
            dayStatus.Status = arrParams[2].ToString();

            var operatorSettings = new WelraRix.DTO.Public.AccommodationAvailDTO();
            operatorSettings.Availability.Add(dayStatus);

            // Sent through DoDirectorRequest, unlike the application requests most handlers use.
            CacheManager.DoDirectorRequest(operatorSettings, WelraRix.DTO.Director.DirectorRoutes.DtoRouter_SetAccommodationAvailability);

            return true;
        }

        /// <summary>
        /// Return the availability detail of a departure as xml
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool GetLegacyAvailDetail(ref object[] arrParams)
        {
            var legacyAvailDetailDTO = new WelraRix.DTO.Application.LegacyAvailDetailDTO();

            // PopulateAppDTO receives the AppBaseDTO view of the detail DTO.
            CacheManager.PopulateAppDTO((WelraRix.DTO.System.AppBaseDTO)legacyAvailDetailDTO);

            // Element 0 is not read. Elements 1 to 3 give the departure code and the start and end
            // sector codes.
            legacyAvailDetailDTO.DepartureCode = arrParams[1].ToString();
            legacyAvailDetailDTO.gkSectorCodeStart = arrParams[2].ToString();
            legacyAvailDetailDTO.gkSectorCodeEnd = arrParams[3].ToString();

            legacyAvailDetailDTO = (WelraRix.DTO.Application.LegacyAvailDetailDTO)CacheManager.DoAppRequest(legacyAvailDetailDTO, WelraRix.DTO.Application.AppRoutes.Application_GetLegacyAvailDetail);

            var xml = new System.IO.StringWriter();
            // Written with its schema, so the reader can rebuild column names and types from the
            // XML text alone.
            legacyAvailDetailDTO.Dataset.Tables[0].WriteXml(xml, XmlWriteMode.WriteSchema);

            // The XML text is returned in element 4.
            arrParams[4] = xml.ToString();

            return true;
        }

        /// <summary>
        /// Returns a template booking for the passengers etc
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool GetTemplateBooking(ref object[] arrParams)
        {
			WelraRix.DTO.Public.ReservationDTO reservationDTO = new WelraRix.DTO.Public.ReservationDTO();

			// Elements 2 and 3 supply the departure key and account code; elements 0 and 1 are
			// outputs.
			reservationDTO.DepartureKey = arrParams[2].ToString();
            reservationDTO.AccountCode = arrParams[3].ToString();
			reservationDTO = (WelraRix.DTO.Public.ReservationDTO)CacheManager.DoAppRequest(reservationDTO, WelraRix.DTO.Application.AppRoutes.Application_GetTemplateBooking);
            
            var xml = new System.IO.StringWriter();
			// Items are flattened into a table whose columns are the public properties of the
			// first item; see ConvertToDataTable.
			var dt = ConvertToDataTable(reservationDTO.ReservationItems);
            dt.TableName = "ReservationItems";
            dt.WriteXml(xml, XmlWriteMode.WriteSchema);

            // Error text is always returned in element 1. Element 0 is set to 999 only when
            // HasErrors is true; otherwise it keeps the value passed in.
            arrParams[1] = reservationDTO.Error;
            if (reservationDTO.HasErrors) 
            {
                arrParams[0] = 999;
            }
            arrParams[4] = xml.ToString();

            return true;
        }

        /// <summary>
        /// Return a location of places for all services
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool GetSectorPlacesForServiceAvailIds(ref object[] arrParams)
        {
            var serviceSectorsDTO = new WelraRix.DTO.Application.ServiceSectorsDTO();
            // Element 2 must be an object array of IDs, and IDs of zero or less are skipped. For
            // example, {5, 0, 7} sends 5 and 7.
            var serviceAvailIDs = (object[])arrParams[2];
            
            for (int i= 0; i < serviceAvailIDs.Length; i++)
            {
                var serviceAvailID = Conversions.ToInteger(serviceAvailIDs[i]);
                if (serviceAvailID > 0)
                {
                    var serviceSector = new WelraRix.DTO.Application.ServiceSectorsDTO.ServiceSector();
                    serviceSector.ServiceAvailID = serviceAvailID;
                    serviceSectorsDTO.ServiceSectors.Add(serviceSector);
                }
            }

            serviceSectorsDTO = (WelraRix.DTO.Application.ServiceSectorsDTO)CacheManager.DoAppRequest(serviceSectorsDTO, WelraRix.DTO.Application.AppRoutes.Application_GetSectorPlaces);
            
            int sectorArrayIndex = 0;
            // Starts with one slot, so if no service has sectors, element 3 is a one-element array
            // holding null.
            var sectorArray = new object[sectorArrayIndex + 1];

            foreach (var serviceSector in serviceSectorsDTO.ServiceSectors)
            {
                // Services with no sectors are left out, so positions in the result do not line up
                // with the input IDs.
                if (serviceSector.Sectors.Count > 0)
                {
                    // Resizes to sectorArrayIndex + 1 slots. On the first hit this keeps the
                    // initial size of 1, and each later hit adds one slot.
                    Array.Resize<object>(ref sectorArray, sectorArrayIndex + 1);

                    var xml = new System.IO.StringWriter();
                    var dt = ConvertToDataTable(serviceSector.Sectors);
                    dt.TableName = "SectorPlaces";
                    dt.WriteXml(xml, XmlWriteMode.WriteSchema);

                    // Each slot holds one XML string with schema describing that service's sector
                    // places.
                    sectorArray[sectorArrayIndex] = xml.ToString();

                    sectorArrayIndex++;
                }

            }

            arrParams[3] = sectorArray;

            // Error text is always returned in element 1, and element 0 becomes 999 only when
            // HasErrors is true.
            arrParams[1] = serviceSectorsDTO.Error;
            if (serviceSectorsDTO.HasErrors)
            {
                arrParams[0] = 999;
            }

            return true;
        }

        /// <summary>
        /// Process a legacy style booking template as a new DTO and push it onto the cache then save it down to the db
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
		private bool SaveSimpleBooking(ref object[] arrParams)
		{
			// BookingDetails must be a one-dimensional object array laid out by SimpleBookingE,
			// and BookingOptionDetails a two-dimensional object array; other shapes throw
			// InvalidCastException.
			object[] itemParams = (object[])arrParams[(int)SimpleBookingParamsE.BookingDetails];
			object[,] priceOptions = (object[,])arrParams[(int)SimpleBookingParamsE.BookingOptionDetails];
        
			var reservationDTO = new WelraRix.DTO.Public.ReservationDTO();

			// Read first because the option loop below decides from it whether to take the price
			// row.
			reservationDTO.AllowPriceOverride = Conversions.ToBoolean(arrParams[(int)SimpleBookingParamsE.AllowPriceOverride]);

			reservationDTO.AccountCode = Conversions.ToString(itemParams[(int)SimpleBookingE.AccountCode]);
			reservationDTO.TreatAccountAsInternal = true;           // To run through the targeted message logic
			reservationDTO.AllowInternalAccount = true;             // to reduce warnings
			

			// Each date slot goes through Conversions.ToDate, so text that is not a date throws
			// here before anything is sent.
			reservationDTO.ProductDateTime =Conversions.ToDate(itemParams[(int)SimpleBookingE.ProdDateTime]);
			reservationDTO.ProductCode = Conversions.ToString(itemParams[(int)SimpleBookingE.ProdCode]);
			reservationDTO.DepartureKey = Conversions.ToString(itemParams[(int)SimpleBookingE.DepartureCode]);
			reservationDTO.BookingID = Conversions.ToInteger(itemParams[(int)SimpleBookingE.TourBookID]);
			reservationDTO.CustomerID = Conversions.ToInteger(itemParams[(int)SimpleBookingE.CustomerID]);
			reservationDTO.ShoppingBasketGUID = Conversions.ToString(itemParams[(int)SimpleBookingE.CustomerGUID]);
			reservationDTO.BookingName = Conversions.ToString(itemParams[(int)SimpleBookingE.TicketName]);
			reservationDTO.FirstName = reservationDTO.BookingName; // if only bookingName is set then the customers first and last names will be update from the main booking's details
			reservationDTO.LastName = reservationDTO.BookingName; // if only bookingName is set then the customers first and last names will be update from the main booking's details
			reservationDTO.VoucherRef = Conversions.ToString(itemParams[(int)SimpleBookingE.VoucherTxt]);
			reservationDTO.Note = Conversions.ToString(itemParams[(int)SimpleBookingE.TicketNote]);
			reservationDTO.PickupDateTime = Conversions.ToDate(itemParams[(int)SimpleBookingE.PickupDateTime]);
			reservationDTO.PickupLocation = Conversions.ToString(itemParams[(int)SimpleBookingE.PickupLocation]);
			reservationDTO.DropoffDateTime = Conversions.ToDate(itemParams[(int)SimpleBookingE.DropOffDateTime]);
			reservationDTO.DropoffLocation = Conversions.ToString(itemParams[(int)SimpleBookingE.DropOffLocation]);
			reservationDTO.UseBookStatusE = true; // Want to be able to pass in a booking status
			reservationDTO.BookStatusE = Conversions.ToInteger(itemParams[(int)SimpleBookingE.status]);
            
			// Options are stored by column, with row 0 the key, row 1 the units, row 2 the
			// multiple and row 3 the price. For example, a 4 x 2 array yields two reservation
			// items.
			for (int i = 0; i <= priceOptions.GetLength(1) - 1; i++)
			{
				var reservationItem = new WelraRix.DTO.Public.ReservationDTO.ReservationItem();

				reservationItem.Key = Conversions.ToString(priceOptions[0, i]);
				reservationItem.Units = Conversions.ToInteger(priceOptions[1, i]);
				reservationItem.Multiple = Conversions.ToInteger(priceOptions[2, i]);

                // Row 3 is read only when overrides are allowed, so the matrix may have just three
                // rows otherwise.
                if (reservationDTO.AllowPriceOverride)
                {
                    reservationItem.UnitsCostIncTax = Conversions.ToDecimal(priceOptions[3, i]);
                }

				reservationDTO.ReservationItems.Add(reservationItem);
			}

			// Runs after the fields above and before the optional UserCode below, so a non-empty
			// UserCode from the caller is the value sent.
			CacheManager.PopulateBaseDTO(reservationDTO);

            // We need this here for GetAgentRates to work with the tours agent id rather than the first logged in agent id
            if (!string.IsNullOrEmpty(Conversions.ToString(itemParams[(int)SimpleBookingE.UserCode])))
            {
                reservationDTO.UserCode = Conversions.ToString(itemParams[(int)SimpleBookingE.UserCode]);
            }

			reservationDTO = (WelraRix.DTO.Public.ReservationDTO)CacheManager.DoAppRequest(reservationDTO, WelraRix.DTO.Application.AppRoutes.Application_SaveBooking);

			// The warning and error text are always written back; ErrNum is set to 999 only when
			// HasErrors is true, otherwise it keeps the caller's value.
			arrParams[(int)SimpleBookingParamsE.WarningMessage] = reservationDTO.Warning;
            arrParams[(int)SimpleBookingParamsE.ErrDesc] = reservationDTO.Error;
            
            if (reservationDTO.HasErrors) 
            {
				arrParams[(int)SimpleBookingParamsE.ErrNum] = 999;
            }
			// BookingRef is the response's BookingID as text, so 1234 becomes "1234".
			arrParams[(int)SimpleBookingParamsE.BookingRef] = reservationDTO.BookingID.ToString();

			return true;
		}

        /// <summary>
        /// Insert the tour booking summary
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool InsertTourBookSummary(ref object[] arrParams)
        {
			var balanceBookingCostsDTO = new WelraRix.DTO.Application.BalanceBookingCostsDTO();

			CacheManager.PopulateAppDTO(balanceBookingCostsDTO);

            // Element 2 is the transaction date, and element 0 receives the error text.
            balanceBookingCostsDTO.TransDateTime = Conversions.ToDate(arrParams[2]);

			// Passes true and 120 as the extra DoAppRequest arguments, as BalanceBookingCosts
			// does.
			balanceBookingCostsDTO = (WelraRix.DTO.Application.BalanceBookingCostsDTO)CacheManager.DoAppRequest(balanceBookingCostsDTO, WelraRix.DTO.Application.AppRoutes.Application_InsertTourBookSummary, true, 120);

            arrParams[0] = balanceBookingCostsDTO.Error;

            return true;
        }

        /// <summary>
        /// Balance a booking's costs
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool BalanceBookingCosts(ref object[] arrParams)
        {
			var balanceBookingCostsDTO = new WelraRix.DTO.Application.BalanceBookingCostsDTO();
			// Element 1 must be an object array of booking IDs.
			var updatedBookings = (object[])arrParams[1];

			CacheManager.PopulateAppDTO(balanceBookingCostsDTO);

			// UBound gives the last index, so an empty array yields -1 and adds no IDs.
			for (int i = 0; i <= Information.UBound(updatedBookings, 1); i++)
			{
				balanceBookingCostsDTO.TourBookIDs.Add(Conversions.ToInteger(updatedBookings[i]));
			}
            
            // Element 2 is the transaction date; element 0 receives the error text.
            balanceBookingCostsDTO.TransDateTime = Conversions.ToDate(arrParams[2]);
            
			balanceBookingCostsDTO = (WelraRix.DTO.Application.BalanceBookingCostsDTO)CacheManager.DoAppRequest(balanceBookingCostsDTO, WelraRix.DTO.Application.AppRoutes.Application_BalanceBookingCosts, true, 120);

            arrParams[0] = balanceBookingCostsDTO.Error;
            
            return true;
        }

        /// <summary>
        /// Save an invoice down to the db.  Needs to be updated to handle the new invoice system
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
		private bool SaveLegacyInvoice(ref object[] arrParams)
		{
			var invoicingDTO = new WelraRix.DTO.Application.InvoicingDTO();
			var accountInvoice = new WelraRix.DTO.Application.InvoicingDTO.AccountInvoice();

			CacheManager.PopulateAppDTO(invoicingDTO);

			// Elements 1 to 7 fill the invoice header. Element 8 holds detail XML, and elements 9
			// to 14 hold optional ID lists.
			accountInvoice.AccountCode = Conversions.ToString(arrParams[1]);
            accountInvoice.InvoiceDate = Conversions.ToDate(arrParams[2]);
            accountInvoice.DueDate = Conversions.ToDate(arrParams[3]);
            accountInvoice.PeriodID = Conversions.ToInteger(arrParams[4]);
            accountInvoice.InvoiceTitle = Conversions.ToString(arrParams[5]);
            accountInvoice.InvoiceNote = Conversions.ToString(arrParams[6]);
            accountInvoice.InvoiceStatusE = Conversions.ToInteger(arrParams[7]);

			var accountInvoiceDetailType = typeof(WelraRix.DTO.Application.InvoicingDTO.AccountInvoice.AccountInvoiceDetail);
			string xmlInvoiceDetails = Conversions.ToString(arrParams[8]);
			var dataTableInvoiceDetails = new DataTable();
			// DataTable.ReadXml needs a schema in the XML to build its columns, so the text must
			// be written with an inline schema.
			dataTableInvoiceDetails.ReadXml(new System.IO.StringReader(xmlInvoiceDetails));

			foreach (DataRow row in dataTableInvoiceDetails.Rows)
			{
				var invoiceDetail = new WelraRix.DTO.Application.InvoicingDTO.AccountInvoice.AccountInvoiceDetail();

				foreach (DataColumn col in dataTableInvoiceDetails.Columns)
				{
					// Columns are mapped to properties by name, ignoring case; a column with no
					// matching property is dropped.
					PropertyInfo prop = accountInvoiceDetailType.GetProperty(col.ColumnName, BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public);
					if (prop != null)
					{                        
						var value = row[col];
						// DBNull becomes null so that SetValue never receives a DBNull value.
						if (Information.IsDBNull(value))
						{
							value = null;
						}
						prop.SetValue(invoiceDetail, value, null);                       
					}
				}

				accountInvoice.AccountInvoiceDetails.Add(invoiceDetail);
			}

			// Each list must be a string array or Nothing. A missing list leaves its field unset,
			// and a present one is joined, so {"12","15"} gives "12,15".
			string[] bookAccountIDs = (string[])arrParams[9];
			string[] posPayIDs = (string[])arrParams[10];
			string[] posCommIDs = (string[])arrParams[11];
			string[] custAccIDs = (string[])arrParams[12];
			string[] bookPersonIDs = (string[])arrParams[13];
            string[] tourBookIDs = (string[])arrParams[14];

			if (!Information.IsNothing(bookAccountIDs))
			{
				accountInvoice.BookAccountIDs = String.Join(",", bookAccountIDs);
			}

			if (!Information.IsNothing(posPayIDs)) 
			{
				accountInvoice.PosPayIDs = String.Join(",", posPayIDs);
			}

			if (!Information.IsNothing(posCommIDs))
			{
				accountInvoice.PosCommIDs = String.Join(",", posCommIDs);
			}

			if (!Information.IsNothing(custAccIDs))
			{
				accountInvoice.CustAccIDs = String.Join(",", custAccIDs);
			}		

			if (!Information.IsNothing(bookPersonIDs))
			{
				accountInvoice.BookPersonIDs = String.Join(",", bookPersonIDs);
			}

			if (!Information.IsNothing(tourBookIDs))
			{
				accountInvoice.TourBookIDs = String.Join(",", tourBookIDs);
			}

			invoicingDTO.AccountInvoices.Add(accountInvoice);

			invoicingDTO = (WelraRix.DTO.Application.InvoicingDTO)CacheManager.DoAppRequest(invoicingDTO, WelraRix.DTO.Application.AppRoutes.Application_SaveLegacyInvoices);

			arrParams[0] = invoicingDTO.Error;
			// The outputs in elements 15 to 18 come from the first invoice in the response, which
			// is the only one sent.
			arrParams[15] = invoicingDTO.AccountInvoices[0].InvoiceID;
			arrParams[16] = invoicingDTO.AccountInvoices[0].AccountName;
			arrParams[17] = invoicingDTO.AccountInvoices[0].gkContactCode;
			arrParams[18] = invoicingDTO.AccountInvoices[0].ContactName;

			return true;
		}

        /// <summary>
        /// Save a booking with some options and notes down to the db (deprecated)
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool SaveLegacyBooking(ref object[] arrParams)
        {
			var legacyBookingDTO = new WelraRix.DTO.Application.LegacyBookingDTO();

			CacheManager.PopulateAppDTO(legacyBookingDTO);

			Type legacyBookingTourHeaderType = typeof(WelraRix.DTO.Application.LegacyBookingDTO.TourHeaderCls);
			Type legacyBookingTourBookType = typeof(WelraRix.DTO.Application.LegacyBookingDTO.TourBookingCls);

			// Header and booking values arrive as 2 x N arrays, with row 0 holding the field name
			// and row 1 its value.
			var tourHeaderValues = (object[,])arrParams[1];
			var bookingValues = (object[,])arrParams[2];
			// Element 3 decides whether the detail, service, selected-service and note XML in
			// elements 4 to 7 is read at all.
			bool saveDetails = Conversions.ToBoolean(arrParams[3]);
			string tourBookDetailsXml = Conversions.ToString(arrParams[4]);
			string tourBookServicesXml = Conversions.ToString(arrParams[5]);
			string selectedServiceGkCodes = Conversions.ToString(arrParams[6]);
            string tourBookNotesXml = Conversions.ToString(arrParams[7]);

			legacyBookingDTO.PrivateNote = Conversions.ToString(arrParams[8]);
            legacyBookingDTO.CustomNote = Conversions.ToString(arrParams[9]);

            // Each named field is copied onto TourHeader by case-insensitive property match; names
            // with no matching property are skipped.
            for (int i = 0; i <= tourHeaderValues.GetUpperBound(1); i++)
            {
				string col = tourHeaderValues[0, i].ToString();
				PropertyInfo prop = legacyBookingTourHeaderType.GetProperty(col, BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public);
				if (prop != null)
                {
					object value = tourHeaderValues[1, i];
					if (Information.IsDBNull(value))
					{
						value = null;
					}
					prop.SetValue(legacyBookingDTO.TourHeader, value, null);
				}
            }

			// Same mapping for the booking row, with the decimal conversion below added.
			for (int i = 0; i <= bookingValues.GetUpperBound(1); i++)
			{
				string col = bookingValues[0, i].ToString();
				PropertyInfo prop = legacyBookingTourBookType.GetProperty(col, BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public);
				if (prop != null)
				{
					Object value = bookingValues[1, i];
					if (Information.IsDBNull(value))
					{
						value = null;
					}
					// Have to force decimals to be decimals in this case as .NET returns text
					if (prop.PropertyType.ToString() == "System.Decimal")
					{
						// Conversions.ToDecimal parses the text, so "12.50" becomes 12.50, and a
						// value that was DBNull, now null, becomes 0.
						value = Conversions.ToDecimal(value);
					}
					prop.SetValue(legacyBookingDTO.TourBooking, value, null);
				}
			}

			// Optional - book detail lines
			if (saveDetails)
            {
				// Each XML block below must carry its schema for DataTable.ReadXml to build
				// columns.
				Type legacyTourBookDetailType = typeof(WelraRix.DTO.Application.LegacyBookingDTO.TourBookDetail);

				var dataTableTourBookDetail = new DataTable();
				dataTableTourBookDetail.ReadXml(new System.IO.StringReader(tourBookDetailsXml));

				foreach (DataRow row in dataTableTourBookDetail.Rows)
				{
					var tourBookDetail = new WelraRix.DTO.Application.LegacyBookingDTO.TourBookDetail();

					foreach (DataColumn col in dataTableTourBookDetail.Columns)
					{
						PropertyInfo prop = legacyTourBookDetailType.GetProperty(col.ColumnName, BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public);
						if (prop != null)
						{
                            var value = row[col];
							if (Information.IsDBNull(value))
							{
								value = null;
							}
							prop.SetValue(tourBookDetail, value, null);
						}
					}

                    legacyBookingDTO.TourBookDetails.Add(tourBookDetail);
				}

				// Optional - book service lines
				Type legacyTourBookServiceType = typeof(WelraRix.DTO.Application.LegacyBookingDTO.TourBookService);

				var dataTableTourBookService = new DataTable();
				dataTableTourBookService.ReadXml(new System.IO.StringReader(tourBookServicesXml));
                
				foreach (DataRow row in dataTableTourBookService.Rows)
				{
					var tourBookService = new WelraRix.DTO.Application.LegacyBookingDTO.TourBookService();

					foreach (DataColumn col in dataTableTourBookService.Columns)
					{
						PropertyInfo prop = legacyTourBookServiceType.GetProperty(col.ColumnName, BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public);
						if (prop != null)
						{
							var value = row[col];
							if (Information.IsDBNull(value))
							{
								value = null;
							}
							prop.SetValue(tourBookService, value, null);
						}
					}
					// Every service starts unselected; the selected-code list below turns matching
					// ones back on.
					tourBookService.Selected = false;
					legacyBookingDTO.TourBookServices.Add(tourBookService);
				}

				// Selected book services
				var dataTableSelectedService = new DataTable();
				// Element 6 is XML listing gkServiceAvailCode values, read the same way as the
				// other tables.
				dataTableSelectedService.ReadXml(new System.IO.StringReader(selectedServiceGkCodes));

				foreach (DataRow row in dataTableSelectedService.Rows)
				{
					string gkServiceAvailCode = row["gkServiceAvailCode"].ToString();
                    // Matched by exact, case-sensitive code. Only the first matching service is
                    // marked, and codes with no match are ignored.
                    var tourBookService = legacyBookingDTO.TourBookServices.FirstOrDefault(p => Operators.CompareString(p.gkServiceAvailCode, gkServiceAvailCode, false) == 0);
                    if (tourBookService != null)
                    {
						tourBookService.Selected = true;
                    }							
				}
                
				// Optional - book notes lines
				Type legacyTourBookNoteType = typeof(WelraRix.DTO.Application.LegacyBookingDTO.TourBookNote);

				var dataTableTourBookNote = new DataTable();
				dataTableTourBookNote.ReadXml(new System.IO.StringReader(tourBookNotesXml));

				foreach (DataRow row in dataTableTourBookNote.Rows)
				{
					var tourBookNote = new WelraRix.DTO.Application.LegacyBookingDTO.TourBookNote();

					foreach (DataColumn col in dataTableTourBookNote.Columns)
					{
						PropertyInfo prop = legacyTourBookNoteType.GetProperty(col.ColumnName, BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public);
						if (prop != null)
						{
							var value = row[col];
							if (Information.IsDBNull(value))
							{
								value = null;
							}
							prop.SetValue(tourBookNote, value, null);
						}
					}

                    legacyBookingDTO.TourBookNotes.Add(tourBookNote);
				}
			}

			// When the booking names a last editing user, the request is sent as that user.
			if (!string.IsNullOrEmpty(legacyBookingDTO.TourBooking.UserCodeLastEdit))
			{
				legacyBookingDTO.UserCode = legacyBookingDTO.TourBooking.UserCodeLastEdit;
			}

			int cancelReasonId = 0;

			// Fill in the cancellation reason for cancelled bookings
			if (legacyBookingDTO.TourBooking.BookStatusE == 20 || legacyBookingDTO.TourBooking.BookStatusE == 40)
			{
				string cancellationNote = "";
				// Only the reason ID is used; the note text returned alongside it is not kept.
				LegacyFunctions.GetCancellationReason(legacyBookingDTO.TourBooking.TourBookID, ref cancellationNote, ref cancelReasonId);
				
				legacyBookingDTO.TourBooking.Pk_CancellationReason = cancelReasonId;
				
				if (legacyBookingDTO.TourBooking.Pk_CancellationReason == 0)
				{
					// A zero reason ID is stored as -1 instead of 0.
					legacyBookingDTO.TourBooking.Pk_CancellationReason = -1; // unspecified
				}
			}
			
			// Sent with false and 0 as the extra DoAppRequest arguments.
			legacyBookingDTO = (WelraRix.DTO.Application.LegacyBookingDTO)CacheManager.DoAppRequest(
				legacyBookingDTO, WelraRix.DTO.Application.AppRoutes.Application_SaveLegacyBooking, false, 0
			);

			// A null Error is returned as an empty string.
			arrParams[0] = legacyBookingDTO.Error ?? "";

			// The same field-name lists are walked again to copy the saved values back into row 1
			// of the caller's arrays, so the host sees any fields the save changed.
			legacyBookingTourHeaderType = typeof(WelraRix.DTO.Application.LegacyBookingDTO.TourHeaderCls);
            for (int i = 0; i <= tourHeaderValues.GetUpperBound(1); i++)
            {
				string col = tourHeaderValues[0, i].ToString();
				PropertyInfo prop = legacyBookingTourHeaderType.GetProperty(col, BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public);
				if (prop != null)
                {
                    // Writes element [1, i] of the array held in element 1, which is the same
                    // array read earlier as tourHeaderValues.
                    NewLateBinding.LateIndexSet(arrParams[1], new object[] { 1, i, prop.GetValue(legacyBookingDTO.TourHeader, null) }, null);
                }
            }

            for (int i = 0; i <= bookingValues.GetUpperBound(1); i++)
            {
                string col = bookingValues[0, i].ToString();
               
                PropertyInfo prop = legacyBookingTourBookType.GetProperty(col, BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public);
                if (prop != null) 
                {
                    // The same write-back for the booking row, into the array held in element 2.
                    NewLateBinding.LateIndexSet(arrParams[2], new object[] { 1, i, prop.GetValue(legacyBookingDTO.TourBooking, null) }, null);
                }                
            }
            
			return true;
        }
        
        /// <summary>
        /// Function for Nx
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool NxGetAgentBooking(ref object[] arrParams)
        {
			return false;
        }

        /// <summary>
        /// Function for Nx
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool NxNewTransaction(ref object[] arrParams)  
        {
            return true;
        }         

        /// <summary>
        /// Set the check-in code on a booking
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool SetBookingCheckinCode(ref object[] arrParams)
        {
            var appBaseDTO = new WelraRix.DTO.System.AppBaseDTO();
            CacheManager.PopulateAppDTO(appBaseDTO);
            appBaseDTO.ID = Conversions.ToInteger(arrParams[0]);
            appBaseDTO = (WelraRix.DTO.System.AppBaseDTO)CacheManager.DoAppRequest(appBaseDTO, WelraRix.DTO.Application.AppRoutes.Application_SetBookingCheckinCode);
            // The generated code comes back in Key and is returned in element 1.
            arrParams[1] = appBaseDTO.Key;
            return true;
        }

        /// <summary>
        /// Clear the check-in code on a booking
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool ClearBookingCheckinCode(ref object[] arrParams)
        {
            var appBaseDTO = new WelraRix.DTO.System.AppBaseDTO();
            CacheManager.PopulateAppDTO(appBaseDTO);
            // Element 0 is the booking ID; nothing from the response is returned to the caller.
            appBaseDTO.ID = Conversions.ToInteger(arrParams[0]);
            appBaseDTO = (WelraRix.DTO.System.AppBaseDTO)CacheManager.DoAppRequest(appBaseDTO, WelraRix.DTO.Application.AppRoutes.Application_ClearBookingCheckinCode);
            return true;
        }

        /// <summary>
        /// Create a minimal customer record with a tour code and title
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
		private bool NewCustomer(ref object[] arrParams)
		{
			var customerDTO = new WelraRix.DTO.Application.CustomerDTO();

			CacheManager.PopulateAppDTO(customerDTO);

			customerDTO.ID = Conversions.ToInteger(arrParams[0]);
			// Element 1 fills both the last and first name; element 2 is the tour code.
			customerDTO.LastName = Conversions.ToString(arrParams[1]);
            customerDTO.FirstName = Conversions.ToString(arrParams[1]);
			customerDTO.TourCode = Conversions.ToString(arrParams[2]);
			customerDTO = (WelraRix.DTO.Application.CustomerDTO)(WelraRix.DTO.System.AppBaseDTO)CacheManager.DoAppRequest(customerDTO, WelraRix.DTO.Application.AppRoutes.Application_NewCustomer);
			return true;
		}

        /// <summary>
        /// Save a customer from its xml data
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
		private bool SaveCustomer(ref object[] arrParams)
		{
			var customerDTO = new WelraRix.DTO.Application.CustomerDTO();
			string xmlData = Conversions.ToString(arrParams[1]);
			Type tCustomerDTO = typeof(WelraRix.DTO.Application.CustomerDTO);

            var dataTable = new DataTable();            // Create a datatable to hold the XML
            // The XML must carry its schema for ReadXml to build the columns.
            dataTable.ReadXml(new System.IO.StringReader(xmlData));

            // Every row writes into the same DTO, so with several rows the values of the last row
            // win.
            foreach (DataRow row in dataTable.Rows)
			{
				foreach (DataColumn col in dataTable.Columns)
				{
					var value = row[col];

					if (Information.IsDBNull(value))
					{
						value = null;
					}
					// Has a convenience property / renames a field?
                
	                switch (col.ColumnName)
					{
						// Columns whose names differ from the DTO property are mapped here and
						// skip the name match through continue; for example, Phone1 sets Phone and
						// PriceCode sets SecureText.
						case "CustomerID":
							customerDTO.ID = Conversions.ToInteger(value);
							continue;
						case "CountryOrigin": 
							customerDTO.MarketingRegion = Conversions.ToString(value);
							continue;
						case "CustVoucher":
							customerDTO.Reference = Conversions.ToString(value);
							continue;
						case "CustomerNote":
							customerDTO.Note = Conversions.ToString(value);
							continue;
						case "Phone1":
							customerDTO.Phone = Conversions.ToString(value);
							continue;
						case "PriceCode":
							customerDTO.SecureText = Conversions.ToString(value);
							continue;
					}
	                // Is there a straight match ?

	                PropertyInfo prop = tCustomerDTO.GetProperty(col.ColumnName, BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public);
					// Any other column is copied only when a property of the same name exists,
					// ignoring case.
					if (prop != null)
					{
						prop.SetValue(customerDTO, value, null);
					}
				}
			}
			
			// Populate runtime data
			CacheManager.PopulateAppDTO(customerDTO);

			// Every save goes out with OnlyCustomerIDRequired, CRUDaction 1 and Active set,
			// whatever the XML held for them.
			customerDTO.OnlyCustomerIDRequired = true;
            customerDTO.CRUDaction = 1;
			customerDTO.Active = true;
				
            // Status 20 switches the customer to inactive; any other status keeps it active.
            if (customerDTO.CustomerStatusE == 20)
			{
				customerDTO.Active = false;
			}	
				
			customerDTO = (WelraRix.DTO.Application.CustomerDTO)CacheManager.DoAppRequest(customerDTO, WelraRix.DTO.Application.AppRoutes.Application_UpdateCustomer);

			// Returns the error text, the customer ID and the customer code in elements 0, 2 and
			// 3.
			arrParams[0] = customerDTO.Error;
			arrParams[2] = customerDTO.ID;
			arrParams[3] = customerDTO.GkCustomerCode;
			
			return true;
		}

        /// <summary>
        /// Clone a customer record
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool CloneCustomer(ref object[] arrParams)
        {
			WelraRix.DTO.System.AppBaseDTO appBaseDTO = new WelraRix.DTO.System.AppBaseDTO();
            CacheManager.PopulateAppDTO(appBaseDTO);
            // Element 0 is the customer ID and element 1 goes in Key; nothing from the response is
            // returned.
            appBaseDTO.ID = Conversions.ToInteger(arrParams[0]);
            appBaseDTO.Key = Conversions.ToString(arrParams[1]);
			appBaseDTO = (WelraRix.DTO.System.AppBaseDTO)CacheManager.DoAppRequest(appBaseDTO, WelraRix.DTO.Application.AppRoutes.Application_CloneCustomer);
			return true;
        }
	

        /// <summary>
        /// Build the sector pricing matrix
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool BuildSectorPricingMatrix(ref object[] arrParams)
        {
            var appBaseDTO = new WelraRix.DTO.System.AppBaseDTO();
            CacheManager.PopulateAppDTO(appBaseDTO);
            // Element 0 is the ID sent; the response is not returned to the caller.
            appBaseDTO.ID = Conversions.ToInteger(arrParams[0]);
            appBaseDTO = (WelraRix.DTO.System.AppBaseDTO)CacheManager.DoAppRequest(appBaseDTO, WelraRix.DTO.Application.AppRoutes.Application_BuildSectorPricingMatrix);
                      
            return true;
        }

        /// <summary>
        /// Split a booking into two
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool SplitBooking(ref object[] arrParams)
        {
            var appBaseDTO = new WelraRix.DTO.System.AppBaseDTO();
            CacheManager.PopulateAppDTO(appBaseDTO);
            // Element 0 is the booking ID; the response is not returned to the caller.
            appBaseDTO.ID = Conversions.ToInteger(arrParams[0]);
            appBaseDTO = (WelraRix.DTO.System.AppBaseDTO)CacheManager.DoAppRequest(appBaseDTO, WelraRix.DTO.Application.AppRoutes.Application_SplitBooking);      
            
            return true;
        }
        
        /// <summary>
        /// Send the system invite tokens
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool SendSystemInviteTokens(ref object[] arrParams)
        {
            var appBaseDTO = new WelraRix.DTO.System.AppBaseDTO();
            CacheManager.PopulateAppDTO(appBaseDTO);
            // Element 0 is sent as text in Key.
            appBaseDTO.Key = Conversions.ToString(arrParams[0]);
            appBaseDTO = (WelraRix.DTO.System.AppBaseDTO)CacheManager.DoAppRequest(appBaseDTO, WelraRix.DTO.Application.AppRoutes.Application_SendSystemInviteTokens);
            return true;
        }

        /// <summary>
        /// Kick the hardware open cashdrawer
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool OpenCashDrawerWithKicker(ref object[] arrParams)
        {
            // Element 0 names the drawer, and any error message comes back in element 1.
            var name = Conversions.ToString(arrParams[0]);
            var errorMessage = "";
            LegacyFunctions.OpenCashDrawerWithKicker(name, out errorMessage);
            arrParams[1] = errorMessage;
            return true;
        }

        /// <summary>
        /// Return an ini setting as we dont store these in a file any more
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool IniGetValue(ref object[] arrParams)
        {
            var fileName = Conversions.ToString(arrParams[(int)IniFileDataE.FileName]);
            var group = Conversions.ToString(arrParams[(int)IniFileDataE.Group]);
            var key = Conversions.ToString(arrParams[(int)IniFileDataE.Key]);
            var defaultValue = Conversions.ToString(arrParams[(int)IniFileDataE.DefaultValue]);
            // A "~" default means empty. Because a "~" result is also turned into an empty string,
            // "~" can never come back as a value.
            if (defaultValue == "~") 
            {
                defaultValue = "";
            }
            var value = LegacyFunctions.GetLegacySetting(fileName, group, key, defaultValue);
            if (value == "~")  // Workaround for the old COM interface
            {
                value = "";
            }
            // The result goes into the Value slot, element 4.
            arrParams[(int)IniFileDataE.Value] = value;
            return true;
        }

        /// <summary>
        /// Set an ini in settings rather than in a file
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool IniSetValue(ref object[] arrParams)
        {
            var fileName = Conversions.ToString(arrParams[(int)IniFileDataE.FileName]);
            var group = Conversions.ToString(arrParams[(int)IniFileDataE.Group]);
            var key = Conversions.ToString(arrParams[(int)IniFileDataE.Key]);
            // The Value slot is input here, while IniGetValue writes its result to the same slot;
            // a "~" value is stored as given.
            var value = Conversions.ToString(arrParams[(int)IniFileDataE.Value]);
			LegacyFunctions.SaveLegacySetting(fileName, group, key, value);
			return true;
        }

        /// <summary>
        /// Return a unique name for this machine
        /// </summary>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        private bool GetUniqueMachineName(ref object[] arrParams)
        {
            // Element 0 receives the machine name.
            arrParams[0] = LegacyFunctions.GetUniqueMachineName();
            return true;
        }

		private string ServerCodeFromParamData(object arrMacroParams)
		{
			// Element 0 is split on commas and a position is picked by ConDetailsE, so
			// "a,b,c,d,e,f" gives "b" here. Text with fewer than two parts throws
			// IndexOutOfRangeException.
			string[] conDetails = NewLateBinding.LateIndexGet(arrMacroParams, new object[] { 0 }, null).ToString().Split(new char[] { ',' });
			return conDetails[(int)ConDetailsE.Servername];
		}

		private string OnlineAccCodeFromParamData(object arrMacroParams)
		{
			// Same split, position 4, which is "e" for the example above; the text needs at least
			// five parts.
			string[] conDetails = NewLateBinding.LateIndexGet(arrMacroParams, new object[] { 0 }, null).ToString().Split(new char[] { ',' });
			return conDetails[(int)ConDetailsE.OnlineLogin];
		}

		private string OnlinePasswordFromParamData(object arrMacroParams)
		{
			// Same split, position 5, which is "f" for the example above; the text needs at least
			// six parts.
			string[] conDetails = NewLateBinding.LateIndexGet(arrMacroParams, new object[] { 0 }, null).ToString().Split(new char[] { ',' });
			return conDetails[(int)ConDetailsE.Password];
		}
		
		/// <summary>
		/// Creates an empty builder and DataSet and an empty server name; the collaborators stay
		/// null until Initialise runs.
		/// </summary>
		public NxEngine() {
		
			mDeltaSql = new StringBuilder();
			mDataSet = new DataSet();
			
			mSvrName = "";
		}
		
		/// <summary>
		/// Can be called again; later calls use whichever collaborators were stored last.
		/// </summary>
		public void Initialise(WelraRix.Components.Interfaces.IDataController cm, WelraRix.Components.Interfaces.IDtoRouter dtoRouter, WelraRix.Components.Interfaces.ILegacyFunctions legacyFunct) 
		{
			CacheManager = cm;
			DirectorDtoRouter = dtoRouter;
			LegacyFunctions = legacyFunct;
		}
		
		public int NextTemporaryKey() 
		{
			return CacheManager.NextTemporaryKey;
		}

		/// <summary>
		/// Pushes local changes to the server and then returns false whatever the outcome.
		/// </summary>
		public bool WriteDb() 
		{
			CacheManager.PushChangesToServer();

			return false;
		} 
		
		public bool WriteDbNoSync() 
		{
			return false;
		}

		/// <summary>
		/// Hands the table to the data controller, which saves its changes.
		/// </summary>
		public void SaveData(DataTable pDataTable) 
		{
			CacheManager.SaveDataTableChanges(pDataTable);
		}

		/// <summary>
		/// Holds whatever the host sets, and starts null.
		/// </summary>
		public String ConnectionString 
		{
			get
			{
				return mConStr;
			}

			set
			{
				mConStr = value;
			}
		}


		/// <summary>
		/// Holds whatever the host sets, and starts as an empty string.
		/// </summary>
		public String SvrName 
		{
			get
			{
				return mSvrName;
			}

			set
			{
				mSvrName = value;
			}
		}

		/// <summary>
		/// Joins the assembly's directory, a backslash, its name, two spaces, "v:" and the version,
		/// giving text like "&lt;dir&gt;\&lt;name&gt;  v:Nx.0.0.1".
		/// </summary>
		public string AboutMe() 
		{
			return My.MyProject.Application.Info.DirectoryPath + "\\" + My.MyProject.Application.Info.AssemblyName + "  v:" + Version();
		}

		
		/// <summary>
		/// Gives the same result as Query and replaces mDataSet in the same way.
		/// </summary>
		public NxData NewDataObj(string vSQL, bool vAsDeltaRs)
		{
			return Query(vSQL, vAsDeltaRs);
		}

		public string Version()
		{
			return "Nx.0.0.1";
		}
		
		
		/// <summary>
		/// Element 2 selects "Load" or "Save" (case-sensitive) and element 1 is the ticket. Any
		/// other value throws, and the exception propagates out of RunMacro.
		/// </summary>
		private bool TicketBookingNx(object[] arrParams, ref int errorNum, ref string errorDesc)
		{
			bool retVal;

            var subKey = arrParams[2].ToString();
            var param = arrParams[1];
			switch(subKey) 
			{
				case "Load":
					retVal = GetTicketNx(ref param, arrParams, ref errorNum, ref errorDesc);
					break;

                case "Save":

					// SaveTicketNx needs ref object, so the array goes through an object variable
					// and is cast back afterwards.
					object arrParams1 = arrParams;
					retVal = SaveTicketNx(ref param, ref arrParams1, ref errorNum, ref errorDesc);
                    arrParams = (object[])arrParams1;
					break;

                default:
					throw new System.Exception("Function '" + subKey + "' not implemented.");
			}
			
			return retVal;
		}


		/// <summary>
		/// Loads a booking by the ID found in the ticket header and rewrites the ticket's header,
		/// booking and drop-off fields from it, or stores an error object in the ticket on failure.
		/// </summary>
		private bool GetTicketNx(ref object ticket, object[] arrParams, ref int errorNum, ref string errorDesc)
		{
			var booking = new WelraRix.DTO.Public.ReservationDTO();
			object headerData;
			object[,] bookingData = new object[0, 0];
			string bookingId;
			int dtoErrorNum = 0;
			string dtoErrorDesc = "";

			// Load Ticket
            // Get Booking ID from Ticket Header
            headerData = NewLateBinding.LateIndexGet(ticket, new object[] {
                ArrSerialE.DataObject, TicketE.TourHeader
            }, null);

			// The booking ID is slot 0 of the header's data row, which is TourHeaderID; int.Parse
			// throws on empty or non-numeric text.
			bookingId = Conversions.ToString(NewLateBinding.LateIndexGet(headerData, new object[] {
				ArrSerialE.DataObject, 
				0
			}, null));
			
			booking.BookingID = int.Parse(bookingId);

			// Populate Redirection Credentials
			booking.RedirectionServerCode = ServerCodeFromParamData(arrParams);
			booking.RedirectionAccount = OnlineAccCodeFromParamData(arrParams);
			booking.RedirectionPassword = OnlinePasswordFromParamData(arrParams);

			// Get Booking
			booking = DirectorDtoRouter.GetBooking(booking);

			// The booking is held as a BaseDTO because WasCallSuccessful takes that type by ref.
			WelraRix.DTO.Public.BaseDTO @base = booking;

			if (WasCallSuccessful(ref @base, ref dtoErrorNum, ref dtoErrorDesc)) 
			{
				{

                    // Convert Header Object
                    headerData = new object[2, 23];

                    // Row 0 receives every TourHeaderE name in order, 0 to 22, filling all 23
                    // columns. The new array replaces the old header, so data fields not set below
                    // are null.
                    TourHeaderE headerKey = TourHeaderE.TourHeaderID;
					do 
					{
						NewLateBinding.LateIndexSet(headerData,new object[] {
							ArrSerialE.DataName,
							headerKey,
							headerKey.ToString()
						}, null);

						headerKey = (TourHeaderE)((int)headerKey + 1);
					} while (headerKey <= TourHeaderE.TourSvrPostID);

					NewLateBinding.LateIndexSet(headerData,new object[] { 
						ArrSerialE.DataObject, 
						TourHeaderE.TourHeaderID, 
						booking.BookingID
					}, null);

					// Voucher also receives the booking ID; SaveTicketNx later parses the voucher
					// back as the ID.
					NewLateBinding.LateIndexSet(headerData,new object[] { 
						ArrSerialE.DataObject, 
						TourHeaderE.Voucher, 
						booking.BookingID
					}, null);

					NewLateBinding.LateIndexSet(headerData,new object[] { 
						ArrSerialE.DataObject, 
						TourHeaderE.StartDateTime, 
						booking.ProductDateTime
					}, null);

					NewLateBinding.LateIndexSet(headerData,new object[] { 
						ArrSerialE.DataObject, 
						TourHeaderE.CountryOrigin, 
						booking.WhereFrom
					}, null);

					NewLateBinding.LateIndexSet(headerData,new object[] { 
						ArrSerialE.DataObject, 
						TourHeaderE.ExtraInfo, 
						booking.MarketingAnswer
					}, null);

                    // The new header is stored back into the ticket so that the caller sees it.
                    NewLateBinding.LateIndexSet(ticket, new object[]
                    {
                        ArrSerialE.DataObject,
                        TicketE.TourHeader,
                        headerData
                    }, null);


					// Convert Booking Object
					bookingData = new object[2, 35];

                    // Same name fill for the booking row, covering 0 to 34 across the 35 columns.
                    TourBookingE bookingKey = TourBookingE.TourBookID;
					do 
					{
						bookingData[0, (int)bookingKey] = bookingKey.ToString();
                        bookingKey = (TourBookingE)((int)bookingKey + 1);
					} while (bookingKey <= TourBookingE.CommunicationStatusE);

					bookingData[1, (int)TourBookingE.PrimaryPickup] = booking.PickupLocation;
					bookingData[1, (int)TourBookingE.PrimaryPickupDateTime] = booking.PickupDateTime;
					bookingData[1, (int)TourBookingE.StartDateTime] = booking.ProductDateTime;
					bookingData[1, (int)TourBookingE.BookName] = booking.BookingName;
					// BookNum receives the voucher reference, mirroring SaveTicketNx, which reads
					// VoucherRef from BookNum.
					bookingData[1, (int)TourBookingE.BookNum] = booking.VoucherRef;
					bookingData[1, (int)TourBookingE.SaleTypeE] = booking.SaleType;
					// Only a cancelled booking sets the ticket status, to 100; otherwise that slot
					// stays null.
					if (booking.IsCancelled) bookingData[1, (int)TourBookingE.TicketStatusE] = (int)TicketStatusE.Cancelled;

					NewLateBinding.LateIndexSet(ticket,new object[] {
						ArrSerialE.DataObject, 
						TicketE.TourBooking, 
						bookingData
					}, null);

					NewLateBinding.LateIndexSet(ticket,new object[] { 
						ArrSerialE.DataObject, 
						TicketE.DropoffLocation, 
						booking.DropoffLocation
					}, null);

					NewLateBinding.LateIndexSet(ticket,new object[] { 
						ArrSerialE.DataObject, 
						TicketE.DropoffDateTime, 
						booking.DropoffDateTime
					}, null);

				}
			} 
			else 
			{
                // On failure the ticket keeps its old data and only its ErrorObj slot is replaced;
                // the method still returns true.
                NewLateBinding.LateIndexSet(ticket, new object[]
				{
					ArrSerialE.DataObject, 
					TicketE.ErrorObj, 
					BuildVb6cErrorObj(dtoErrorNum, dtoErrorDesc)
				}, null);
			}


			return true;
		}	


		/// <summary>
		/// Builds a ReservationDTO from the ticket's header, booking, notes and options, saves it
		/// through the director router, and on success writes the saved ID and pickup details back
		/// into the ticket.
		/// </summary>
		private bool SaveTicketNx(ref object ticket, ref object arrParams, ref int errorNum, ref string errorDesc)
		{
			var booking = new WelraRix.DTO.Public.ReservationDTO();
			WelraRix.DTO.Public.ReservationDTO.ReservationItem reservationItem;
			object bookingHeader;
			object tourBooking;
			object account;
			object ticketOptions;
			object gkSectorCodeStart;
			object notes;
            string gkSectorCodeEnd;
            DateTime startDT;
            string voucher;
            int i;
			int dtoErrorNum = 0;
			string dtoErrorDesc = "";

			// Save Ticket
            #region "Get Data"

            // Get Data
            bookingHeader = NewLateBinding.LateIndexGet(ticket, new object[] {
                ArrSerialE.DataObject, TicketE.TourHeader
            }, null);

            tourBooking = NewLateBinding.LateIndexGet(ticket, new object[]
			{
				ArrSerialE.DataObject, 
				TicketE.TourBooking
			}, null);

            account = NewLateBinding.LateIndexGet(ticket, new object[]
			{
				ArrSerialE.DataObject, 
				TicketE.Account
			}, null);

            ticketOptions = NewLateBinding.LateIndexGet(ticket, new object[]
			{
				ArrSerialE.DataObject, 
				TicketE.ColTicketOptions
			}, null);

            notes = NewLateBinding.LateIndexGet(ticket, new object[]
			{
				ArrSerialE.DataObject, 
				TicketE.Notes
			}, null);
                        #endregion
            

			// Convert To Booking 
            #region "Convert To Booking"

            // Departure Key 
            gkSectorCodeStart = ConvertDBNullToNull(NewLateBinding.LateIndexGet(ticket, new object[]
			{
				ArrSerialE.DataObject, 
				TicketE.GkSectorCodeStart
			}, null));

            gkSectorCodeEnd = Conversions.ToString(ConvertDBNullToNull(NewLateBinding.LateIndexGet(ticket, new object[]
			{
				ArrSerialE.DataObject, 
				TicketE.GkSectorCodeEnd
			}, null)));

            var onlineCode = Conversions.ToString(ConvertDBNullToNull(NewLateBinding.LateIndexGet(ticket, new object[] 
			{
				ArrSerialE.DataObject, 
				TicketE.OnlineCode
			}, null)));

            startDT = Conversions.ToDate(NewLateBinding.LateIndexGet(tourBooking, new object[]
            {
                ArrSerialE.DataObject,
                TourBookingE.StartDateTime
            }, null));

            // The departure key combines the online code, the booking's start time and the sector
            // pair; see BuildKeyProdTimeSector for the format.
            booking.DepartureKey = Conversions.ToString(BuildKeyProdTimeSector(onlineCode, startDT, Conversions.ToString(gkSectorCodeStart), gkSectorCodeEnd));

            booking.SaleType = Conversions.ToInteger(NewLateBinding.LateIndexGet(tourBooking, new object[]
			{
				ArrSerialE.DataObject, 
				TourBookingE.SaleTypeE
			}, null));

            // Any status other than 100 counts as not cancelled, including a null slot, which
            // converts to 0.
            booking.IsCancelled = Conversions.ToInteger(NewLateBinding.LateIndexGet(tourBooking, new object[]
			{
				ArrSerialE.DataObject, 
				TourBookingE.TicketStatusE
			}, null)) == (int) TicketStatusE.Cancelled;

            // Booking ID
            voucher = Conversions.ToString(NewLateBinding.LateIndexGet(bookingHeader, new object[]
			{
				ArrSerialE.DataObject, 
				TourHeaderE.Voucher
			}, null));
			

			
			// An empty voucher means no booking ID yet and is sent as 0; any other text must be
			// numeric for int.Parse.
			if (Operators.CompareString(voucher, "", false) == 0)
			{
				booking.BookingID = 0;
			}
			else
			{
				booking.BookingID = int.Parse(voucher);
			}

            booking.BookingName = Conversions.ToString(NewLateBinding.LateIndexGet(tourBooking, new object[]
			{
				ArrSerialE.DataObject, 
				TourBookingE.BookName
			}, null));

            booking.PickupLocation = Conversions.ToString(ConvertDBNullToNull(NewLateBinding.LateIndexGet(tourBooking, new object[]
			{
				ArrSerialE.DataObject, 
				TourBookingE.PrimaryPickup
			}, null)));

            booking.PickupDateTime = Conversions.ToDate(NewLateBinding.LateIndexGet(tourBooking, new object[]
			{
				ArrSerialE.DataObject, 
				TourBookingE.PrimaryPickupDateTime
			}, null));

            booking.DropoffLocation = Conversions.ToString(ConvertDBNullToNull(NewLateBinding.LateIndexGet(ticket, new object[] 
			{
				ArrSerialE.DataObject, 
				TicketE.DropoffLocation
			}, null)));

            booking.DropoffDateTime = Conversions.ToDate(NewLateBinding.LateIndexGet(ticket, new object[]
			{
				ArrSerialE.DataObject, 
				TicketE.DropoffDateTime
			}, null));

            // Notes are a host collection whose items sit in row 1. The first note of type
            // VoucherNote (10) supplies booking.Note, and the search stops there.
            if (!Information.IsNothing(notes))
            {
                // UBound of dimension 2 is the last column index, so three notes give 2.
                int upper = Information.UBound((Array)notes, 2);
                i = 0;
                while (i <= upper)
                {
                    if (int.Parse(Conversions.ToString(NewLateBinding.LateIndexGet(NewLateBinding.LateIndexGet(notes, new object[]
                    {
                        ArrSerialE.DataObject, 
                        i
                    }, null), new object[] 
                    {
                        ArrSerialE.DataObject, 
                        TourBookNoteE.NoteTypeE
                    }, null))) == int.Parse(Conversions.ToString((int)NoteTypeE.VoucherNote)))
                    {
                        booking.Note = Conversions.ToString(NewLateBinding.LateIndexGet(NewLateBinding.LateIndexGet(notes, new object[]
                        {
                            ArrSerialE.DataObject, 
                            i
                        }, null), new object[]
                        {
                            ArrSerialE.DataObject, 
                            TourBookNoteE.BookNote
                        }, null));

                        break;
                    }
                    else
                    {
                        i = checked(i + 1);
                    }
                }
            }
            booking.VoucherRef = Conversions.ToString(ConvertDBNullToNull(NewLateBinding.LateIndexGet(tourBooking, new object[]
			{
				ArrSerialE.DataObject, 
				TourBookingE.BookNum
			}, null)));
				
			// The account code comes from position 4 of the connection text in the macro
			// parameters, not from the ticket's Account slot.
			booking.AccountCode = Conversions.ToString(ConvertDBNullToNull(OnlineAccCodeFromParamData(arrParams)));

            booking.Email = Conversions.ToString(ConvertDBNullToNull(NewLateBinding.LateIndexGet(ticket, new object[]
			{
				ArrSerialE.DataObject, 
				TicketE.Email
			}, null)));

            booking.Phone = Conversions.ToString(ConvertDBNullToNull(NewLateBinding.LateIndexGet(ticket, new object[]
			{
				ArrSerialE.DataObject, 
				TicketE.PhoneNum
			}, null)));

            booking.WhereFrom = Conversions.ToString(ConvertDBNullToNull(NewLateBinding.LateIndexGet(bookingHeader, new object[]
			{
				ArrSerialE.DataObject, 
				TourHeaderE.CountryOrigin
			}, null)));

            booking.MarketingAnswer = Conversions.ToString(ConvertDBNullToNull(NewLateBinding.LateIndexGet(bookingHeader, new object[]
			{
				ArrSerialE.DataObject, 
				TourHeaderE.ExtraInfo
			}, null)));

            // ticketOptions must be a two-dimensional array. The row-1 item in each column holds a
            // booking detail whose option code, units, name and inc-tax unit price make one
            // reservation item.
            var upper2 = Information.UBound((Array)ticketOptions, 2);
            for (i = 0; i <= upper2; i = checked(i + 1))
            {
                var value = NewLateBinding.LateIndexGet(NewLateBinding.LateIndexGet(ticketOptions, new object[]
                {
                    ArrSerialE.DataObject, 
                    i
                }, null), new object[]
                {
                    ArrSerialE.DataObject, 
                    TicketOptionE.TourBookDetail
                }, null);

                reservationItem = new WelraRix.DTO.Public.ReservationDTO.ReservationItem();

                // Key is left empty, and the option code goes into Name.
                reservationItem.Key = "";
                reservationItem.Name = Conversions.ToString(NewLateBinding.LateIndexGet(value, new object[]
                {
                    ArrSerialE.DataObject, 
                    TourBookDetailE.OptionCode
                }, null));
                reservationItem.Units = Conversions.ToInteger(NewLateBinding.LateIndexGet(value, new object[]
                {
                    ArrSerialE.DataObject, 
                    TourBookDetailE.Units
                }, null));
                reservationItem.Description = Conversions.ToString(NewLateBinding.LateIndexGet(value, new object[]
                {
                    ArrSerialE.DataObject, 
                    TourBookDetailE.OptionName
                }, null));
                reservationItem.UnitsCostIncTax = Conversions.ToDecimal(NewLateBinding.LateIndexGet(value, new object[]
                {
                    ArrSerialE.DataObject, 
                    TourBookDetailE.UnitPriceInc
                }, null)); 

                booking.ReservationItems.Add(reservationItem);

            }


            // The same redirection credentials used on load are parsed again from element 0.
            booking.RedirectionServerCode = ServerCodeFromParamData(arrParams);
            booking.RedirectionAccount = OnlineAccCodeFromParamData(arrParams);
            booking.RedirectionPassword = OnlinePasswordFromParamData(arrParams);

            #endregion

			booking = DirectorDtoRouter.SaveBooking(booking);

            WelraRix.DTO.Public.BaseDTO @base = booking;
			if (WasCallSuccessful(ref @base, ref dtoErrorNum, ref dtoErrorDesc)) 
			{
                // Update Voucher
                NewLateBinding.LateIndexSetComplex(NewLateBinding.LateIndexGet(ticket, new object[]
                {
                    ArrSerialE.DataObject, 
                    TicketE.TourHeader
                }, null), new object[]
				{
					ArrSerialE.DataObject,
					TourHeaderE.Voucher,
					booking.BookingID
				}, null, false, true);

				// Pickup time and place are written back because the save may return values
				// different from those sent.
				NewLateBinding.LateIndexSet(tourBooking, new object[]
				{
					ArrSerialE.DataObject,
					TourBookingE.PrimaryPickupDateTime,
					booking.PickupDateTime
				}, null);

				NewLateBinding.LateIndexSet(tourBooking, new object[]
				{
					ArrSerialE.DataObject,
					TourBookingE.PrimaryPickup,
					booking.PickupLocation
				}, null);
			} 
			else 
			{
                // On failure only the ticket's ErrorObj slot changes; the method still returns
                // true.
                NewLateBinding.LateIndexSet(ticket, new object[]
				{
					ArrSerialE.DataObject, 
					TicketE.ErrorObj, 
					BuildVb6cErrorObj(dtoErrorNum, dtoErrorDesc)
				}, null);
			}
			
			return true;
		}
		

		/// <summary>
		/// Turns DBNull into null and passes every other value through, so the conversions that
		/// follow receive null rather than DBNull.
		/// </summary>
		private object ConvertDBNullToNull(object value)
		{
			object retVal;

			if (Information.IsDBNull(value))
			{
				retVal = null;
			}
            else
            {
				retVal = value;
            }

			return retVal;
		}



		/// <summary>
		/// Handles only "LoadTicketDetails" in element 2. It fetches a template booking for the
		/// departure described by the passenger template in element 1, and on success replaces
		/// element 1 with a new avail-ticket object.
		/// </summary>
		private bool AvailTicketNx(ref object arrParams, ref int errorNum, ref string errorDesc)
		{
            string setQuery;
			var booking = new WelraRix.DTO.Public.ReservationDTO();
            string gkSectorCodeEnd;
            string gkSectorCodeStart;
            string onlineCode;
            DateTime startDT;
            object passengerTemplateObj;
            string strOtherErrorDesc = "";
            int otherErrorNum = 0;

			setQuery = NewLateBinding.LateIndexGet(arrParams, new object[] {2}, null).ToString();

			if (Operators.CompareString(setQuery, "LoadTicketDetails", false) == 0)
			{
                passengerTemplateObj = NewLateBinding.LateIndexGet(arrParams, new object[] { 1 }, null);

                gkSectorCodeStart = Conversions.ToString(NewLateBinding.LateIndexGet(passengerTemplateObj, new object[]
                {
                    ArrSerialE.DataObject, 
                    AvailTicketE.GkSectorCodeStart
                }, null));
                gkSectorCodeEnd = Conversions.ToString(NewLateBinding.LateIndexGet(passengerTemplateObj, new object[]
                {
                    ArrSerialE.DataObject,
                    AvailTicketE.GkSectorCodeEnd
                }, null));

                onlineCode = Conversions.ToString(NewLateBinding.LateIndexGet(passengerTemplateObj, new object[]
				{
					ArrSerialE.DataObject, 
					AvailTicketE.OnlineCode
				}, null));
                startDT = Conversions.ToDate(NewLateBinding.LateIndexGet(passengerTemplateObj, new object[]
                {
                    ArrSerialE.DataObject, 
                    AvailTicketE.StartDateTime
                }, null));

                // Builds the same departure-key format that SaveTicketNx uses.
                booking.DepartureKey = Conversions.ToString(BuildKeyProdTimeSector(onlineCode, startDT, gkSectorCodeStart, gkSectorCodeEnd));
				
				// Populate Redirection Credentials
				booking.RedirectionServerCode = ServerCodeFromParamData(arrParams);
				booking.RedirectionAccount = OnlineAccCodeFromParamData(arrParams);
				booking.RedirectionPassword = OnlinePasswordFromParamData(arrParams);

				booking = DirectorDtoRouter.GetTemplateBooking(booking);

				WelraRix.DTO.Public.BaseDTO @base = booking;

				if (WasCallSuccessful(ref @base, ref otherErrorNum, ref strOtherErrorDesc)) 
				{
					string urlServerCode = ServerCodeFromParamData(arrParams);
					var passengerTicket = "";
					// productCode and gkProdCode receive the same server-qualified code, so "P1"
					// with server "S2" gives "P1@S2" for both.
					string productCode = BuildGKCode(urlServerCode, booking.ProductCode);
					string gkProdCode = BuildGKCode(urlServerCode, booking.ProductCode);
					var productDateTime = booking.ProductDateTime;
					// Places and description are both fixed at "0" for the template.
					string availPlaces = Conversions.ToString(0);
					string availDesc = 0.ToString();
					string note = booking.Note;
					bool confirmed = booking.ServiceConfirmed;
					string productName = booking.ProductName;
					var pickupDateTime = booking.PickupDateTime;

					// BuildVb6c collection methods 
					object colPSO = BuildVb6dPriceSeasonOptionList(ref booking);
					object colPickups = BuildPickupDropOffList(true, ref booking);
					object colDropoffs = BuildPickupDropOffList(false, ref booking);
					// Countries and ExtraInfo pass through local lists by ref and are then
					// assigned back to the booking.
					List<string> countries = booking.Countries;
					object colCountries = BuildVb6dTourInfoDefList(ref countries);
					booking.Countries = countries;
					List<string> extraInfo = booking.ExtraInfo;
					object colExtraInfo = BuildVb6dTourInfoDefList(ref extraInfo);
					booking.ExtraInfo = extraInfo;
					// ---
					passengerTemplateObj = BuildVb6cAvailTicket(passengerTicket, productCode, gkProdCode, productDateTime, gkSectorCodeStart, gkSectorCodeEnd, availPlaces,
																availDesc, note, confirmed, productName, pickupDateTime, colPSO, colPickups, colDropoffs,
																colCountries, colExtraInfo);

					// Element 1 is replaced with the new object, so on success the caller's
					// original template is no longer referenced there.
					NewLateBinding.LateIndexSet(arrParams, new object[]
					{
						1,
						passengerTemplateObj
					}, null);
				} 
				else 
				{
					// On failure the error goes into the original template, which stays in element
					// 1.
					NewLateBinding.LateIndexSet(passengerTemplateObj, new object[]
					{
						ArrSerialE.DataObject, 
						AvailTicketE.ErrorObj, 
						BuildVb6cErrorObj(otherErrorNum, strOtherErrorDesc)
					}, null);
				}
			} 
			else 
			{
				// Any other request name throws, and the exception propagates out of RunMacro.
				throw new System.Exception("Function '" + setQuery + "' not implemented.");
			}
			
			return true;
		}


		private bool AvailabilityNx(ref object[] arrParams, ref int errorNum, ref string errorDesc)
		{
			object dataObj;
			// The credentials are parsed once from element 0 and reused by both sub-queries.
			string urlserverCode = ServerCodeFromParamData(arrParams);
			string urlOnlineAccCode = OnlineAccCodeFromParamData(arrParams);
			string urlPassword = OnlinePasswordFromParamData(arrParams);
			// Element 2 selects the sub-query, and element 1 is the host availability object that
			// is read and written.
			string setQuery = arrParams[2].ToString();
			
			int dtoErrorNum = 0;
			string dtoErrorDesc = "";

			switch(setQuery) 
			{
                case "GetSectorList":
                    var operatorInfo = new WelraRix.DTO.Public.OperatorInfoDTO();

					// Populate Redirection Credentials
					operatorInfo.RedirectionServerCode = urlserverCode;
					operatorInfo.RedirectionAccount = urlOnlineAccCode;
					operatorInfo.RedirectionPassword = urlPassword;

					operatorInfo = DirectorDtoRouter.GetOperatorInfo(operatorInfo);

					WelraRix.DTO.Public.BaseDTO basedGetOperatorInfo = operatorInfo;

					bool dtoSuccessGetOperatorInfo = WasCallSuccessful(ref basedGetOperatorInfo, ref dtoErrorNum, ref dtoErrorDesc);

					// Cast back from the BaseDTO variable. WasCallSuccessful never reassigns it,
					// so this is the same object.
					operatorInfo = (WelraRix.DTO.Public.OperatorInfoDTO)basedGetOperatorInfo;
					
					dataObj = arrParams[1];

					if (dtoSuccessGetOperatorInfo) 
					{
                        // Convert Services To Legacy Sectors
                        NewLateBinding.LateIndexSet(dataObj, new object[]
						{
							ArrSerialE.DataObject,
							LegacyAvailE.ColSectorList, 
							BuildVB6dServiceSectorList(
								urlserverCode,
								ref operatorInfo
								)
						}, null);
					} 
					else 
					{
						NewLateBinding.LateIndexSet(dataObj, new object[]
						{
							ArrSerialE.DataObject,
							LegacyAvailE.ErrorObj,
							BuildVb6cErrorObj(dtoErrorNum, dtoErrorDesc)
						}, null);
					}
					
					break;

				case "GetAvailTickets":
                    var avail = new WelraRix.DTO.Public.AvailabilityDTO();

                    System.DateTime searchDT; 

					dataObj = arrParams[1];
				
					avail.WorkingDate = Conversions.ToDate(NewLateBinding.LateIndexGet(dataObj, new object[]
					{
						ArrSerialE.DataObject, 
						LegacyAvailE.StartDateTime
					}, null));
					
					searchDT = Conversions.ToDate(NewLateBinding.LateIndexGet(dataObj, new object[] 
					{
						ArrSerialE.DataObject, 
						LegacyAvailE.EndDateTime
					}, null));
					// Whole days between start and end, truncated. For example, a start at 00:00
					// and an end 3.5 days later give 3.
					avail.SearchDays = searchDT.Subtract(avail.WorkingDate).Days;
					
					avail.SectorCodeStart = Conversions.ToString(NewLateBinding.LateIndexGet(dataObj, new object[]
					{
						ArrSerialE.DataObject, 
						LegacyAvailE.SectorCodeStart
					}, null));
					avail.SectorCodeEnd = Conversions.ToString(NewLateBinding.LateIndexGet(dataObj, new object[]
					{
						ArrSerialE.DataObject, 
						LegacyAvailE.SectorCodeEnd
					}, null));

					avail.ProductCode = Conversions.ToString(NewLateBinding.LateIndexGet(dataObj, new object[]
					{
						ArrSerialE.DataObject, 
						LegacyAvailE.OnlineCode
					}, null));
				
					// AccountCode and RedirectionAccount both come from position 4 of the
					// connection text.
					avail.AccountCode = OnlineAccCodeFromParamData(arrParams);

					// Populate Redirection Credentials
					avail.RedirectionServerCode = urlserverCode;
					avail.RedirectionAccount = urlOnlineAccCode;
					avail.RedirectionPassword = urlPassword;

					avail = DirectorDtoRouter.GetAvailability(avail);

					WelraRix.DTO.Public.BaseDTO basedGetAvailability = avail;

					bool dtoSuccessGetAvailability = WasCallSuccessful(ref basedGetAvailability, ref dtoErrorNum, ref dtoErrorDesc);

					avail = (WelraRix.DTO.Public.AvailabilityDTO)basedGetAvailability;	
					
					if (dtoSuccessGetAvailability) 
					{ 
						// Convert Avail To Legacy Avail
						NewLateBinding.LateIndexSet(dataObj, new object[]
						{
							ArrSerialE.DataObject, 
							LegacyAvailE.ColAvailTickets, 
							BuildVb6cAvailTicketList(urlserverCode, ref avail)
						}, null);

						// StatusNote is written only on success.
						NewLateBinding.LateIndexSet(dataObj, new object[]
						{
							ArrSerialE.DataObject, 
							LegacyAvailE.StatusNote, 
							avail.StatusNote
						}, null);
					} 
					else 
					{
						NewLateBinding.LateIndexSet(dataObj, new object[]
						{
							ArrSerialE.DataObject, 
							LegacyAvailE.ErrorObj, 
							BuildVb6cErrorObj(dtoErrorNum, dtoErrorDesc)
						}, null);
					}
					
					break;

				default:
					// Any other request name throws, and the exception propagates out of RunMacro.
					throw new System.Exception("Function '" + setQuery + "' not implemented.");
			}

			return true;
		}


		#region "NX <-> Legacy Translation Functions"

		/// <summary>
		/// An empty Error gives an error object with number 0 and empty text; otherwise it uses
		/// vbObjectError with the DTO's Error text.
		/// </summary>
		private object BuildErrorFromDTO(ref WelraRix.DTO.Public.BaseDTO @base)
		{
			object vb6cError;

			if (string.IsNullOrEmpty(@base.Error)) 
			{
				vb6cError = BuildVb6cErrorObj(0, "");
			} 
			else 
			{
				vb6cError = BuildVb6cErrorObj(Microsoft.VisualBasic.Constants.vbObjectError, @base.Error);
			}

			return vb6cError;
		}

		/// <summary>
		/// Succeeds only when both the DTO's Error and the lower-level Base.Exception are empty. A
		/// DTO error wins and is reported as 999; otherwise the exception text is reported with
		/// vbObjectError, so Error "" with Exception "timeout" gives vbObjectError and "timeout".
		/// On success errorNum and errorDesc are left as they were.
		/// </summary>
		private bool WasCallSuccessful(ref WelraRix.DTO.Public.BaseDTO @base, ref int errorNum, ref string errorDesc)
		{
			bool success;
			string dtoError = @base.Error;
			string lowError = @base.Base.Exception;

			if (string.IsNullOrEmpty(dtoError) && string.IsNullOrEmpty(lowError))
			{
				success = true;
			} 
			else 
			{ 
				success = false;

				if (string.IsNullOrEmpty(dtoError)) 
				{
					errorNum = Microsoft.VisualBasic.Constants.vbObjectError;
					errorDesc = lowError;
				} 
				else 
				{
					errorNum = 999;
					errorDesc = dtoError;
				}
			}

			return success;
		}	


		/// <summary>
		/// Builds a 2 x n collection holding one serialized sector per column in row 1, while row 0
		/// stays null. An empty sector list returns the initial 0 x 0 array.
		/// </summary>
		private object BuildVB6dServiceSectorList(string serverCode, ref WelraRix.DTO.Public.OperatorInfoDTO info)
		{
			object[,] returnValue = new object[0, 0];
			object[,] serviceSector;

			// index counts the sectors added. Each pass grows the array by one column with
			// Utils.CopyArray, which keeps the existing elements, so after three sectors it is 2 x
			// 3.
			int index = 0;

			foreach (WelraRix.DTO.Public.OperatorInfoDTO.Sector sector in info.Sectors)
			{
				serviceSector = new object[2, 6];

				ServiceSectorE key = ServiceSectorE.SectorID;
				do 
				{
					// Row 0 of each sector gets all six ServiceSectorE names.
					serviceSector[0, (int)key] = key.ToString();
					key = (ServiceSectorE)((int)key + 1);
				} while (key <= ServiceSectorE.SectorNote);
				
				// Populate Data
				serviceSector[1, (int) ServiceSectorE.SectorID] = sector.ID;
				serviceSector[1, (int) ServiceSectorE.SectorName] = sector.Name;
				// SectorCode drops the server suffix, so "NTH@S1" gives "NTH", while GkSectorCode
				// keeps the full code.
				serviceSector[1, (int) ServiceSectorE.SectorCode] = RemoveGKCode(sector.Code);
				serviceSector[1, (int) ServiceSectorE.SectorSvrCode] = serverCode;
				serviceSector[1, (int) ServiceSectorE.GkSectorCode] = sector.Code;
				serviceSector[1, (int) ServiceSectorE.SectorNote] = sector.Note;

				// Re-size multi-dimensional array
				returnValue = (object[,])Utils.CopyArray(returnValue, new object[2,index + 1]);

				// Add Served VB Object To Collection With Data In It
				returnValue[1, index] = serviceSector;

				// Increment Our Index
				index = index + 1;
			}

			return returnValue;
		}


		/// <summary>
		/// Builds a 2 x 29 avail-ticket object. Row 0 holds only the type name "cAvailTicket" at
		/// column 0, and row 1 holds values at AvailTicketE positions. Slots not passed in, such as
		/// CommRate, stay null, as does column 4, which has no member. It starts with an empty
		/// error object and a bare online object, and collection arguments may be null.
		/// </summary>
		private object BuildVb6cAvailTicket(string gkContactCode, string onlineCode, string gkProdCode,
											DateTime startDateTime, string gkSectorCodeStart, string gkSectorCodeEnd, string availPlaces,
											string availDesc, string note, bool confirmed, string productName, DateTime pickupDateTime,
											object colPriceSeasonOption, object colPickups, object colDropOffs, object colCountries,
											object colExtraInfo)
		{
			object[,] availTicket = new object[2, 29];

			availTicket[0, 0] = "cAvailTicket";							
			availTicket[1, (int) AvailTicketE.ErrorObj] = BuildVb6cErrorObj(0, "");
			availTicket[1, (int) AvailTicketE.OnlineObj] = BuildVb6cOnlineObj();							
			availTicket[1, (int) AvailTicketE.GkContactCode] = gkContactCode;					

			availTicket[1, (int) AvailTicketE.OnlineCode] = onlineCode;
			availTicket[1, (int) AvailTicketE.GkProdCode] = gkProdCode;
			availTicket[1, (int) AvailTicketE.StartDateTime] = startDateTime;
			availTicket[1, (int) AvailTicketE.GkSectorCodeStart] = gkSectorCodeStart;
			availTicket[1, (int) AvailTicketE.GkSectorCodeEnd] = gkSectorCodeEnd;
			availTicket[1, (int) AvailTicketE.AvailPlaces] = availPlaces;
			availTicket[1, (int) AvailTicketE.AvailDesc] = availDesc;
			availTicket[1, (int) AvailTicketE.Note] = note;
			availTicket[1, (int) AvailTicketE.Confirmed] = confirmed;
			availTicket[1, (int) AvailTicketE.ProductName] = productName;
			availTicket[1, (int) AvailTicketE.PickupDateTime] = pickupDateTime;

            // Build Collector Methods 
            availTicket[1, (int) AvailTicketE.ColPriceSeasonOption] = colPriceSeasonOption;
			availTicket[1, (int) AvailTicketE.ColDropoffs] = colDropOffs;
			availTicket[1, (int) AvailTicketE.ColPickups] = colPickups;
			availTicket[1, (int) AvailTicketE.ColCountries] = colCountries;
			availTicket[1, (int) AvailTicketE.ColExtraInfo] = colExtraInfo;

			return availTicket;
		}


		/// <summary>
		/// Maps each departure to an avail ticket carrying server-qualified product codes and the
		/// request's sector pair, with all collections passed as null. Items sit in row 1 with row
		/// 0 left null, and an empty departure list returns the initial 0 x 0 array.
		/// </summary>
		private object BuildVb6cAvailTicketList(string serverCode, ref WelraRix.DTO.Public.AvailabilityDTO avail)
		{
			object[,] returnObj = new object[0, 0];
			object availTicket;
			
			int index = 0;

            foreach (WelraRix.DTO.Public.AvailabilityDTO.Departure dep in avail.Departures)
			{ 
				// Both the places and description arguments carry the place count as text, so 12
				// gives "12" for each.
				availTicket = BuildVb6cAvailTicket(
					"",
                    BuildGKCode(serverCode, dep.ProductCode),
                    BuildGKCode(serverCode, dep.ProductCode),
                    dep.ProductDateTime,
					avail.SectorCodeStart,
					avail.SectorCodeEnd,
                    Conversions.ToString(dep.AvailPlaces),
                    dep.AvailPlaces.ToString(),
                    dep.Note,
					dep.ServiceConfirmed,
					dep.ProductName,
					dep.PickupDateTime,
					null,
					null,
					null,
					null,
					null
				);

				// Re-size multi-dimensional array
				returnObj = (object[,])Utils.CopyArray(returnObj, new object[2,index + 1]);
				
				// Add Ticket Object To Collection With Data In It
				returnObj[1, index] = availTicket;

				// Increment Our Index
				index = index + 1;
			}
			
			return returnObj;
		}


		/// <summary>
		/// Each string becomes a tour-info-def object with only DisplayTxt set, and row 0 of the
		/// collection carries a type name string for each item. An empty list returns the initial 0
		/// x 0 array.
		/// </summary>
		private object BuildVb6dTourInfoDefList(ref List<string> infoList)
		{
			object[,] returnObj = new object[0, 0];
			object[,] tourInfoDef;
			
			int index = 0;

			foreach (string info in infoList) 
			{
				tourInfoDef = new object[2, 7];

				{
                    TourInfoDefE key = TourInfoDefE.TourInfoDefID;
					do 
					{
						tourInfoDef[0, (int)key] = key.ToString();
                        key = (TourInfoDefE)((int)key + 1);
					} while (key <= TourInfoDefE.OnlinePolicyE);

					tourInfoDef[1, (int)TourInfoDefE.DisplayTxt] = info;
				} 

				// Re-size multi-dimensional array
				returnObj = (object[,])Utils.CopyArray(returnObj, new object[2,index + 1]);
				
				// Add Served VB Object To Collection With Data In It
				returnObj[0, index] = "IbisDb8.dTourInfoDef";
				returnObj[1, index] = tourInfoDef;

				// Increment Our Index
				index = index + 1;
			}

			return returnObj;
		}


		/// <summary>
		/// Each reservation item becomes a price season option. Its unit prices come from the
		/// item's ex- and inc-tax cost fields, its unit costs are sent as 0, and ListOrder and
		/// PlacesPerUnit become the order number and places per unit. An empty list returns the
		/// initial 0 x 0 array.
		/// </summary>
		private object BuildVb6dPriceSeasonOptionList(ref WelraRix.DTO.Public.ReservationDTO res)
		{
			object[,] returnObj = new object[0, 0];
			object priceSeasonOption;
            WelraRix.DTO.Public.ReservationDTO.ReservationItem reservationItem;
			int index = 0;
			int id = 0;
            int seasonId;

            foreach (WelraRix.DTO.Public.ReservationDTO.ReservationItem res_item in res.ReservationItems)
            {
                reservationItem = res_item;
				
				// id drops before use, so the first item gets -1 and the second -2; the season ID
				// takes the same value.
				id = id - 1;
				seasonId = id;
				
                priceSeasonOption = BuildVb6dPriceSeasonOption(id, seasonId, "", reservationItem.Name, reservationItem.UnitsCostExTax,
                                                                reservationItem.UnitsCostIncTax, 0m, 0m, "", "", reservationItem.ListOrder, reservationItem.PlacesPerUnit);

                // Re-size multi-dimensional array
				returnObj = (object[,])Utils.CopyArray(returnObj, new object[2,index + 1]);
				
				// Add Server VB Object To Collection With Data In It
				returnObj[0, index] = "IbisDb8.dPriceSeasonOption";
				returnObj[1, index] = priceSeasonOption;

				// Increment Our Index
				index = index + 1;
			}
			
			return returnObj;
		}


		/// <summary>
		/// Keeps only entries whose IsPickup equals the flag, but the id drops for every entry,
		/// filtered or not. For example, pickup, dropoff, pickup gives pickups -1 and -3, and a
		/// drop-off list with -2.
		/// </summary>
		private object BuildPickupDropOffList(bool isPickup, ref WelraRix.DTO.Public.ReservationDTO res)
		{
			object[,] returnObj = new object[0, 0];
			object serviceLocation;
            WelraRix.DTO.Public.ReservationDTO.PickupDropoff pickupDropOff;
			int index = 0;
			int id = 0;
            int serviceId;
			int sectorId;

            foreach (WelraRix.DTO.Public.ReservationDTO.PickupDropoff go in res.PickupDropoffs)
            {
                pickupDropOff = go;

                id = id - 1;
                serviceId = id;
                sectorId = id;

                if (pickupDropOff.IsPickup == isPickup)
                {
                    // isDropOff is always the inverse of isPickup; the sector default is false,
                    // the cost 0, the note empty and the policy 0.
                    serviceLocation = BuildVb6dServiceLocation(id, serviceId, sectorId, pickupDropOff.Name, pickupDropOff.TimeOffset, isPickup,
															    !isPickup, false, 0m, "", 0);

					
					// Re-size multi-dimensional array
					returnObj = (object[,])Utils.CopyArray(returnObj, new object[2,index + 1]);
					
					// Add Server VB Object To Collection With Data In It
					returnObj[0, index] = "IbisDb8.dServiceLocation";
					returnObj[1, index] = serviceLocation;

					// Increment Our Index
					index = index + 1;
                }
			}

			return returnObj;
		}


		/// <summary>
		/// Builds a 2 x 11 location object with every ServiceLocationE name in row 0 and the
		/// arguments in row 1.
		/// </summary>
		private object BuildVb6dServiceLocation(int locationID, int serviceID, int sectorID, string location,
												int timeOffset, bool isPickup, bool isDropOff, bool defaultForSector, decimal costInc,
                                                string locationNote, int onlinePolicyE)
		{
			object[,] serviceLocation = new object[2, 11];

			ServiceLocationE key = ServiceLocationE.LocationID;
			do 
			{
				serviceLocation[0, (int)key] = key.ToString();
                key = (ServiceLocationE) ((int)key + 1);
			} while (key <= ServiceLocationE.OnlinePolicyE);

			serviceLocation[1, (int) ServiceLocationE.LocationID] = locationID;
			serviceLocation[1, (int) ServiceLocationE.ServiceID] = serviceID;
			serviceLocation[1, (int) ServiceLocationE.SectorID] = sectorID;
			serviceLocation[1, (int) ServiceLocationE.Location] = location;
			serviceLocation[1, (int) ServiceLocationE.TimeOffset] = timeOffset;
			serviceLocation[1, (int) ServiceLocationE.IsPickup] = isPickup;
			serviceLocation[1, (int) ServiceLocationE.IsDropOff] = isDropOff;
			serviceLocation[1, (int) ServiceLocationE.DefaultForSector] = defaultForSector;
			serviceLocation[1, (int) ServiceLocationE.CostInc] = costInc;
			serviceLocation[1, (int) ServiceLocationE.LocationNote] = locationNote;
			serviceLocation[1, (int) ServiceLocationE.OnlinePolicyE] = onlinePolicyE;

			return serviceLocation;
		}


        /// <summary>
        /// Builds a 2 x 12 price season option with every PriceSeasonOptionE name in row 0 and the
        /// arguments in row 1.
        /// </summary>
        private object BuildVb6dPriceSeasonOption(int priceSeasonOptionID, int priceSeasonID, string gkPriceCode, string optionCode,
                                                    decimal unitPriceEx, decimal unitPriceInc, decimal unitCostEx, decimal unitCostInc,
                                                    string sectorCodeFrom, string sectorCodeTo, int orderNum, int placesPU)
		{

			object[,] priceSeasonOption = new object[2, 12];
            PriceSeasonOptionE key = PriceSeasonOptionE.PriceSeasonOptionID;
            
			do
			{

                priceSeasonOption[0, (int)key] = key.ToString();
                key = (PriceSeasonOptionE)((int)key + 1);
			} while (key <= PriceSeasonOptionE.PlacesPU);

			priceSeasonOption[1, (int) PriceSeasonOptionE.PriceSeasonOptionID] = priceSeasonOptionID;
			priceSeasonOption[1, (int) PriceSeasonOptionE.PriceSeasonID] = priceSeasonID;
			priceSeasonOption[1, (int) PriceSeasonOptionE.gkPriceCode] = gkPriceCode;
			priceSeasonOption[1, (int) PriceSeasonOptionE.OptionCode] = optionCode;
			priceSeasonOption[1, (int) PriceSeasonOptionE.UnitPriceEx] = unitPriceEx;
			priceSeasonOption[1, (int) PriceSeasonOptionE.UnitPriceInc] = unitPriceInc;
			priceSeasonOption[1, (int) PriceSeasonOptionE.UnitCostEx] = unitCostEx;
			priceSeasonOption[1, (int) PriceSeasonOptionE.SectorCodeFrom] = sectorCodeFrom;
			priceSeasonOption[1, (int) PriceSeasonOptionE.SectorCodeTo] = sectorCodeTo;
			priceSeasonOption[1, (int) PriceSeasonOptionE.OrderNum] = orderNum;
			priceSeasonOption[1, (int) PriceSeasonOptionE.UnitCostInc] = unitCostInc;
			priceSeasonOption[1, (int) PriceSeasonOptionE.PlacesPU] = placesPU;

			return priceSeasonOption;
		}


		/// <summary>
		/// Builds "code#time#" from the trimmed online code and the time in dd-MMM-yy_HH:mm form,
		/// where the month name and the ':' separator follow the current culture. When a start
		/// sector is given, it appends both sector codes without server suffixes, so "TR1" with
		/// "A@S1" and "B@S1" gives "TR1#&lt;time&gt;#A-B".
		/// </summary>
		private object BuildKeyProdTimeSector(string onlineCode, DateTime startDatetime, string gkSectorCodeStart, string gkSectorCodeEnd)
		{
			string key = onlineCode.Trim() + "#" + startDatetime.ToString("dd-MMM-yy_HH:mm") + "#";

			if (!string.IsNullOrEmpty(gkSectorCodeStart)) 
			{
				// An end code is required whenever a start code is present, because RemoveGKCode
				// calls Split on it.
				key = key + RemoveGKCode(gkSectorCodeStart) + "-" + RemoveGKCode(gkSectorCodeEnd);
			}

			return key;
		}  


		/// <summary>
		/// Leaves a code that already contains "@" unchanged, so "P1@S9" stays as it is, and
		/// appends the server otherwise, so "P1" with "S2" gives "P1@S2".
		/// </summary>
		private string BuildGKCode(string serverCode, string code)
		{
			string retVal;
			if (code.Contains("@"))
			{
                retVal = code;
            }
			else
			{
				retVal = code + "@" + serverCode;
			}

			return retVal;
		}


		private string RemoveGKCode(string gkCode)
		{
            return Strings.Trim(gkCode.Split('@')[0]);
		}


		/// <summary>
		/// A 2 x 3 error object: "cError" at [0,0], the number at [1,1] and the description at
		/// [1,2], matching AvailErrorE.
		/// </summary>
		private object BuildVb6cErrorObj(int errorNum, string errorDesc)
		{
			object[,] errorObj;

			var nameRow = new object[] { "cError", null, null};
			var dataRow = new object[] { null, errorNum, errorDesc};
			errorObj = new object[,] { {nameRow[0], nameRow[1], nameRow[2]}, {dataRow[0], dataRow[1], dataRow[2]}};

			return errorObj;
		}


		/// <summary>
		/// A 2 x 7 online object with only the type name set; every other slot is null.
		/// </summary>
		private object BuildVb6cOnlineObj()
		{
			object[,] returnObj = new object[2, 7];
			returnObj[0, (int)OnlineE.TypeName] = "cOnline";

			return returnObj;
		}

		#endregion


		/// <summary>
		/// Takes no action after a macro.
		/// </summary>
		public void RunMacroCompleted(ref object rMacroText, ref object rMacroParams) {}

		/// <summary>
		/// Returns true and leaves connectionData unchanged.
		/// </summary>
		public bool DoOnlineUsingNx(ref string connectionData) 
		{
			return true;
		}

       
		/// <summary>
		/// The caller lower-cases the result. "SetQuery,..." always becomes "setquery", whatever
		/// follows the comma.
		/// </summary>
		private string ExtractMacroName(string paramData) 
		{
			string macroName;

			if (paramData.StartsWith("ExFunction,", StringComparison.InvariantCultureIgnoreCase)) 
			{
				// Only the second comma field is taken, so "ExFunction,Lib.Name,x" yields
				// "Lib.Name" before the dot split.
				string rawMacroName = paramData.Split(new char[] {','})[1];

				if (rawMacroName.Contains(".")) 
				{
					// Only the part after the first dot is kept; with two dots, as in "a.b.c", the
					// result is "b".
					macroName = rawMacroName.Split(new char[] {'.'})[1];
				} 
				else 
				{
					macroName = rawMacroName;
				}
			} 
			else if (paramData.StartsWith("SetQuery,", StringComparison.InvariantCultureIgnoreCase)) 
			{
				macroName = "setquery";
			} 
			else 
			{
				// Any other text is treated as "name;args", so "log;text" gives "log"; text
				// without ";" is returned whole.
				macroName = paramData.Split(new char[] {';'})[0];
			}

			return macroName;
		}

		public void ShowLogForm()
		{
			// Shows the data controller's log window.
			CacheManager.ShowLogForm();
		}

		public string GetSystemProperty(string propertyName)
		{
            // Passes the property name straight to the data controller and returns its answer.
            return CacheManager.GetSystemProperty(propertyName);
		}


        /// <summary>
        /// Columns come from the runtime properties of the first item, so every item is expected to
        /// share that shape. Each row then reads the same-named property from each item's own
        /// runtime type, ignoring case. An empty list gives a table with no columns and no rows.
        /// </summary>
        private DataTable ConvertToDataTable<T>(IList<T> list)
        {
            DataTable table = new DataTable();
            PropertyInfo[] properties; 
            
            if (list.Count == 0)
            {
                return table;
            }

            var item = list.First();

            properties = item.GetType().GetProperties();
 
            foreach (var prop in properties)
            {
                table.Columns.Add(prop.Name, prop.PropertyType);
            }
 
            foreach (T item1 in list)
            {
                DataRow row = table.NewRow();
 
				foreach (var prop in properties)
				{
					PropertyInfo prop2 = item1.GetType().GetProperty(prop.Name, BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public);
					row[prop.Name] = prop2.GetValue(item1, null);
				}               
 
                table.Rows.Add(row);
            }

            return table;
        }


		/// <summary>
		/// Note categories. SaveTicketNx looks only for VoucherNote, 10.
		/// </summary>
		enum NoteTypeE: int  
        {
		    VoucherNote = 10,
		    OperatorNote = 20,
		    PrivateNote = 30,
		    CustomerNote = 40,
		    PublicNote = 50,
		    ItineraryNote = 60
	    }



		private object CopyPersonalCheckin(ref object[] arrParams)
		{
			WelraRix.DTO.Application.PersonalCheckinDTO personalCheckinDTO = new WelraRix.DTO.Application.PersonalCheckinDTO();
			// Elements 1 and 2 are the booking ID and the check-in ID, converted with Val and
			// rounded; element 0 receives the error text.
			personalCheckinDTO.TourBookID = (int)Math.Round(Conversion.Val(arrParams[1]));
			personalCheckinDTO.ID = (int)Math.Round(Conversion.Val(arrParams[2]));
			personalCheckinDTO = (WelraRix.DTO.Application.PersonalCheckinDTO)CacheManager.DoAppRequest(personalCheckinDTO, WelraRix.DTO.Application.AppRoutes.Application_CopyPersonalCheckin);
			arrParams[0] = personalCheckinDTO.Error;
			return true;
		}

		private object OnlineEx(ref object[] arrParams)
		{
			// Element 1 is both input and output: the text sent is replaced by what GetOnlineExUrl
			// returns for the "NxSearch" request.
			var strArgs = LegacyFunctions.GetOnlineExUrl(Conversions.ToString(arrParams[1]), "NxSearch");
			arrParams[1] = strArgs;
			return true;
		}

		private object IsServerPrimaryOrSecondary(ref object[] arrParams)
		{
            bool pIsSecondary = false;
            bool isPrimary = false;

            // Element 0 receives the secondary flag and element 1 the primary flag.
            LegacyFunctions.IsServerPrimaryOrSecondary(out pIsSecondary, out isPrimary);
			arrParams[0] = pIsSecondary;
			arrParams[1] = isPrimary;
			return true;
		}

		private object GetDetailsFromOnlineExNote(ref object[] arrParams)
		{
            var pCustomNote = "";
            var pLeft = "";
            var pSelect = "";
            var pRight = "";
            // Element 0 is read as a long and then narrowed with checked, so a value outside int
            // range throws OverflowException. The four outputs go into elements 1 to 4.
            long note = Conversions.ToLong(arrParams[0]);

			LegacyFunctions.GetDetailsFromOnlineExNote(checked((int)note), out pCustomNote, out pLeft, out pSelect, out pRight);

			arrParams[1] = pCustomNote;
			arrParams[2] = pLeft;
			arrParams[3] = pSelect;
			arrParams[4] = pRight;

			return true;
		}


    }
}
