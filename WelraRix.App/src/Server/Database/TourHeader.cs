/*
 * Declares the account type and ownership codes of a tour header; eOwnership has no zero member,
 * so its default value is undeclared.
 */
namespace WelraRix.Server.Database
{

    public class TourHeader
    {

        public enum eAccountType
        {
            Undefined = 0,
            Debtor = 10,
            Creditor = 20,
            Deposit = 30,
            Cash = 40
        }

        public enum eOwnership
        {
            Agent = 10,
            Operator = 20,
            Reopened = 30
        }

    }

}
