/*
 * Declares seven string constants whose values spell their identifiers.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_sysMenu
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string Caption = "Caption";
        public const string Heading = "Heading";
        public const string Licensed = "Licensed";
        public const string MenuData = "MenuData";
        public const string SubCaption = "SubCaption";
        public const string Active = "Active";
    }
}
