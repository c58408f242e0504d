/*
 * Describes a web payment: a total Amount with type, details and a GUID, plus a list that spreads
 * money across bookings by BookingID. The constructor creates that list so entries can be added at
 * once.
 */
namespace WelraRix.DTO.Public
{
    using System.Collections.Generic;

    public class WebPaymentDTO : BaseDTO
    {
        public WebPaymentDTO()
        {
            this.Payments = new List<Payment>();
        }

        public List<Payment> Payments { get; set; }
        public string AccountCode {get; set;}
        public decimal Amount { get; set; }
        public string Details { get; set; }
        public string PaymentType { get; set; }
        public string PaymentGuid { get; set; }
        public string CountryOrigin { get; set; }
        public string ExtraInfo { get; set; }

        /// <summary>
        /// One booking's share of the payment. Nothing here checks that the shares add up to the
        /// outer Amount.
        /// </summary>
        public class Payment
        {
            public int BookingID { get; set; }
            public decimal Amount { get; set; }
        }

    }
}
