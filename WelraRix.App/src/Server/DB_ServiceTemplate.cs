/*
 * Declares seven string constants whose values spell their identifiers. ServiceDate is shared by
 * name with DB_ServiceAvail.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_ServiceTemplate
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string Fk_Contact = "Fk_Contact";
        public const string Name = "Name";
        public const string Note = "Note";
        public const string Colour = "Colour";
        public const string Active = "Active";
        public const string ServiceDate = "ServiceDate";
    }
}
