/*
 * Holds eight key strings matching their identifiers; LockNxID, LockSource, AddedDateTime and
 * ExpiresDateTime share their text with the resource lock constants, while DepartureCode differs
 * from DepartureKey there.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_ServiceAvailSpaceLock
{
	public const string PrimaryKey = "PrimaryKey";
	public const string fk_ServiceAvail = "fk_ServiceAvail";
	public const string Places = "Places";
	public const string LockNxID = "LockNxID";
	public const string LockSource = "LockSource";
	public const string DepartureCode = "DepartureCode";
	public const string AddedDateTime = "AddedDateTime";
	public const string ExpiresDateTime = "ExpiresDateTime";
}
}
