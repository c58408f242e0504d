/*
 * Checks that TaxHelperFactory maps a server code to a tax type through a list of server|code
 * pairs and returns the matching ITax, along with the rates and cash rounding each one applies.
 */
using System;
using WelraRix.Base.TaxHelper;
using Xunit;

namespace WelraRix.Tests.Base
{
    // The session takes its tax calculator from TaxHelperFactory; sales and stock prices go through it.
    public class TaxHelperTests
    {
        private static readonly DateTime SaleDate = new DateTime(2024, 3, 5);

        [Fact]
        public void NzServerAddsAndRemovesFifteenPercentGst()
        {
            var factory = new TaxHelperFactory();
            // Pairs are separated by commas and may carry spaces; WLG maps to NZ.
            ITax tax = factory.GetTaxHelper(factory.GetTaxType("WLG", "SYD|AUS, WLG|NZ"));

            Assert.Equal(115m, tax.AddTax(100m, SaleDate));
            Assert.Equal(100m, tax.RemoveTax(115m, SaleDate));
            Assert.Equal(15m, tax.TaxComponentOf(115m, SaleDate));
            // 1.15 lies half way between the 10-cent steps 1.10 and 1.20 and goes down to 1.10.
            Assert.Equal(1.10m, tax.RoundForCash(1.15m));
        }

        [Fact]
        public void NzRateBeforeOctober2010IsTwelveAndAHalfPercent()
        {
            ITax tax = new TaxHelperFactory().GetTaxHelper(TaxHelperFactory.eTaxType.NZ);

            Assert.Equal(12.5m, tax.TaxToAdd(100m, new DateTime(2010, 9, 30)));
        }

        [Fact]
        public void AusServerAddsTenPercentAndRoundsCashToFiveCents()
        {
            // The server code matches without case.
            ITax tax = new TaxHelperFactory().GetTaxHelper("syd", "WLG|NZ,SYD|AUS");

            Assert.Equal(110m, tax.AddTax(100m, SaleDate));
            Assert.Equal("AU", tax.ISO3166CountryCode);
            // 1.025 lies half way between 1.00 and 1.05 and goes up to 1.05.
            Assert.Equal(1.05m, tax.RoundForCash(1.025m));
        }

        [Fact]
        public void UnknownTaxCodeIsRefusedAndUnlistedServerFallsBackToNz()
        {
            var factory = new TaxHelperFactory();

            var ex = Assert.Throws<Exception>(() => factory.GetTaxType("SYD", "SYD|XYZ"));
            Assert.Contains("'XYZ' is not recognised", ex.Message);
            // A server missing from the list gets NZ, while NotSet has no calculator.
            Assert.Equal(TaxHelperFactory.eTaxType.NZ, factory.GetTaxType("AKL", "SYD|AUS"));
            Assert.Throws<NotImplementedException>(() => factory.GetTaxHelper(TaxHelperFactory.eTaxType.NotSet));
        }
    }
}
