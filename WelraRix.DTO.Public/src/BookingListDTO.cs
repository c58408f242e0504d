/*
 * Passes a set of booking IDs, with an account code and a cancellation reason, to an operation on
 * many bookings at once.
 */
using System.Collections.Generic;

namespace WelraRix.DTO.Public {
    public class BookingListDTO : BaseDTO {

        public BookingListDTO() {
            BookingIDs = new List<int>();
        }

        //Collection of Booking IDs
        public List<int> BookingIDs { get; set; }

        public string CancellationReason { get; set; }
        public string AccountCode { get; set; }

    }

}
