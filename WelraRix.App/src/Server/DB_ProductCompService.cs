/*
 * Holds five key strings whose values equal their names; fk_ProductComp matches the same text used
 * in the price constants.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_ProductCompService
{
	public const string PrimaryKey = "PrimaryKey";
	public const string fk_ProductComp = "fk_ProductComp";
	public const string fk_Service = "fk_Service";
	public const string TimeOffset = "TimeOffset";
	public const string TimeSensitivity = "TimeSensitivity";
}
}
