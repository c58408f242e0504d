/*
 * Holds eleven key strings whose values equal their identifiers. StartDateTime and EndDateTime
 * reuse the same text as the API log and staff availability constants, so one string appears under
 * several classes.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_ResourceManagerSpaceLock
{
	public const string PrimaryKey = "PrimaryKey";
	public const string fk_Resource = "fk_Resource";
	public const string fk_SysUser = "fk_SysUser";
	public const string StartDateTime = "StartDateTime";
	public const string EndDateTime = "EndDateTime";
	public const string DepartureKey = "DepartureKey";
	public const string Units = "Units";
	public const string LockNxID = "LockNxID";
	public const string LockSource = "LockSource";
	public const string AddedDateTime = "AddedDateTime";
	public const string ExpiresDateTime = "ExpiresDateTime";
}
}
