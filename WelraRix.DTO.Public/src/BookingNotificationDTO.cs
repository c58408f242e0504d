/*
 * Holds the content of a booking notice: whether to send it, the operator address and subject, and
 * the booking's product, time, name, pickup, passenger count, options, agent and note.
 */
using System;

namespace WelraRix.DTO.Public {
    public class BookingNotificationDTO : BaseDTO {

        public bool SendNotification { get; set; }
        public string OperatorEmail { get; set; }
        public string Subject { get; set; }
        public int Pk_TourBookID { get; set; }
        public DateTime ProductDateTime { get; set; }
        public string ProductName { get; set; }
        public string BookingName { get; set; }
        public string Pickup { get; set; }
        public int Pax { get; set; }
        public string OptionSummary { get; set; }
        public string AgentCode { get; set; }
        public string Note { get; set; }

    }

}
