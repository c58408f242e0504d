/*
 * Holds named values in a dictionary and converts the whole dictionary to and from a JSON object
 * string with JavaScriptSerializer. Nested records are kept as lists of dictionaries under the
 * field name plus the -Arr suffix. Set with a JsonData value appends them, and ArrayCount and
 * ArrayItem read them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Web.Script.Serialization;

namespace WelraRix.Base.Helpers
{
  /// <summary>
  /// Simple name/value container that converts to and from JSON - it is similar to Dataset...
  /// </summary>
  public class JsonData
  {
    Dictionary<string, object> dict = new Dictionary<string, object>();
    const string ArraySuffix = "-Arr";

    public JsonData()
    {
    }

    /// <summary>
    /// Creates the data from a JSON object string.
    /// </summary>
    /// <param name="jsonString"></param>
    public JsonData(string jsonString)
    {
      this.Json = jsonString;
    }

    public Dictionary<string, object> Dictionary
    {
      get
      {
        return dict;
      }
    }
    public void Set(string fieldName, string value)
    {
      dict[fieldName] = value;
    }
    public void Set(string fieldName, int value)
    {
      dict[fieldName] = value;
    }
    public void Set(string fieldName, DateTime dt)
    {
      dict[fieldName] = dt.ToString("yyyy-MM-dd HH:mm:ss"); // "0000-00-00 00:00:00"
    }
    /// <summary>
    /// These getters throw KeyNotFoundException for a missing field.
    /// </summary>
    public object Get(string fieldName)
    {
      return dict[fieldName];
    }
    public string GetString(string fieldName)
    {
      return dict[fieldName].ToString();
    }

    /// <summary>
    /// The unboxing cast only succeeds when the stored value is a boxed int.
    /// </summary>
    public int GetInt(string fieldName)
    {
      return (int)dict[fieldName];
    }

    /// <summary>
    /// Reads back the text written by the DateTime overload of Set, parsed with the current
    /// culture.
    /// </summary>
    public DateTime GetDateTime(string fieldName)
    {
      return DateTime.Parse(GetString(fieldName));
    }

    public int ArrayCount(string fieldName)
    {
      string ArrayName = fieldName + ArraySuffix;

      ArrayList itemsList = (ArrayList)dict[ArrayName];
      return itemsList.Count;
    }

    public JsonData ArrayItem(string fieldName, int itemID)
    {
      string ArrayName = fieldName + ArraySuffix;

      ArrayList itemsList = (ArrayList)dict[ArrayName];
      // itemID is zero-based, and the new JsonData wraps the stored dictionary itself.
      return new JsonData() { dict = (Dictionary<string, object>)itemsList[itemID] };
    }

    /// <summary>
    /// Adds the child's own dictionary instance, so later changes to that child show up in this
    /// list.
    /// </summary>
    public void Set(string fieldName, JsonData value)
    {
      string ArrayName = fieldName + ArraySuffix;
      ArrayList itemsList = null;

      if (!dict.ContainsKey(ArrayName))
      {
        itemsList = new ArrayList();
        dict[ArrayName] = itemsList;
      }
      else
      {
        itemsList = (ArrayList)dict[ArrayName];
      }

      itemsList.Add(value.Dictionary);
    }

    public string Json
    {
      get
      {
        JavaScriptSerializer json = new JavaScriptSerializer();

        return json.Serialize(dict);
      }
      // Replaces the whole dictionary, discarding any values set before.
      set
      {
        JavaScriptSerializer Json = new JavaScriptSerializer();

        dict = Json.Deserialize<Dictionary<string, Object>>(value);
      }
    }
  }
}
