/*
 * Holds five key strings whose values equal their identifiers, with fk_Staff using the lower-case
 * prefix.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_StaffAvail
{
	public const string PrimaryKey = "PrimaryKey";
	public const string fk_Staff = "fk_Staff";
	public const string StartDateTime = "StartDateTime";
	public const string EndDateTime = "EndDateTime";
	public const string Note = "Note";
}
}
