/*
 * Holds four string constants, each whose value is its own identifier, usable as field keys.
 */
namespace WelraRix.Server
{
    public class DB_ResourceProduct
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string fk_Product = "fk_Product";
        public const string fk_Resource = "fk_Resource";
        public const string Active = "Active";
    }
}
