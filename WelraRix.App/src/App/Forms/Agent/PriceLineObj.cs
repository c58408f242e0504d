using WelraRix.Base.Extensions;

namespace WelraRix.App.Data.Agent
{
    /// <summary>
    /// One price option of an operator's product in a price season, as the pricing grid edits it:
    /// the retail price, the cost to the agent and the commission between them. The amounts are
    /// held ex tax; the tax-inclusive ones are worked out with the session's tax calculator.
    /// Unless EditCostsOnly is set, a new price keeps the commission rate and moves the cost.
    /// </summary>
    public class PriceLineObj
    {
        private decimal _CommissionRate;

        public int Pk_PriceSeasonOption { get; set; }
        public string OptionCode { get; set; }
        public int ListOrder { get; set; }
        public int PlacesPerUnit { get; set; }
        public string CodeOptionAs { get; set; }
        public bool EditCostsOnly { get; set; }

        public decimal CostEx { get; set; }
        public decimal PriceEx { get; set; }

        public decimal CostInc
        {
            get { return App.Session.TaxCalculator.AddTax(CostEx); }
            set { CostEx = App.Session.TaxCalculator.RemoveTax(value); }
        }

        public decimal PriceInc
        {
            get { return App.Session.TaxCalculator.AddTax(PriceEx); }
            set { PriceEx = App.Session.TaxCalculator.RemoveTax(value); }
        }

        /// <summary>
        /// The commission as a percentage of the price; a line without a price keeps the rate it
        /// was given, and setting the rate moves the cost.
        /// </summary>
        public decimal CommissionRatePercent
        {
            get { return PriceEx == 0 ? _CommissionRate : System.Math.Round((PriceEx - CostEx) / PriceEx * 100, 2); }
            set
            {
                _CommissionRate = value;
                CostEx = PriceEx * (100 - value) / 100;
            }
        }

        public decimal PriceDisplayInc
        {
            get { return PriceInc; }
            set { SetPriceEx(App.Session.TaxCalculator.RemoveTax(value)); }
        }

        public decimal PriceDisplayEx
        {
            get { return PriceEx; }
            set { SetPriceEx(value); }
        }

        public decimal CommissionDollarDisplayInc
        {
            get { return PriceInc - CostInc; }
            set { CostEx = PriceEx - App.Session.TaxCalculator.RemoveTax(value); }
        }

        public decimal CommissionDollarDisplayEx
        {
            get { return PriceEx - CostEx; }
            set { CostEx = PriceEx - value; }
        }

        public decimal CommissionRateDisplay
        {
            get { return CommissionRatePercent; }
            set { CommissionRatePercent = value; }
        }

        /// <summary>
        /// Sets the commission rate from an account's commission ("20" or "20%").
        /// </summary>
        public void SetCommissionRate(string commission)
        {
            CommissionRatePercent = commission.Val();
        }

        private void SetPriceEx(decimal priceEx)
        {
            decimal rate = CommissionRatePercent;
            PriceEx = priceEx;
            if (!EditCostsOnly)
            {
                CommissionRatePercent = rate;
            }
        }
    }
}
