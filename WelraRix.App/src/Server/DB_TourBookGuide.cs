/*
 * Declares fourteen string constants whose values spell their identifiers. BookPersonRef and
 * CertsRequired also appear in DB_TourBookPerson.
 */
using System.Data.SqlClient;

namespace WelraRix.Server
{
    public class DB_TourBookGuide
    {
        public const string BookPersonRef = "BookPersonRef";
        public const string DeliveryResult = "DeliveryResult";
        public const string Fk_Flight = "Fk_Flight";
        public const string IsGuide = "IsGuide";
        public const string Options = "Options";
        public const string PrimaryKey = "PrimaryKey";
        public const string Fk_TourBooking = "Fk_TourBooking";
        public const string GroupName = "GroupName";
        public const string ListOrder = "ListOrder";
        public const string PersonName = "PersonName";
        public const string CertsRequired = "CertsRequired";
        public const string DeliveryStatusE = "DeliveryStatusE";
        public const string PersonWeight = "PersonWeight";
        public const string Note = "Note";
    }
}
