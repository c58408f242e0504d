/*
 * Carries a booking and a promotion key or promo code, plus a list of promotions, each with
 * validity, auto-apply, a calculated result, a summary and an amount including tax.
 */
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
    public class PromotionDTO : AppBaseDTO
    {
        public class Promotion
        {
            public int Pk_Promotion { get; set; }
            public string PromoCode { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public bool IsValid { get; set; }
            public bool AutoApply { get; set; }
            public string CalcResult { get; set; }
            public string Summary { get; set; }
            public decimal AmountIncTax { get; set; }
        }

        public int Pk_TourBooking { get; set; }
        public int Pk_Promotion { get; set; }
        public string PromoCode { get; set; }
        /// <summary>
        /// No constructor creates this list, so it is null until it is assigned.
        /// </summary>
        public List<Promotion> Promotions { get; set; }
    }
}
