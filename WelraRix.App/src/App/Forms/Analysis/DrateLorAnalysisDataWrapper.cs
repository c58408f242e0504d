using System;
using WelraRix.Data;

namespace WelraRix.App.Forms.Analysis
{
    /// <summary>
    /// One option analysis row as the pivot's fields read it: the start time split into its parts
    /// and the sums under their field names.
    /// </summary>
    public class DrateLorAnalysisDataWrapper
    {
        private readonly View_OptionAnalysisRow _Row;

        public DrateLorAnalysisDataWrapper(View_OptionAnalysisRow row)
        {
            _Row = row;
        }

        public int Hour => _Row.StartDateTime.Hour;
        public int Year => _Row.StartDateTime.Year;
        public int Month => _Row.StartDateTime.Month;
        public DayOfWeek DayOfWeek => _Row.StartDateTime.DayOfWeek;
        public string AccountGroup => _Row.AccountGroup;
        public string AccountName => _Row.AccountName;
        public string BusinessUnits => _Row.BusinessUnits;
        public string OptionName => _Row.OptionName;
        public string ProdName => _Row.ProdName;
        public string UserCodeInitial => _Row.UserCodeInitial;
        public int Units => _Row.SumD_units ?? 0;
        public decimal Amount => _Row.Sum_AmontInc ?? 0;
        public int? Age => _Row.Age;
        public string Gender => _Row.Gender;
        public int Type => _Row.DetailTypeE;
        public string CountryGroup => _Row.CountryGroup;
        public int Places => _Row.SumD_Places ?? 0;
    }
}
