/*
 * Holds five key strings matching their identifiers; the two person keys differ only by their
 * _Primary and _Secondary suffixes.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_PersonTrustPerson
{
	public const string PrimaryKey = "PrimaryKey";
	public const string Fk_Person_Primary = "Fk_Person_Primary";
	public const string Fk_Person_Secondary = "Fk_Person_Secondary";
	public const string InviteStatusE = "InviteStatusE";
	public const string NxID = "NxID";
}
}
