/*
 * Defines the data types shown in a scheduler and a bridge that sends time selections to legacy
 * forms. SchedulerBookingObj and SchedulerNoteObj implement ISchedulerItem by exposing ResourceID,
 * StartDate, EndDate and Subject as aliases of their own fields, so writes through either name
 * reach the same storage. SchedulerMeta holds the resource, product and online group lists a view
 * needs. SchedulerLegacy cuts a time range into 10-minute SchedulerBookingObj.Item slots and turns
 * them into raw dataset data with BuildDatasetRawData. It then either opens a legacy form and
 * executes a command on it, or notifies a listener.
 */
using DevExpress.XtraScheduler;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.App.UiControls;
using WelraRix.DTO.Application;
using WelraRix.DTO.Public;
using WelraRix.Server.Database;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace WelraRix.App.Data.Scheduler
{
    public class ISchedulerResource
    {

        public int ResourceID
        {
            get;
            set;
        }

        public string ResourceName
        {
            get;
            set;
        }

        public string ResourceDescription
        {
            get;
            set;
        }

        public int OrderBy
        {
            get;
            set;
        }

        public string ResourceGroupName
        {
            get;
            set;
        }

        public bool Active
        {
            get;
            set;
        }
        
        public int ResourceColour
        {
            get;
            set;
        }

    }

    /// <summary>
    /// A booking row. The members in the region below map the scheduler's generic names onto the
    /// booking's own fields.
    /// </summary>
    public class SchedulerBookingObj : ISchedulerItem
    {
        public int ID
        {
            get;
            set;
        }

        public int BookNum
        {
            get;
            set;
        }

        public int PrimaryKey
        {
            get;
            set;
        }

        public string ProdCode
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public decimal BalanceInc
        {
            get;
            set;
        }

        public int Fk_Customer
        {
            get;
            set;
        }

        public int Fk_Itinerary
        {
            get;
            set;
        }

        public int Fk_Product
        {
            get;
            set;
        }

        public int Fk_Service
        {
            get;
            set;
        }

        public int Fk_Resource
        {
            get;
            set;
        }

        public int Status
        {
            get;
            set;
        }

        public string OperatorNote
        {
            get;
            set;
        }

        public DateTime StartDateTime
        {
            get;
            set;
        }

        public DateTime EndDateTime
        {
            get;
            set;
        }

        public string MobilePhone
        {
            get;
            set;
        }

        public int TourHeaderID
        {
            get;
            set;
        }

        public string gkCustomerCode
        {
            get;
            set;
        }

        #region Standard code for pcs
       
        /// <summary>
        /// Derived from the two times; setting it moves EndDateTime and keeps StartDateTime. For
        /// example, a start of 9:00 set to 45 minutes ends at 9:45. Changing StartDateTime later
        /// does not move EndDateTime, so Duration changes instead.
        /// </summary>
        public TimeSpan Duration
        {
            get
            {
                return EndDateTime - StartDateTime;
            }
            set
            {
                EndDateTime = StartDateTime + value;
            }
        }

        public int UniqueID
        {
            get;
            set;
        }

        /// <summary>
        /// Reads and writes Fk_Resource, so moving a booking to another resource in the scheduler
        /// updates the booking's foreign key.
        /// </summary>
        public int ResourceID
        {
            get => Fk_Resource;
            set => Fk_Resource = value;
        }

        public DateTime StartDate
        {
            get => StartDateTime;
            set => StartDateTime = value;
        }

        public DateTime EndDate
        {
            get => EndDateTime;
            set => EndDateTime = value;
        }

        /// <summary>
        /// Subject shows the booking's Name, and the empty setter discards assignments, so editing
        /// the subject never changes Name.
        /// </summary>
        public string Subject
        {
            get => Name;
            set { }
        }

        /// <summary>
        /// Unlike the members above, these have their own storage and are not tied to any booking
        /// field.
        /// </summary>
        public string Description { get; set; }

        public bool AllDay { get; set; }

        #endregion
        /// <summary>
        /// One time slot sent to a legacy form. The field list passed to BuildDatasetRawData names
        /// these properties, including the read-only aliases ResourceID and ServiceID.
        /// </summary>
        public class Item
        {
            public int PrimaryKey
            {
                get;
                set;
            }

            public int fk_Resource
            {
                get;
                set;
            }

            public int fk_Service
            {
                get;
                set;
            }

            public DateTime StartDateTime
            {
                get;
                set;
            }

            public DateTime EndDateTime
            {
                get;
                set;
            }

            public string GkProdCode
            {
                get;
                set;
            }

            public string ResGroup
            {
                get;
                set;
            }

            public string GkServiceCode
            {
                get;
                set;
            }

            public string ProdComp
            {
                get;
                set;
            }

            public int ResourceID => fk_Resource;

            public int ServiceID => fk_Service;

        }
    }

    public class SchedulerLegacy
    {

        public string WorkingProdCode { get; set; }

        /// <summary>
        /// Builds 10-minute slots for a product booking from the selected start, then opens the
        /// legacy tour form and sends them as either a new customer or an added booking.
        /// </summary>
        public void CreateReservation(FormEx form, SchedulerBookingObj reservation, SchedulerMeta.Product product, bool newCustomer)
        {
            var items = new List<object>();
            var itemStart = reservation.StartDateTime;
            var selectedDuration = reservation.EndDateTime - reservation.StartDateTime;
            // The product's duration string is converted and clamped to between 10 and 600
            // minutes. For example, 5 minutes becomes 10, and 12 hours becomes 10 hours.
            var productDuration = product.Duration._ToTimeSpan();
            if (productDuration.TotalMinutes < 10)
            {
                productDuration = new TimeSpan(0, 10, 0);
            }
            if (productDuration.TotalMinutes > 600)
            {
                productDuration = new TimeSpan(10, 0, 0);
            }
            var itemEnd = itemStart.Add(productDuration);
            // A prompt appears only when the selection is longer than the product's duration. A
            // shorter selection silently uses the product's duration: with 9:00 to 9:30 selected
            // on a 60-minute product, the end becomes 10:00.
            if (selectedDuration > productDuration)
            {
                // Hours and Minutes are the TimeSpan's components, so a selection of 1 hour 30
                // minutes shows as 1 and 30.
                var msg = string.Format("You have selected \t\t\t{0} hours   {1} minutes", selectedDuration.Hours, selectedDuration.Minutes) + "\r\n";
                msg += string.Format("The default duration for the product is \t{0} hours   {1} minutes", productDuration.Hours, productDuration.Minutes) + "\r\n";
                msg += "\r\n";
                msg += "Adjust time to product duration ? \r\n";
                var answer = NxDialogExtra.YesNoCancel(form
                    , msg, "New booking at " + reservation.StartDateTime.ToString("H:mm"), false);
                // Cancel returns before anything is sent. No keeps the selected end, and Yes keeps
                // the product-duration end set above.
                if (answer == DialogResult.Cancel)
                    return;
                if (answer == DialogResult.No)
                    itemEnd = reservation.EndDateTime;
            }


            // The do-while always adds at least one slot. The last slot may run past itemEnd: from
            // 9:00 with an end of 9:25, the slots start at 9:00, 9:10 and 9:20, and the last one
            // ends at 9:30.
            do
            {
                var item = new SchedulerBookingObj.Item();
                item.StartDateTime = itemStart;
                item.GkProdCode = product.GkProdCode;
                item.GkServiceCode = "";
                item.ProdComp = "";
                item.fk_Resource = reservation.Fk_Resource;
                item.fk_Service = 0;
                item.ResGroup = "";
                item.EndDateTime = itemStart.AddMinutes(10);
                items.Add(item);
                itemStart = item.EndDateTime;
            } while (itemStart < itemEnd);
            var sendData = App.Session.LegacyFormsController.BuildDatasetRawData("GkProdCode;S, StartDateTime;D, ResourceID;L, ResGroup;S, GkServiceCode;S, ServiceID;L, ProdComp;S", items);
            string formName = @"ibistour.customertour_tour";
            // The form is opened and waited for before Execute, so the command is sent to a form
            // that is showing.
            App.Forms.MdiParent.ShowForm(formName, true, false);
            if (newCustomer)
            {
                App.Forms.MdiParent.WaitForFormToShow(formName, 5);
                App.Forms.MdiParent.Execute(form, formName, "NewCustomer", sendData);
            }
            else
            {
                App.Forms.MdiParent.WaitForFormToShow(formName, 5);
                App.Forms.MdiParent.Execute(form, formName, "AddBooking", sendData);
            }
        }

        /// <summary>
        /// Cuts the selected range into 10-minute slots without a product code and passes them to
        /// the listener. At most 30 slots are made, which is 5 hours: a 9:00 to 17:00 selection
        /// yields slots only up to 14:00.
        /// </summary>
        public void UseSelectedTimes(FormEx form, DateTime startDateTime, DateTime endDateTime, int resourceID)
        {
            var items = new List<object>();
            var count = 0;
            do
            {
                count++;
                var item = new SchedulerBookingObj.Item();
                item.StartDateTime = startDateTime;
                item.GkServiceCode = "";
                item.ProdComp = "";
                item.fk_Resource = resourceID;
                item.fk_Service = 0;
                item.ResGroup = "";
                item.EndDateTime = startDateTime.AddMinutes(10);
                items.Add(item);
                startDateTime = item.EndDateTime;
            } while (startDateTime < endDateTime && count < 30);

            var sendData = App.Session.LegacyFormsController.BuildDatasetRawData("GkProdCode;S, StartDateTime;D, ResourceID;L, ResGroup;S, GkServiceCode;S, ServiceID;L, ProdComp;S", items);
            var parameters = new object[] { -1, "", sendData };

            // Unlike CreateReservation, no form is opened; the data goes to the named listener
            // with -1 and an empty string ahead of it.
            App.Forms.MdiParent.NotifyListener(form, "IBISops.ResByTime", parameters);
        }

    }

    /// <summary>
    /// The constructor starts every list empty so callers can add without null checks; the setters
    /// can still replace a list with null.
    /// </summary>
    public class SchedulerMeta
    {
        public SchedulerMeta()
        {
            Resources = new List<Resource>();
            Products = new List<Product>();
            OnlineGroups = new List<OnlineGroup>();
        }
        public List<Resource> Resources
        {
            get;
            set;
        }
        public List<Product> Products
        {
            get;
            set;
        }

        public List<OnlineGroup> OnlineGroups
        {
            get;
            set;
        }

        public class Resource
        {
            public int PrimaryKey
            {
                get;
                set;
            }

            public int fk_Service
            {
                get;
                set;
            }

            public string Name
            {
                get;
                set;
            }

            public string Grouping
            {
                get;
                set;
            }

            public int ListOrder
            {
                get;
                set;
            }
            #region standard code for pcs

            public TimeSpan OpeningTime
            {
                get;
                set;
            }

            public TimeSpan ClosingTime
            {
                get;
                set;
            }
            /// <summary>
            /// Read-only mirror of PrimaryKey, so a resource's scheduler ID always follows its key.
            /// </summary>
            public int UniqueID
            {
                get => PrimaryKey;
            }

            public string ResourceName
            {
                get => Name;
                set => Name = value;
            }

            #endregion
        }

        public class Product
        {
            public int PrimaryKey
            {
                get;
                set;
            }

            public string ProdCode
            {
                get;
                set;
            }

            public string ProdName
            {
                get;
                set;
            }

            public string Grouping1
            {
                get;
                set;
            }

            public string Grouping2
            {
                get;
                set;
            }

            public int DisplayColour
            {
                get;
                set;
            }

            public int PluCode
            {
                get;
                set;
            }

            /// <summary>
            /// Stored as text and converted by _ToTimeSpan when a reservation is created.
            /// </summary>
            public string Duration
            {
                get;
                set;
            }

            public string GkProdCode
            {
                get;
                set;
            }


            #region standard code for pcs

            /// <summary>
            /// DisplayColour holds alpha in the top byte, then blue, green and red in the lowest
            /// byte, so the getter swaps red and blue into Color.FromArgb order. For example, a
            /// stored value of 0x000000FF reads as red 255 with alpha 0.
            /// </summary>
            public Color Color
            {
                get
                {
                    var intColor = DisplayColour;
                    var a = (byte)(intColor >> 24);
                    var b = (byte)(intColor >> 16);
                    var c = (byte)(intColor >> 8);
                    var d = (byte)(intColor >> 0);
                    return Color.FromArgb(a, d, c, b);
                }
                set
                {
                    // Packs the colour back in the same order, so a read-then-write keeps the
                    // value. An alpha of 128 or more sets the sign bit and gives a negative int,
                    // which the getter's byte casts undo.
                    DisplayColour = (value.A << 24) | (value.B << 16) | (value.G << 8) | (value.R << 0);
                }
            }

            #endregion


        }

        public class OnlineGroup
        {
            public int PrimaryKey
            {
                get;
                set;
            }

            public string InternalName
            {
                get;
                set;
            }

            public string OnlineName
            {
                get;
                set;
            }
        }
    }

    /// <summary>
    /// A note placed on a resource. Here Subject reads and writes Note, unlike a booking, whose
    /// Subject ignores writes.
    /// </summary>
    public class SchedulerNoteObj : ISchedulerItem
    {
        #region standard code for pcs
        public int ID
        {
            get;
            set;
        }

        public int UniqueID
        {
            get;
            set;
        }

        public int ResourceID
        {
            get => Fk_Resource;
            set => Fk_Resource = value;
        }

        public DateTime StartDate
        {
            get => StartDateTime;
            set => StartDateTime = value;
        }

        public DateTime EndDate
        {
            get => EndDateTime;
            set => EndDateTime = value;
        }

        public string Subject
        {
            get => Note;
            set => Note = value;
        }

        public string Description
        {
            get;
            set;
        }

        public bool AllDay
        {
            get;
            set;
        }
        #endregion standard for pcs

        public DateTime StartDateTime
        {
            get;
            set;
        }

        public DateTime EndDateTime
        {
            get;
            set;
        }

        public int Fk_Resource
        {
            get;
            set;
        }

        public int Fk_ProductOnlineGroup
        {
            get;
            set;
        }

        public string Note
        {
            get;
            set;
        }

        public bool IsDirty
        {
            get;
            set;
        }

        /// <summary>
        /// IsDirty and Selected are plain flags with no logic here; nothing in this class sets
        /// them.
        /// </summary>
        public bool Selected
        {
            get;
            set;
        }

        #region standard code for pcs
       
        /// <summary>
        /// Same rule as the booking's Duration: setting it moves EndDateTime and keeps
        /// StartDateTime.
        /// </summary>
        public TimeSpan Duration
        {
            get
            {
                return EndDateTime - StartDateTime;
            }
            set
            {
                EndDateTime = StartDateTime + value;
            }
        }
        #endregion standard for pcs
    }

}
