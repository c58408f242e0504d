/*
 * Declares seven string constants, each valued with its own identifier.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_ServiceSector
    {
        public const string PrimaryKey = "PrimaryKey";
        public const string SectorCode = "SectorCode";
        public const string SectorName = "SectorName";
        public const string SectorNote = "SectorNote";
        public const string SectorSvrCode = "SectorSvrCode";
        public const string Active = "Active";
        /// <summary>
        /// Starts with lower-case letters, unlike every other name in this class.
        /// </summary>
        public const string gkSectorCode = "gkSectorCode";
    }
}
