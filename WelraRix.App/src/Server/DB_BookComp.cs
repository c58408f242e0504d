/*
 * Supplies thirteen string constants, each holding exactly its own identifier text.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_BookComp
{
	public const string PrimaryKey = "PrimaryKey";
	public const string NxID = "NxID";
	public const string fk_Booking = "fk_Booking";
	/// <summary>
	/// The value is fk_ProdComp, a different string from the fk_ProductComp used by the product
	/// component constants.
	/// </summary>
	public const string fk_ProdComp = "fk_ProdComp";
	public const string fk_Service = "fk_Service";
	public const string fk_ServiceAvail = "fk_ServiceAvail";
	public const string fk_Resource = "fk_Resource";
	public const string fk_SysUser = "fk_SysUser";
	public const string Places = "Places";
	public const string Pickup = "Pickup";
	public const string PickupTime = "PickupTime";
	public const string Dropoff = "Dropoff";
	public const string DropoffTime = "DropoffTime";
}
}
