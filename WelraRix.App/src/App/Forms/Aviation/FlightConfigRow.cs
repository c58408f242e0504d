/*
 * Presents one seating row as three slots (left, centre and right), each holding an optional
 * FlightConfig, and derives display values for each slot from it. Every property of a slot returns
 * null when that slot's FlightConfig is null, so an empty seat yields blank values. The three
 * slots follow the same rules and differ only in which FlightConfig they read.
 */
using static WelraRix.Server.Database.BusinessObjects.AviationBO;

namespace WelraRix.App.Forms.Aviation
{
    public class FlightConfigRow
    {
        public int RowNum { get; set; }
        public FlightConfig LH_FlightConfig { get; set; }
        public FlightConfig CR_FlightConfig { get; set; }
        public FlightConfig RH_FlightConfig { get; set; }

        /// <summary>
        /// Appends the row number to the lateral position, so position "L" in row 3 gives "L3".
        /// </summary>
        public string L_Seat { get { return LH_FlightConfig == null ? null : LH_FlightConfig.LateralPos + RowNum; } }
        /// <summary>
        /// The empty setter accepts and discards writes, so the name can't be changed through the
        /// row.
        /// </summary>
        public string L_Name { get { return LH_FlightConfig == null ? null : LH_FlightConfig.PersonName; }  set { } }
        /// <summary>
        /// An Fk_Staff of 0 selects BookingInfo; any other value selects Certifications.
        /// </summary>
        public string L_Detail { get { return LH_FlightConfig == null ? null : (LH_FlightConfig.Fk_Staff == 0 ? LH_FlightConfig.BookingInfo : LH_FlightConfig.Certifications); } }
        /// <summary>
        /// Sums gear and person weight; a total of exactly 0 is returned as null, so 0 + 0 gives a
        /// blank rather than 0.
        /// </summary>
        public decimal? L_Weigth { get { if (LH_FlightConfig == null){ return null;}decimal weigth = LH_FlightConfig.GearWeight + LH_FlightConfig.PersonWeight;return weigth == 0 ? (decimal?)null : weigth; } }

        public string C_Seat { get { return CR_FlightConfig == null ? null : CR_FlightConfig.LateralPos + RowNum; } }
        public string C_Name { get { return CR_FlightConfig == null ? null : CR_FlightConfig.PersonName; } set { } }
        public string C_Detail { get { return CR_FlightConfig == null ? null : (CR_FlightConfig.Fk_Staff == 0 ? CR_FlightConfig.BookingInfo : CR_FlightConfig.Certifications); } }
        public decimal? C_Weigth { get { if (CR_FlightConfig == null){return null;} decimal weigth = CR_FlightConfig.GearWeight + CR_FlightConfig.PersonWeight; return weigth == 0 ? (decimal?)null : weigth; } }

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public string Spacer { get { return ""; } }

        public string R_Seat { get { return RH_FlightConfig == null ? null : RH_FlightConfig.LateralPos + RowNum; } }
        public string R_Name { get { return RH_FlightConfig == null ? null : RH_FlightConfig.PersonName; } set { } }
        public string R_Detail { get { return RH_FlightConfig == null ? null : (RH_FlightConfig.Fk_Staff == 0 ? RH_FlightConfig.BookingInfo : RH_FlightConfig.Certifications); } }
        public decimal? R_Weigth { get { if (RH_FlightConfig == null){ return null; }decimal weigth = RH_FlightConfig.GearWeight + RH_FlightConfig.PersonWeight; return weigth == 0 ? (decimal?)null : weigth; } }
    }
}
