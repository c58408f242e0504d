/*
 * Holds ten key strings whose values match their identifiers; as const members they are reached
 * through the type name, such as DB_PromotionVoucher.VoucherKey, not through an instance.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_PromotionVoucher
{
	public const string PrimaryKey = "PrimaryKey";
	public const string fk_Series = "fk_Series";
	public const string VoucherKey = "VoucherKey";
	public const string RedeemDateTime = "RedeemDateTime";
	public const string RedeemCount = "RedeemCount";
	public const string fk_PosTransaction = "fk_PosTransaction";
	public const string CreatedDateTime = "CreatedDateTime";
	public const string ExpiryDate = "ExpiryDate";
	public const string UserCode = "UserCode";
	public const string GroupID = "GroupID";
}
}
