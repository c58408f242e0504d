/*
 * Plain data holders for business units: one carries a unit with its customer and accounts contact
 * details, the other links a machine name to a unit with an optional override.
 */
using WelraRix.Utility;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class BusinessUnitBO
    {
        public class BusinessUnit
        {
            public int Fk_BusinessUnit { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string PhoneForCustomers { get; set; }
            public string EmailForCustomers { get; set; }
            public string PhoneForAccounts { get; set; }
            public string EmailForAccounts { get; set; }

            public override string ToString()
            {
                // Shows the name, then the code in parentheses, so Name "North" with Code "N1"
                // gives "North (N1)".
                return $"{Name} ({Code})";
            }
        }

        public class MachineBusinessUnit
        {
            public string MachineName { get; set; }
            public int? Fk_BusinessUnit { get; set; }
            public int? Fk_BusinessUnit_Override { get; set; }
        }
    }
}
