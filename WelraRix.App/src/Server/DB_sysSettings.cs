/*
 * Declares three string constants valued with their identifiers. There is no PrimaryKey constant.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_sysSettings
    {
        public const string PropertyID = "PropertyID";
        public const string PropertyName = "PropertyName";
        public const string PropertyValue = "PropertyValue";
    }
}
