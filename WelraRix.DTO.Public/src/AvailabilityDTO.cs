/*
 * Carries a departure availability search and its result: a working date, optional product and
 * sector filters, the number of days to search and the asking account, then the departures found
 * with their place counts and times. Cutoff values, internal-account flags and redirection fields
 * travel on the same object.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Public {
    public class AvailabilityDTO : BaseDTO {
        
        public AvailabilityDTO() {
            Departures = new List<Departure>();
            // SearchDays starts at 1 so a search built without setting it covers one day rather
            // than zero.
            SearchDays = 1;
        }

        public DateTime WorkingDate { get; set; }

        public string ProductCode { get; set; }
        public string SectorCodeStart { get; set; }
        public string SectorCodeEnd { get; set; }
        public bool HideCharterProducts { get; set; }

        public int SearchDays { get; set; }

        public int fk_ProductAvailability { get; set; }

        public string AccountCode { get; set; }

        public bool ForSchedulerBooking { get; set; }

        //Redirect
        public string RedirectionServerCode { get; set; }
        public string RedirectionPassword { get; set; }
        public string RedirectionAccount { get; set; }
        public string IbisSystemCode_Agent { get; set; }

        public List<Departure> Departures { get; set; }

        public string DayNotes { get; set; }
        public string StatusNote { get; set; }
        
        public int AddCutoff { get; set; }
        public int DecreaseCutoff { get; set; }
        public int EditCutoff { get; set; }

        public bool TreatAccountAsInternal { get; set; }
        public bool AllowInternalAccount { get; set; }

        public class Departure {

            public int Fk_Product { get; set; }
            public string DepartureCode { get; set; }
            /// <summary>
            /// The three place counts are stored separately; nothing here keeps AvailPlaces equal
            /// to TotalPlaces minus TakenPlaces.
            /// </summary>
            public int AvailPlaces { get; set; }
            public int TakenPlaces { get; set; }
            public int TotalPlaces { get; set; }
            public string ProductName { get; set; }
            public string ProductCode { get; set; }
            public DateTime ProductDateTime { get; set; }
            public DateTime DepartureDateTime { get; set; }
            public DateTime PickupDateTime { get; set; }
            public string Note { get; set; }
            public bool ServiceConfirmed { get; set; }
            public string GkContactCode { get; set; }
            /// <summary>
            /// Unlike the other times, LocalDateTime is nullable, so it can be absent.
            /// </summary>
            public DateTime? LocalDateTime { get; set; }

        }
        

    }

}
