/*
 * Holds a single constant, PrimaryKey, whose value is its own name.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_PersonGroup
{
	public const string PrimaryKey = "PrimaryKey";
}
}
