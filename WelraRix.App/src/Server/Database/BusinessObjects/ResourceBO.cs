/*
 * Nested classes that only carry data, with settable properties and no behaviour of their own: a
 * booking with its list of options, availability slots, resources and operators. The only logic is
 * Booking.TotalPlaces, which derives a place count from the booking's options. Nothing here
 * validates or links the objects, so callers must fill them and relate them to each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class ResourceBO
    {
        /// <summary>
        /// Booking owns its Options list, which starts empty rather than null, so TotalPlaces and
        /// callers can enumerate it without first checking for null.
        /// </summary>
        public class Booking
        {
            public int Fk_TourBooking { get; set; }
            public int Fk_TourBookService { get; set; }
            public int Fk_Service { get; set; }
            public int Fk_ServiceAvail { get; set; }
            public int Fk_Product { get; set; }
            /// <summary>
            /// Unlike the other integer keys, this one is nullable, so a booking can exist without
            /// a value here. Check HasValue before matching it against
            /// ServiceResAvail.Fk_ServiceResAvail.
            /// </summary>
            public int? Fk_ServiceResAvail { get; set; }
            public string ProdCode { get; set; }
            public string ProdComp { get; set; }
            public string BookName { get; set; }
            public string ServiceCode { get; set; }
            public string ServiceName { get; set; }
            public string Pickup { get; set; }
            public string Dropoff { get; set; }
            public DateTime ServiceDateTime { get; set; }
            public List<Option> Options { get; set; } = new List<Option>();
            /// <summary>
            /// Sums Units times PlacesPerUnit over every option. For example, options of 2 x 3 and
            /// 1 x 4 give 6 + 4 = 10, and an empty list sums to 0.
            /// </summary>
            public int TotalPlaces => ((int?)Options.Sum(p => p.Units * p.PlacesPerUnit)) ?? 0;
        }


        public class Option
        {
            public int Fk_TourBookDetail { get; set; }
            public string OptionCode { get; set; }
            public string OptionName { get; set; }
            public string GroupingCode { get; set; }
            public int ListOrder { get; set; }
            public int Units { get; set; }
            public int PlacesPerUnit { get; set; }
        }
        public class ServiceResAvail
        {
            public int Fk_ServiceResAvail { get; set; }
            public int Fk_ServiceResource { get; set; }
            public int MaxSpace { get; set; }
            public DateTime DateTime { get; set; }
            public string Manager { get; set; }
            public string Note { get; set; }
            public string ResourceName { get; set; }
            public string Group { get; set; }
        }

        public class ServiceResource
        {
            public int Fk_ServiceResource { get; set; }
            public string ResourceName { get; set; }
            public string Group { get; set; }
            public string Note { get; set; }
        }

        
        public class Operator
        {
            public int Fk_Contact { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public bool Active { get; set; }
        }
    }

    

}
