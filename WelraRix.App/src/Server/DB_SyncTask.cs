/*
 * Holds eight key strings matching their identifiers, among them TaskKey, whose text also appears
 * in the mutex task constants, and the Failed and ErrorMsg pair.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_SyncTask
{
	public const string PrimaryKey = "PrimaryKey";
	public const string TaskKey = "TaskKey";
	public const string NxGuid = "NxGuid";
	public const string StartDateTime = "StartDateTime";
	public const string HangfireJobID = "HangfireJobID";
	public const string CompletedDateTime = "CompletedDateTime";
	public const string Failed = "Failed";
	public const string ErrorMsg = "ErrorMsg";
}
}
