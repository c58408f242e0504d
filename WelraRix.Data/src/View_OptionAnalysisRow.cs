/*
 * Flat row of account, product, tour booking and option fields; the nullable members can hold null
 * where no value exists, unlike the non-nullable ints and DateTime, which default to zero.
 */
using System;

namespace WelraRix.Data {
    public class View_OptionAnalysisRow {
        public string AccountName { get; set; }
        public string AccountGroup { get; set; }
        public string BusinessUnits { get; set; }
        public string ProdName { get; set; }
        public int TourBookID { get; set; }
        /// <summary>
        /// Left unset, this stays DateTime.MinValue.
        /// </summary>
        public DateTime StartDateTime { get; set; }
        public string UserCodeInitial { get; set; }
        public string OptionName { get; set; }
        public int? SumD_units { get; set; }
        public decimal? Sum_AmontInc { get; set; }
        public string CountryGroup { get; set; }
        public int? Age { get; set; }
        public string Gender { get; set; }
        public int DetailTypeE { get; set; }
        public int? SumD_Places { get; set; }
    }
}
