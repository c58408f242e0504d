/*
 * Declares the data shapes used by the scheduler form. SchedProd pairs a product code with a name.
 * AppointmentMapper wraps either a booking search row or a product departure and exposes the same
 * appointment fields for both: start, end, id, subject and resource. NewBookingData first holds a
 * product and a time range, and its copying constructor later adds the chosen manager and
 * resource.
 */
using System;

namespace WelraRix.App.Forms.Scheduler
{
    public class SchedProd
    {
        public string ProdCode { get; set; }
        public string ProdName { get; set; }
    }
    public class AppointmentMapper
    {
        public AppointmentMapper(WelraRix.Server.Database.BusinessObjects.BookingBO.Search search)
        {
            SearchObj = search;
        }
        public AppointmentMapper(WelraRix.Server.Database.BusinessObjects.ActivityBO.Departure departure)
        {
            DepartureObj = departure;
        }

        public WelraRix.Server.Database.BusinessObjects.BookingBO.Search SearchObj { get; set; }
        public WelraRix.Server.Database.BusinessObjects.ActivityBO.Departure DepartureObj { get; set; }




        public DateTime Start
        {
            get
            {
                // The search object is checked before the departure, so it wins if both are set
                // through the setters. With neither set, start and end are DateTime.MinValue.
                if (SearchObj != null)
                    return SearchObj.StartDateTime;
                if (DepartureObj != null)
                    return DepartureObj.ProdDateTime;
                return DateTime.MinValue;
            }
        }
        public DateTime End
        {
            get
            {
                // Durations are fixed per source. A booking starting at 10:00 ends at 10:30, and a
                // departure at 10:00 ends at 11:00.
                if (SearchObj != null)
                    return SearchObj.StartDateTime.AddMinutes(30);
                if (DepartureObj != null)
                    return DepartureObj.ProdDateTime.AddMinutes(60);
                return DateTime.MinValue;
            }
        }
        public int AppointmentId
        {
            get
            {
                if (SearchObj != null)
                    return SearchObj.Fk_TourBooking;
                // A departure's id is its negated product key, so product 42 gives -42. That keeps
                // it apart in sign from a positive booking key. With neither object set the id is
                // 0.
                if (DepartureObj != null)
                    return -(DepartureObj.Fk_Product);
                return 0;
            }
        }
        public string Subject
        {
            get
            {
                if (SearchObj != null)
                    return $"#{SearchObj.Fk_TourBooking} {SearchObj.BookingName}";
                // The format string " HH:mm" adds its leading space plus the 24-hour time after
                // the product name.
                if (DepartureObj != null)
                    return $"{DepartureObj.ProdName} {DepartureObj.ProdDateTime: HH:mm}";
                return "";
            }
        }
        public string Description
        {
            get { return "Description"; }
        }
        public string ResourceId
        {
            get
            {
                // The product code ties each appointment to a scheduler resource.
                if (SearchObj != null)
                    return SearchObj.ProdCode;
                if (DepartureObj != null)
                    return DepartureObj.ProdCode;
                return "";
            }
        }
    }

    public class NewBookingData
    {
        public WelraRix.Server.Database.BusinessObjects.SchedulerBO.Manager Manager { get; set; }
        public WelraRix.Server.Database.BusinessObjects.SchedulerBO.Resource Resource { get; set; }
        public WelraRix.Server.Database.BusinessObjects.SchedulerBO.Product Product { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public NewBookingData()
        {
        }
        /// <summary>
        /// Manager and Resource stay null here until the copying constructor below fills them.
        /// </summary>
        public NewBookingData(WelraRix.Server.Database.BusinessObjects.SchedulerBO.Product product, DateTime start, DateTime end)
        {
            this.Product = product;
            this.StartDateTime = start;
            this.EndDateTime = end;
        }
        /// <summary>
        /// Copies product and times from the earlier instance. A null data argument throws
        /// NullReferenceException.
        /// </summary>
        public NewBookingData(NewBookingData data, WelraRix.Server.Database.BusinessObjects.SchedulerBO.Manager manager, WelraRix.Server.Database.BusinessObjects.SchedulerBO.Resource resource)
        {
            this.Product = data.Product;
            this.StartDateTime = data.StartDateTime;
            this.EndDateTime = data.EndDateTime;
            this.Manager = manager;
            this.Resource = resource;
        }
    }
}
