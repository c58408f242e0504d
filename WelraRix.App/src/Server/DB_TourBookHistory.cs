/*
 * Declares eight string constants, each valued with its identifier.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_TourBookHistory
    {
        public const string BookStatusE = "BookStatusE";
        public const string BookValueInc = "BookValueInc";
        /// <summary>
        /// Spelled Fk_Product with a capital F, while DB_TourBooking spells fk_Product. The same
        /// holds for Fk_CancelReason. The two spellings are different strings.
        /// </summary>
        public const string Fk_Product = "Fk_Product";
        public const string HistoryDateTime = "HistoryDateTime";
        public const string HistoryTxt = "HistoryTxt";
        public const string PrimaryKey = "PrimaryKey";
        public const string Fk_CancelReason = "Fk_CancelReason";
        public const string Pax = "Pax";
    }
}
