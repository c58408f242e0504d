/*
 * Names a source and a target price season, a price code, and whether existing pricing is
 * overwritten during the copy.
 */
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
    public class PriceSeasonCopyDTO : AppBaseDTO
    {
        public int CopyFromPriceSeasonID { get; set; }
        public int CopyToPriceSeasonID { get; set; }
        public string GkPriceCode { get; set; }
        public bool OverwritePricing { get; set; }
    }
}
