/*
 * Declares six string constants, each equal to its identifier. ResManager reappears in
 * DB_TourBookPerson.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_ServiceResAvail
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string ResourceID = "ResourceID";
        public const string ResManager = "ResManager";
        public const string MaxSpace = "MaxSpace";
        public const string AvailStartDateTime = "AvailStartDateTime";
        public const string ResAvailNote = "ResAvailNote";
    }
}
