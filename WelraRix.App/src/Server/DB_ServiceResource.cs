/*
 * Declares seven string constants whose values spell their identifiers. ResGroup also appears in
 * DB_ServiceAvail and DB_ServiceDay.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_ServiceResource
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string ResName = "ResName";
        public const string ResGroup = "ResGroup";
        public const string Fk_Contact = "Fk_Contact";
        public const string Weight = "Weight";
        public const string ResNoteTxt = "ResNoteTxt";
        public const string Active = "Active";
    }
}
