/*
 * Holds one constant, Active, and unlike its sibling classes has no PrimaryKey entry.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_ProductGroupProduct
{
	public const string Active = "Active";
}
}
