/*
 * Carries an accommodation availability request and its reply: a start date and day count, the
 * per-day status rows that come back, optional SQL text with a DataTable of results, and
 * redirection details for another server.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace WelraRix.DTO.Public {
    public class AccommodationAvailDTO : BaseDTO {

        public AccommodationAvailDTO() {
            // Created empty so callers can add day rows without first checking for null.
            Availability = new List<DayStatus>();
        }

        //Redirect
        public string RedirectionServerCode { get; set; }
        public string RedirectionPassword { get; set; }
        public string RedirectionAccount { get; set; }

        public DateTime StartDate { get; set; }
        public int Days { get; set; }

        public List<DayStatus> Availability { get; set; }

        public string sql { get; set; }
        public DataTable TableData { get; set; }

        public class DayStatus {
            public int ID { get; set; }
            public string AccountCode { get; set; }
            public DateTime Date { get; set; }
            public string Status { get; set; }
        }

    }

}
