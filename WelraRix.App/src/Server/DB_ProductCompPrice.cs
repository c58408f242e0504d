/*
 * Holds five key strings; the fk_ProductComp value here differs in spelling from fk_ProdComp in
 * the booking component constants.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_ProductCompPrice
{
	public const string PrimaryKey = "PrimaryKey";
	public const string fk_ProductComp = "fk_ProductComp";
	public const string OptionCode = "OptionCode";
	public const string UnitPriceEx = "UnitPriceEx";
	public const string PlacesPerUnit = "PlacesPerUnit";
}
}
