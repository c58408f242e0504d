/*
 * Column name constants for a text record keyed by area and code.
 */
namespace WelraRix.Server
{
public class DB_TextLibrary
{


public const string PrimaryKey = "PrimaryKey";
public const string Area = "Area";
public const string Code = "Code";
public const string Text = "Text";

}
}
