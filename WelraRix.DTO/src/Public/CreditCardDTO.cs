/*
 * Carries card details for one booking (card type, name, number, expiry date and verification
 * code) along with redirection server, password and account fields.
 */
using System;

namespace WelraRix.DTO.Public
{
    public class CreditCardDTO: BaseDTO
    {
        public string RedirectionServerCode { get; set; }
        public string RedirectionPassword { get; set; }
        public string RedirectionAccount { get; set; }

        public int BookingID { get; set; }
        public string CardType { get; set; }
        public string NameOnCard { get; set; }
        public string CardNumber { get; set; }
        public DateTime CardExpiryDate { get; set; }
        public string VerificationCode { get; set; }
    }
}
