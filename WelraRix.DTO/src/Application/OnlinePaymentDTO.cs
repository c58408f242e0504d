/*
 * Property bag for one online payment. AmountRequested and AmountSettled are separate decimals
 * with no check tying them. Nothing here derives PaymentSuccessful from them.
 */
namespace WelraRix.DTO.Application
{
	public class OnlinePaymentDTO : Public.BaseDTO
	{
		public int Pk_PosTransaction { get; set; }

		public	decimal AmountRequested { get; set; }

		public	string PosTransPayOnline_NxID { get; set; }

		public	string MerchantReference { get; set; }

		public string	TxnData1 { get; set; }

		public string	TxnData2 { get; set; }

		public string	TxnData3 { get; set; }

		public decimal	AmountSettled { get; set; }

		public bool PaymentSuccessful { get; set; }
	}
}
