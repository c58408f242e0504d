/*
 * Holds product setup shapes. PriceSeasonOption is a priced option row for a season and takes its
 * other members from NxTableBASE. Setup gathers one product's components, the prices and services
 * recorded against them, and the product key. ProductCompPrice and ProductCompService each carry
 * an fk_ProductComp value beside their own PrimaryKey, but nothing here enforces that the value
 * matches an existing component.
 */
using System.Collections.Generic;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class ProductSetupBO
    {
        /// <summary>
        /// The Ex and Inc figures for both cost and price are four separate stored values. Updating
        /// one does not update its partner.
        /// </summary>
        public class PriceSeasonOption : NxTableBASE
        {
            public string CodeAs { get; set; }
            public string CodeOptionAs { get; set; }
            /// <summary>
            /// Nullable int key beside a string code for the same price code; either one can be
            /// empty on its own.
            /// </summary>
            public int? Fk_PriceCode { get; set; }
            public string GkPriceCode { get; set; }
            public int OptionAttribs { get; set; }
            public string OptionCode { get; set; }
            public int OrderNum { get; set; }
            /// <summary>
            /// Places/Passengers Per Unit
            /// </summary>
            public int PlacesPU { get; set; }
            public int PriceSeasonID { get; set; }
            public int PriceSeasonOptionID { get; set; }
            public int Fk_PriceSeasonOption { get; set; }
            public string SectorCodeFrom { get; set; }
            public string SectorCodeTo { get; set; }
            public decimal UnitCostEx { get; set; }
            public decimal UnitCostInc { get; set; }
            public decimal UnitPriceEx { get; set; }
            public decimal UnitPriceInc { get; set; }
            public int? Fk_PriceOption { get; set; }
        }

        public class Setup
        {
            /// <summary>
            /// Starts all three lists empty so a new Setup can be filled with Add calls straight
            /// away.
            /// </summary>
            public Setup()
            {
                ProductComps = new List<ProductComp>();
                ProductCompPrices = new List<ProductCompPrice>();
                ProductCompServices = new List<ProductCompService>();
            }
            public int fk_Product { get; set; }
            public List<ProductComp> ProductComps { get; set; }
            public List<ProductCompPrice> ProductCompPrices { get; set; }
            public List<ProductCompService> ProductCompServices { get; set; }
        }

        public class ProductComp
        {
            public int PrimaryKey { get; set; }
            public string Name { get; set; }
            public bool IsPrimary { get; set; }
            public int ListOrder { get; set; }
            public bool Required { get; set; }
            public string RevenueSplit { get; set; }
            public bool HasService { get; set; }
            
        }

        public class ProductCompPrice
        {
            public int PrimaryKey { get; set; }
            public int fk_ProductComp { get; set; }
            public string OptionCode { get; set; }
            public decimal UnitPriceEx { get; set; }
            /// <summary>
            /// Matches PlacesPU on PriceSeasonOption in meaning, but is kept under a different name
            /// here.
            /// </summary>
            public int PlacesPerUnit { get; set; }
        }

        public class ProductCompService
        {
            public int PrimaryKey { get; set; }
            public int fk_ProductComp { get; set; }
            public int fk_Service { get; set; }
            public int TimeOffset { get; set; }
            public int TimeSensitivity { get; set; }
        }
    }
}
