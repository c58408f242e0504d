/*
 * Holds an identifier kind from eBookingIDType, lists of string and integer booking identifiers,
 * customer and person keys, and a list of PosItem lines, each tied to a booking by Pk_TourBooking
 * and TourBooking_nxID.
 */
using WelraRix.DTO.Public;
using System.Collections.Generic;


namespace WelraRix.DTO.Application
{
    public class BookingForPos2DTO : BaseDTO
    {
        /// <summary>
        /// Leaves PosItems null and BookingIDType at TourBookID, the enum's 0 value.
        /// </summary>
        public BookingForPos2DTO() { }
        /// <summary>
        /// Sets the identifier kind and starts an empty PosItems list; neither constructor creates
        /// BookingNxGuids or BookingIDs.
        /// </summary>
        public BookingForPos2DTO(eBookingIDType idType)
        {
            BookingIDType = idType;
            PosItems = new List<PosItem>();
        }

        public eBookingIDType BookingIDType { get; set; }
        public List<string> BookingNxGuids { get; set; }
        public List<int> BookingIDs { get; set; }
        public List<PosItem> PosItems { get; set; }
        public int Pk_Customer { get; set; }
        public int Fk_Person { get; set; }

        public class PosItem
        {
            public int Pk_TourBooking { get; set; }
            public int PluCode { get; set; }
            public string ItemDescription { get; set; }
            public int Units { get; set; }
            public decimal AmountToPOSInc { get; set; }
            public global::System.DateTime ProductDateTime { get; set; }
            public string TourBooking_nxID { get; set; }
        }

        public enum eBookingIDType
        {
            TourBookID=0,
            TourBookNxGuid=1,
            TourContactID=2,
            TourBookPersonID=3
        }
    }
}
