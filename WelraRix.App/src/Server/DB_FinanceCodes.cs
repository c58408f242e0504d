/*
 * Holds two key strings; Fk_BusinessUnit's value is spelled lower-case, fk_BusinessUnit.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_FinanceCodes
{
	public const string PrimaryKey = "PrimaryKey";
	public const string Fk_BusinessUnit = "fk_BusinessUnit";
}
}
