/*
 * Holds six key strings matching their identifiers; TableName, TablePKName and TablePK are
 * separate keys, not one combined value.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_SyncChange
{
	public const string PrimaryKey = "PrimaryKey";
	public const string AuditDate = "AuditDate";
	public const string ChangeType = "ChangeType";
	public const string TableName = "TableName";
	public const string TablePKName = "TablePKName";
	public const string TablePK = "TablePK";
}
}
