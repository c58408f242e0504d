/*
 * Declares thirteen string constants whose values equal their identifiers. Because const values
 * are copied into callers when they compile, a changed value reaches code in other assemblies only
 * after that code is rebuilt.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_MutexTask
{
	public const string PrimaryKey = "PrimaryKey";
	public const string TaskJSON = "TaskJSON";
	public const string FunctionE = "FunctionE";
	public const string StatusE = "StatusE";
	public const string LockKey = "LockKey";
	public const string TaskKey = "TaskKey";
	public const string ParamsJSON = "ParamsJSON";
	public const string ServerVersion = "ServerVersion";
	public const string TryCount = "TryCount";
	public const string RegisteredDateTime = "RegisteredDateTime";
	public const string LastTriedDateTime = "LastTriedDateTime";
	public const string CompletedDateTime = "CompletedDateTime";
	public const string Result = "Result";
}
}
