/*
 * Holds one booked person's data for aircraft loading: booking keys, name, option, reference,
 * weights and staff. ZoneItem writes Pk_ServiceResAvail and ZoneNum when the person is placed in a
 * zone.
 */
using FileHelpers;
using WelraRix.Base.Extensions;

namespace WelraRix.App.Data.Operations
{
    /// <summary>
    /// Temporary class for storing booking person data. Used by Aircraft class
    /// </summary>
    public class BookPersonObj: WelraRix.Server.Database.NxTableBASE
    {
        public int Pk_TourBooking { get; set; }

        public int Pk_TourBookPerson { get; set; }

        public int Pk_ServiceResAvail { get; set; }

        public string PersonName { get; set; }

        public string OptionCode { get; set; }

        public string Ref { get; set; }

        public string ResNote { get; set; }

        public string ResManager { get; set; }

        public string ResName { get; set; }

        public int BookPersonNum { get; set; }


        public string OptionDetail { get; set; }


        public int PersonWeight { get; set; }

        public int ZoneNum { get; set; }

        public string JumpMaster{ get; set; }

        /// <summary>
        /// Staff weight. ZoneItem.SetService fills it from the resource note, and it is left out of
        /// totals for HC options.
        /// </summary>
        public int JumpMasterWeight { get; set; }

        public string PlaneName { get; set; }
        public string Departure { get; set; }
    }
}
