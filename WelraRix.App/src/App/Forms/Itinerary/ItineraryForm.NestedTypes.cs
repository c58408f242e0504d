/*
 * Groups the data types ItineraryForm uses to describe how it starts and what it offers:
 * per-account defaults, a FormState naming a view, an action and the record keys involved, a set
 * of plain Poke_ carrier classes, and enums whose members carry Description text. Apart from
 * FormState's selective constructor and its ToString, these types only store property values and
 * initial defaults, so their behaviour lies in the code that reads them.
 */
using WelraRix.App.Forms.Shell;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WelraRix.App.Forms.Itinerary
{
    public partial class ItineraryForm : NxForm
    {
        /// <summary>
        /// Initialisers turn booking search mode and day notes on, and leave booking name/marketing
        /// and the hidden left panel off. ItineraryDisplayMode starts at DatePackageBooking because
        /// that member is 0.
        /// </summary>
        public class Defaults
        {
            public int Fk_Account { get; set; }
            public bool SearchMode_Booking { get; set; } = true;
            public bool ShowDayNotes { get; set; } = true;
            public bool ShowBookingNameMarketing { get; set; } = false;
            public bool HideLeftPanel { get; set; } = false;
            public eItineraryDisplayMode ItineraryDisplayMode { get; set; }
        }

        /// <summary>
        /// Describes one request to the form: which view to show, which action to carry out and the
        /// record keys that action needs. Keys that do not apply stay at 0 or null.
        /// </summary>
        public class FormState
        {
#region Ctor

            /// <summary>
            /// Leaves every member at its default, so View is Itinerary and Action is View (both 0)
            /// until a caller sets them.
            /// </summary>
            public FormState() { }

            /// <summary>
            /// Every argument except view is optional, and each property is assigned only when its
            /// argument is given, so omitted keys keep their defaults: ints 0, strings null and
            /// Action View. For example, new FormState(eView.Booking, eAction.Booking_Edit,
            /// fk_TourBooking: 42) leaves Fk_Itinerary, Fk_Person and the rest at 0.
            /// </summary>
            public FormState(eView view,
                FormState.eAction? action = null,
                int? fk_Itinerary = null,
                int? fk_TourBooking = null,
                int? fk_PosTransaction = null,
                int? fk_Person = null,
                string departureKey = null,
                string packageNxID = null,
                int?fk_ItineraryComponent=null)
            {
                View = view;

                if(action.HasValue)
                    Action = action.GetValueOrDefault();

                if (fk_Itinerary.HasValue)
                    Fk_Itinerary = fk_Itinerary.GetValueOrDefault();
                
                if (fk_TourBooking.HasValue)
                    Fk_TourBooking = fk_TourBooking.GetValueOrDefault();
                
                if (fk_Person.HasValue)
                    Fk_Person = fk_Person.GetValueOrDefault();
                
                if (fk_PosTransaction.HasValue)
                    Fk_PosTransaction = fk_PosTransaction.GetValueOrDefault();
                
                if (departureKey !=null)
                    DepartureKey = departureKey ?? "";
                
                if (packageNxID != null)
                    PackageNxID = packageNxID ?? "";

                if (fk_ItineraryComponent.HasValue)
                    Fk_ItineraryComponent = fk_ItineraryComponent.GetValueOrDefault();
            }
            #endregion

            /// <summary>
            /// The numbers are written explicitly, so adding or reordering members does not change
            /// the value of existing ones.
            /// </summary>
            public enum eView
            {
                Itinerary=0,
                Booking=1,
                Package=2,
                Person=3,
                Receipt=4,
                RetailItem=5
            }
            public eView View { get; set; }

            /// <summary>
            /// View (0) is what Action holds when the constructor receives no action.
            /// </summary>
            public enum eAction
            {
                View = 0,
                Itinerary_ReLoad = 1,
                Booking_New = 2,
                Booking_Reschedule = 3,
                Booking_ReLoad = 4,
                BookingItinerary_ReLoad = 5,
                Booking_Edit = 6,
                Person_Add = 7,
                Package_New = 8,
                Package_Edit = 9,
                Package_Reschedule = 10
            }

            public FormState.eAction Action { get; set; }

            public int Fk_Itinerary { get; set; }
            public int Fk_TourBooking { get; set; }
            public int Fk_PosTransaction { get; set; }
            public int Fk_Person { get; set; }
            public int Fk_ItineraryComponent { get; set; }
            public string DepartureKey { get; set; }
            public string PackageNxID { get; set; }

            /// <summary>
            /// Builds a one-line text holding View, Action, Fk_Itinerary, Fk_TourBooking, Fk_Person
            /// and DepartureKey only; a null DepartureKey prints as nothing. The constructor
            /// example gives "FORM_STATE:Booking ACTION:Booking_Edit Fk_Itinerary:0
            /// Fk_TourBooking:42 Fk_Person:0 DepartureKey:".
            /// </summary>
            public override string ToString()
            {
                return String.Format("FORM_STATE:{0} ACTION:{1} Fk_Itinerary:{2} Fk_TourBooking:{3} Fk_Person:{4} DepartureKey:{5}",
                    View.ToString(),
                    Action.ToString(),
                    Fk_Itinerary,
                    Fk_TourBooking,
                    Fk_Person,
                    DepartureKey
                    );
            }
        }

        /// <summary>
        /// A plain property carrier with no logic. The Poke_ classes that follow work the same way,
        /// each holding only its own fields.
        /// </summary>
        public class Poke_New_Scheduler
        {
            public int Fk_Product { get; set; }
            public string ProdCode { get; set; }
            public int Fk_Manager { get; set; }
           
            public int Fk_Resource { get; set; }

            public DateTime StartDateTime { get; set; }
            public DateTime EndDateTime { get; set; }

            public bool IsHire { get; set; }
        }

        public class Poke_Departure
        {
            public string DepartureKey { get; set; }
            public string NxID_Reschedule { get; set; }

        }
        public class Poke_Person
        {
            public string EmailAddress { get; set; }
            public string FirstName { get; set; }
            public int Fk_Person { get; set; }
            public string LastName { get; set; }
        }

        public class Poke_Refresh
        {
            /// <summary>
            /// BookIDs has no initialiser, so it is null until a caller assigns a list.
            /// </summary>
            public List<int> BookIDs { get; set; }
        }

        public class Poke_EditBooking
        {
            public int Fk_TourBooking { get;set;}
            public int Fk_Product { get; set; }
        }
        /// <summary>
        /// Only Selected carries a Description attribute; All has none.
        /// </summary>
        public enum ePosButtonMenu
        {
            All,
            [Description("Selected items")]
            Selected
        }
        /// <summary>
        /// Each member's Description attribute holds its display text, readable through
        /// System.ComponentModel's DescriptionAttribute.
        /// </summary>
        public enum eItineraryFunctionsMenu
        {
            [Description("Send confirmation email")]
            SendEmail,
            [Description("Send confirmation email ALL")]
            SendEmailAll,
            [Description("Move Booking to this itinerary")]
            MoveBooking,
            [Description("Proforma Invoice")]
            ProformaInvoice,
            [Description("Screen - Hide/Show left panel")]
            HideLeftPanel,
            [Description("Show component pricing")]
            ShowComponentPricing
        }


        public enum eBookingEditMenu
        {
            [Description("Reschedule")]
            ReSchedule,
            [Description("Scheduler")]
            ToScheduler,
            [Description("Split booking")]
            SplitBooking,
            [Description("Edit in Legacy")]
            EditInLegacy,
            [Description("-Deposit amount")]
            EditDepositAmount,
        }
        public enum eBookingFunctionsMenu
        {
            [Description("Print ticket")]
            PrintTicket,
            [Description("Apply promotion")]
            ApplyPromotion,
            [Description("Remove promotion")]
            RemovePromotion,
            [Description("Quick check-in")]
            Checkin,
            [Description("Send booking email")]
            BookingListEmail,
            [Description("Send pro-forma invoice")]
            ProFormaInvoiceEmail,
            [Description("Post to invoice")]
            PostToInvoice,
            [Description("Clear last un-invoiced postings")]
            ClearPostings,
            [Description("Reverse last invoiced postings")]
            ReversePostings,
            [Description("Booking history")]
            History,
            [Description("Tour driver guide")]
            TourDriverGuide
        }
        public enum eRefreshButton
        {
            [Description("Return to today")]
            ReturnToToday,
            [Description("Scroll with time")]
            TimerScroll,
            [Description("Booking view")]
            BookingView,
            [Description("Person view")]
            PersonView,
            [Description("Show day notes")]
            ShowDayNotes,
            [Description("Show booking name/marketing")]
            ShowBookingNameMarketing
        }

        public enum eItineraryTreeMenu
        {
            [Description("Remove person from itinerary")]
            RemovePerson
        }


        /// <summary>
        /// Values are explicit; 0, DatePackageBooking, is the mode a new Defaults holds.
        /// </summary>
        public enum eItineraryDisplayMode
        {
            [Description("Date / Booking")]
            DatePackageBooking=0,
            [Description("Person / Date / Booking")]
            PersonDatePackageBooking = 1,
            [Description(" Date / Person / Package")]
            DatePersonPackageBooking = 2
        }
        
    }
}
