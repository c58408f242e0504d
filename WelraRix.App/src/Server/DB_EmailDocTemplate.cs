/*
 * Defines nine string constants whose values are spelled the same as their identifiers; being
 * const, they can serve as switch case labels or attribute arguments.
 */
using System.Data.SqlClient;
using System.Web;

namespace WelraRix.Server
{
public class DB_EmailDocTemplate
{
	public const string PrimaryKey = "PrimaryKey";
	public const string TemplateName = "TemplateName";
	public const string ViewName = "ViewName";
	public const string FromAddress = "FromAddress";
	public const string BccAddress = "BccAddress";
	public const string Subject = "Subject";
	public const string Data = "Data";
	public const string Size = "Size";
	public const string Active = "Active";
}
}
