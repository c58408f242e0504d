/*
 * Holds eight key strings whose values repeat their identifiers; renaming an identifier leaves its
 * string unchanged, so the two drift apart unless both are edited.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_ProductComp
{
	public const string PrimaryKey = "PrimaryKey";
	public const string fk_Product = "fk_Product";
	public const string Name = "Name";
	public const string IsPrimary = "IsPrimary";
	public const string ListOrder = "ListOrder";
	public const string Required = "Required";
	public const string RevenueSplit = "RevenueSplit";
	public const string HasService = "HasService";
}
}
