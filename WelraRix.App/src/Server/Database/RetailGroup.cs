/*
 * Lists retail group kinds; Retail is 0, so it is the default.
 */
namespace WelraRix.Server.Database
{
    public class RetailGroup
    {
		public enum eRetailGroupType
        {
			Retail = 0,
			GiftVoucher = 1,
			Ticket = 2
		}
    }
}
