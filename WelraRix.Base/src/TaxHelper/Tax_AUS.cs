using System;
using System.Linq;

namespace WelraRix.Base.TaxHelper
{
    public class Tax_AUS : TaxBASE, ITax
    {
        // rates from start of time until this date
        private static readonly decimal GSTRate1 = 1.10M;
        // rates from this date onwards
        private static readonly decimal GSTRate2 = 1.10M;

        /// <summary>
        /// Both rates are equal, so the date has no effect.
        /// </summary>
        public Tax_AUS()
            : base(GSTRate1, GSTRate2, new DateTime(1900, 1, 1), "AU")
        {
        }

        public decimal RoundForCash(decimal amount)
        {
            // Rounds to the nearest 0.05, with halves away from zero: 1.025 gives 1.05, and 1.024
            // gives 1.00.
            return Math.Round(amount * 20, MidpointRounding.AwayFromZero) / 20;
        }
    }
}
