/*
 * Carries an online payment for a POS transaction: the amount requested, a merchant reference and
 * three free-text data fields, with AmountSettled and PaymentSuccessful holding the outcome.
 */
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
    /// <summary>
    /// Inherits from the Public BaseDTO even though the file imports WelraRix.DTO.System.
    /// </summary>
    public class OnlinePaymentDTO : WelraRix.DTO.Public.BaseDTO
    {
        public int Pk_PosTransaction { get; set; }
        public decimal AmountRequested { get; set; }
        public string PosTransPayOnline_NxID { get; set; }
        public string MerchantReference { get; set; }
        public string TxnData1 { get; set; }
        public string TxnData2 { get; set; }
        public string TxnData3 { get; set; }
        public decimal AmountSettled { get; set; }
        public bool PaymentSuccessful { get; set; }
    }
}
