/*
 * Holds eleven key strings whose values equal their identifiers. Two of them, fk_TourBooking and
 * fk_Customer, use the lower-case fk_ prefix; UserCode has the same text as in the promotion
 * voucher constants.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_TextMessageStatusLog
{
	public const string PrimaryKey = "PrimaryKey";
	public const string PhoneNumber = "PhoneNumber";
	public const string StatusDateTime = "StatusDateTime";
	public const string TextMessage = "TextMessage";
	public const string LastCheckedDateTime = "LastCheckedDateTime";
	public const string LastStatusE = "LastStatusE";
	public const string LastStatusResult = "LastStatusResult";
	public const string UserCode = "UserCode";
	public const string fk_TourBooking = "fk_TourBooking";
	public const string fk_Customer = "fk_Customer";
	public const string MessageID = "MessageID";
}
}
