/*
 * Groups ten string constants whose values repeat their own identifiers, so callers refer to each
 * key through a compile-time checked name instead of literal text.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_ApiLog
{
	public const string PrimaryKey = "PrimaryKey";
	public const string fk_ApiUser = "fk_ApiUser";
	public const string UrlPath = "UrlPath";
	public const string Method = "Method";
	public const string Input_Params = "Input_Params";
	public const string Input_Json = "Input_Json";
	public const string StartDateTime = "StartDateTime";
	public const string EndDateTime = "EndDateTime";
	public const string fk_Account = "fk_Account";
	public const string Result_Json = "Result_Json";
}
}
