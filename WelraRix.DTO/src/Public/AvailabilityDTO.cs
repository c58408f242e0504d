/*
 * Carries an availability query and its answer: the criteria (working date, product code, start
 * and end sector, charter filter, day count, account) and the Departure rows found, along with day
 * notes, a status note, agent cutoffs and account flags. Redirection fields pass server, password
 * and account details beside the query.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WelraRix.DTO.Public
{
    public class AvailabilityDTO : BaseDTO
    {
        public AvailabilityDTO()
        {
            Departures = new List<Departure>();
            // SearchDays starts at 1, not the int default of 0, so an unset day count reads as 1.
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

        //Redirection
        public string RedirectionServerCode { get; set; }
        public string RedirectionPassword { get; set; }
        public string RedirectionAccount { get; set; }
        public string IbisSystemCode_Agent { get; set; }


        public List<Departure> Departures { get; set; }

        public string DayNotes { get; set; }
        public string StatusNote { get; set; }

        // Cutoffs for an agent to add, decrease or edit a booking
        public int AddCutoff { get; set; }
        public int DecreaseCutoff { get; set; }
        public int EditCutoff { get; set; }

        public bool TreatAccountAsInternal { get; set; }
       
        public bool AllowInternalAccount { get; set; }

        public class Departure
        {
            public int Fk_Product { get; set; }
            public string DepartureCode { get; set; }
            /// <summary>
            /// Available, taken and total place counts are stored separately; nothing here keeps
            /// AvailPlaces equal to TotalPlaces minus TakenPlaces.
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
            /// Nullable, unlike the other times in Departure, so it can be left empty when no local
            /// time is set.
            /// </summary>
            public DateTime? LocalDateTime { get; set; }

        }
    }
}
