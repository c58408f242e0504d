/*
 * Holds four string constants; Fk_Flight and Fk_Location keep a capital F in both identifier and
 * value.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_FlightLocation
{
	public const string PrimaryKey = "PrimaryKey";
	public const string Fk_Flight = "Fk_Flight";
	public const string Fk_Location = "Fk_Location";
	public const string RoleE = "RoleE";
}
}
