/*
 * String constants naming the columns of a customer luggage record: orders, locations, units, move
 * time and note.
 */
namespace WelraRix.Server
{
public class DB_CustomerLuggage
{


public const string FromOrder = "FromOrder";
public const string PrimaryKey = "PrimaryKey";
public const string ToOrder = "ToOrder";
public const string MoveDateTime = "MoveDateTime";
public const string Units = "Units";
public const string FromLoc = "FromLoc";
public const string ToLoc = "ToLoc";
public const string LuggageNote = "LuggageNote";

}
}
