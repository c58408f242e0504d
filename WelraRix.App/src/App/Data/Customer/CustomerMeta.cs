/*
 * Holds lookup data for customer screens; the constructor starts MarketingRegions as an empty
 * list, which CustomerController.GetCustomerMeta replaces.
 */
using System.Collections.Generic;

namespace WelraRix.App.Data.Customer
{
    public class CustomerMeta
    {
        public List<MarketingRegion> MarketingRegions { get; set; }

        public CustomerMeta()
        {
            this.MarketingRegions = new List<MarketingRegion>();
        }

        public class MarketingRegion
        {
            public int ID { get; set; }
            public string Name { get; set; }
        }
    }
}
