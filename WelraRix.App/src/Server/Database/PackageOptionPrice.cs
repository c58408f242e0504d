/*
 * Groups the string names of two price attributes under the nested Attribs class.
 */
namespace WelraRix.Server.Database
{
    public class PackageOptionPrice : NxTableBASE
    {
        public class Attribs
        {
            public const string Fixed_base_price = "fixed_base_price";
            public const string Per_booking = "per_booking";
        }
    }
}
