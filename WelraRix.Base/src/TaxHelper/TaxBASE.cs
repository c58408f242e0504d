using System;
using System.Linq;

namespace WelraRix.Base.TaxHelper
{
    /// <summary>
    /// Rates are stored as multipliers, e.g. 1.15 for 15%, not as fractions.
    /// </summary>
    public class TaxBASE
    {
        private decimal GSTRate1 { get; set; }
        private decimal GSTRate2 { get; set; }
        private DateTime CutoffDate2 { get; set; }

        public string ISO3166CountryCode { get; set; }

        public TaxBASE(decimal gstRate1, decimal gstRate2, DateTime cutOffDate2, string iso3166CountryCode)
        {
            this.GSTRate1 = gstRate1;
            this.GSTRate2 = gstRate2;
            this.CutoffDate2 = cutOffDate2;
            this.ISO3166CountryCode = iso3166CountryCode;
        }
        /// <summary>
        /// Returns the tax rate that will apply today
        /// </summary>
        /// <returns></returns>
        public decimal TaxRate()
        {
            // Uses local machine time.
            return this.TaxRate(DateTime.Now);
        }

        public decimal TaxRate(DateTime date)
        {
            // A date exactly equal to the cutoff still gets rate 1. With a midnight cutoff, any
            // later time that day gets rate 2.
            if (date > this.CutoffDate2)
            {
                return this.GSTRate2;
            }
            else
            {
                return this.GSTRate1;
            }
        }

        /// <summary>
        /// Applies the tax that would be paid if the taxable amount were purchased today
        /// </summary>
        public decimal AddTax(decimal toAmount)
        {
            return this.AddTax(toAmount, DateTime.Now);
        }

        /// <summary>
        /// Applies the tax at the specified rounding
        /// </summary>
        /// <param name="toAmount"></param>
        /// <param name="rounding"></param>
        /// <returns></returns>
        public decimal AddTax(decimal toAmount, int rounding)
        {
            // Rounds the taxed total, not the tax, with Math.Round's default round-half-to-even.
            return Math.Round(this.AddTax(toAmount, DateTime.Now), rounding);
        }

        /// <summary>
        /// Applies the tax that would be paid if the taxable amount were purchased on a
        /// specific date.
        /// </summary>
        /// <param name="toAmount"></param>
        /// <param name="atDate"></param>
        /// <returns></returns>
        public decimal AddTax(decimal toAmount, DateTime atDate)
        {
            return this.TaxToAdd(toAmount, atDate) + toAmount;
        }

        /// <summary>
        /// removes the tax component from an amount that included tax at today's rate of tax
        /// </summary>
        public decimal RemoveTax(decimal fromAmount)
        {
            return this.RemoveTax(fromAmount, DateTime.Now);
        }

        /// <summary>
        /// removes the tax component from an amount that included tax giving the required rounding
        /// </summary>
        public decimal RemoveTax(decimal fromAmount, int rounding)
        {
            return Math.Round(this.RemoveTax(fromAmount, DateTime.Now), rounding);
        }

        /// <summary>
        /// removes the tax component from an amount giving a date at which the tax was determined
        /// </summary>
        public decimal RemoveTax(decimal fromAmount, DateTime atDate)
        {
            // Dividing by the multiplier removes tax: 115 at 1.15 gives 100.
            return fromAmount / (this.TaxRate(atDate));
        }

        public decimal TaxToAdd(decimal toAmount)
        {
            return this.TaxToAdd(toAmount, DateTime.Now);
        }

        public decimal TaxToAdd(decimal toAmount, DateTime atDate)
        {
            // The multiplier minus one is the tax fraction: 100 at 1.15 gives 15.
            return toAmount * (this.TaxRate(atDate) - decimal.One);
        }

        public decimal TaxComponentOf(decimal amount)
        {
            return this.TaxComponentOf(amount, DateTime.Now);
        }

        public decimal TaxComponentOf(decimal amount, DateTime atDate)
        {
            // The tax inside a taxed amount: 115 at 1.15 gives 115 - 100 = 15.
            return amount - this.RemoveTax(amount, atDate);
        }
    }
}
