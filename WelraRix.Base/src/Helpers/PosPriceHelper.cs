using WelraRix.Base.TaxHelper;
using System;
using WelraRix.Base.Extensions;

namespace WelraRix.Base.Helpers
{
    /// <summary>
    /// Works out one sale line. The ex-tax amount and tax are kept to 4 decimal places, and only
    /// the inc-tax total is rounded to cents.
    /// </summary>
    public class PosPriceHelper
    {
        // Results...
        public int Units { get; private set; }
        public decimal UnitPriceEx { get; private set; }
        public decimal UnitPriceInc { get; private set; }

        public decimal LineDiscountEx { get; private set; }
        public decimal LineDiscountInc { get; private set; }
        public decimal UnitLineDiscountInc { get; private set; }

        public decimal AmountEx { get; private set; }
        public decimal AmountGst { get; private set; }
        public decimal AmountInc { get; private set; }

        public decimal LineRounding { get; private set; }

        /// <summary>
        /// Convenience method to perform calculations for a single line item amount.
        /// </summary>
        /// <param name="taxHelper">Tax helper to use for calculations.</param>
        /// <param name="unitPriceEx">Price Per Unit Excluding Tax</param>
        /// <param name="lineDiscountEx">Line Discount Excluding tax</param>
        /// <param name="units">POS Units</param>
        /// <returns>Line discount including tax.</returns>
        public decimal CalculateLineDiscountInc(ITax taxHelper, decimal unitPriceEx, decimal lineDiscountEx, int units)
        {
            RecalculateAmounts(taxHelper, unitPriceEx, lineDiscountEx, units);

            return LineDiscountInc;
        }

        // Primary for caculating line amounts for a single line item.
        public void RecalculateAmounts(ITax taxHelper, decimal unitPriceEx, decimal lineDiscountEx, int units)
        {
            UnitPriceInc = 0;
            LineDiscountInc = 0;
            UnitLineDiscountInc = 0;

            AmountEx = 0;
            AmountGst = 0;
            AmountInc = 0;

            LineRounding = 0;

            UnitPriceEx = unitPriceEx;
            LineDiscountEx = lineDiscountEx;
            Units = units;

            UnitPriceEx = Math.Round(UnitPriceEx, 4);
            LineDiscountEx = Math.Round(LineDiscountEx, 4);

            // Calculate result...
            AmountEx = Math.Round(UnitPriceEx * Units - LineDiscountEx, 4);
            AmountGst = Math.Round(taxHelper.TaxToAdd(AmountEx), 4);

            decimal total = AmountEx + AmountGst;

            AmountInc = Math.Round(total, 2);
            // The result is the inc-tax amount minus the unrounded total. For example, a total of
            // 10.0049 rounds to 10.00, giving -0.0049. Math.Round uses banker's rounding here.
            LineRounding = AmountInc - total;

            UnitPriceInc = Math.Round(taxHelper.AddTax(UnitPriceEx), 2);
            // This is the difference between the undiscounted inc-tax price and the actual amount,
            // so it also absorbs cent rounding.
            LineDiscountInc = UnitPriceInc * Units - AmountInc;
            // Throws DivideByZeroException when units is 0.
            UnitLineDiscountInc = (LineDiscountInc / Units);
        }
    }
}
