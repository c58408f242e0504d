/*
 * Holds four key strings matching their identifiers, including the generic pair Name and Value.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_SettingsUser
{
	public const string PrimaryKey = "PrimaryKey";
	public const string fk_SysUser = "fk_SysUser";
	public const string Name = "Name";
	public const string Value = "Value";
}
}
