/*
 * Carries a date range for a scheduler, the schedule notes and reservations that go with it, a
 * delete filter string and a copy-to date. The constructor creates both lists empty so they can be
 * filled without null checks. Nothing checks that StartDate precedes EndDate or that the listed
 * entries fall inside the range.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
    public class SchedulerDTO : System.AppBaseDTO
    {
        public SchedulerDTO()
        {
            ScheduleNotes = new List<ScheduleNote>();
            Reservations = new List<Reservation>();
        }

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public string DeleteFilter { get; set; }
        public DateTime CopyToDate { get; set; }

        public List<ScheduleNote> ScheduleNotes { get; set; }
        public List<Reservation> Reservations { get; set; }

        public class ScheduleNote
        {
            /// <summary>
            /// The key fields are plain ints that read 0 when unset. AllDay is a separate flag, and
            /// the start and end times are not adjusted when it is true.
            /// </summary>
            public int PrimaryKey{ get; set; }
            public int fk_Resource { get; set; }
            public int fk_AvailableResource { get; set; }
            public DateTime StartDateTime { get; set; }
            public DateTime EndDateTime { get; set; }
            public string Note { get; set; }

            public bool AllDay { get; set; }
            public int fk_ProductOnlineGroup { get; set; }
        }

        public class Reservation
        {
            /// <summary>
            /// The key fields read 0 when unset. BalanceInc is a stored amount, not derived from
            /// any other field here.
            /// </summary>
            public int PrimaryKey { get; set; }
            public int Fk_Itinerary { get; set; }
            public int Fk_Product { get; set; }
            public int Fk_Service { get; set; }
            public int Fk_Resource { get; set; }

            public string Name { get; set; }
            public int BookNum { get; set; }
            public int Status { get; set; }
            public string OperatorNote { get; set; }
            public DateTime StartDateTime { get; set; }
            public DateTime EndDateTime { get; set; }
            public string MobilePhone { get; set; }
            public int TourHeaderID { get; set; }
            public string ProdCode { get; set; }
            public string GkCustomerCode { get; set; }
            public decimal BalanceInc { get; set; }
        }


    }
}
