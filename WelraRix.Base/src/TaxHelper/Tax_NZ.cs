/*
 * Gives TaxBASE the NZ multipliers, 1.125 at or before the cutoff and 1.15 after it, and rounds
 * amounts to one decimal place for cash.
 */
using System;
using System.Linq;

namespace WelraRix.Base.TaxHelper
{
    public class Tax_NZ : TaxBASE, ITax
    {
        // rates from start of time until this date
        private static readonly decimal GSTRate1 = 1.125M;
        // rates from this date onwards
        private static readonly decimal GSTRate2 = 1.15M;

        public Tax_NZ()
            : base(GSTRate1, GSTRate2, new DateTime(2010, 10, 1), "NZ")
        {
        }

        public decimal RoundForCash(decimal amount)
        {
            // Halves round toward zero: 1.25 gives 1.2 and 1.35 gives 1.4, each a gap of 0.05, so
            // truncation yields 1.2 and 1.3.
            decimal lCashRound = Math.Round(amount, 1, MidpointRounding.ToEven);
            if (Math.Abs(amount - lCashRound) == 0.05M)
                lCashRound = Math.Truncate(amount * 10) / 10;
            return lCashRound;
        }
    }
}
