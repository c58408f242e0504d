/*
 * Declares five string constants, each valued with its identifier. Unlike most classes here, it
 * has no PrimaryKey.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_TourBookDetail
    {
        public const string Fk_Resource = "Fk_Resource";
        public const string NxID = "NxID";
        public const string Commission = "Commission";
        public const string Fk_TourBookService = "Fk_TourBookService";
        public const string PromDisc = "PromDisc";
    }
}
