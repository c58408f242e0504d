/*
 * Contract for tax-rate lookups and decimal amount conversions with tax added or removed, where
 * overloads take a rounding value or a date.
 */
using System;

namespace WelraRix.Base.TaxHelper
{
    public interface ITax
    {
        decimal TaxRate();
        decimal TaxRate(DateTime date);
        decimal AddTax(decimal toAmount);
        /// <summary>
        /// Only AddTax and RemoveTax offer a rounding overload; TaxToAdd and TaxComponentOf do not.
        /// </summary>
        decimal AddTax(decimal toAmount, int rounding);
        decimal AddTax(decimal toAmount, DateTime atDate);
        decimal RemoveTax(decimal fromAmount);
        decimal RemoveTax(decimal fromAmount, int rounding);
        decimal RemoveTax(decimal fromAmount, DateTime atDate);
        decimal TaxToAdd(decimal toAmount);
        decimal TaxToAdd(decimal toAmount, DateTime atDate);
        decimal TaxComponentOf(decimal amount);
        decimal TaxComponentOf(decimal amount, DateTime atDate);
        decimal RoundForCash(decimal amount);
        /// <summary>
        /// Both get and set are declared, so implementations must let callers change the code.
        /// </summary>
        string ISO3166CountryCode { get; set; }
    }
}
