/*
 * Declares six string constants, listed alphabetically, each equal to its identifier. FromSectorID
 * and ToSectorID are separate values.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_ServiceSectorPrice
    {
        public const string FromSectorID = "FromSectorID";
        public const string PriceFraction = "PriceFraction";
        public const string PrimaryKey = "PrimaryKey";
        public const string SectorPriceID = "SectorPriceID";
        public const string ServiceID = "ServiceID";
        public const string ToSectorID = "ToSectorID";
    }
}
