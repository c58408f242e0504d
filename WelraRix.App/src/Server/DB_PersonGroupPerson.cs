/*
 * Holds three key strings; the Fk_ entries keep a capital F in their values.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_PersonGroupPerson
{
	public const string PrimaryKey = "PrimaryKey";
	public const string Fk_PersonGroup = "Fk_PersonGroup";
	public const string Fk_Person = "Fk_Person";
}
}
