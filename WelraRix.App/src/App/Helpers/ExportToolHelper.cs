/*
 * Runs an ordered export script that creates a text file, appends fixed lines to it and merges
 * query result rows into it using brace field templates. CreateFile walks the script items in
 * ItemOrder, first replacing date parameter fields in each item's text and then acting on the
 * item's function. NewFile picks and clears the target path, AppendToFile writes one line, and
 * each SQL item advances an index into the model's ExportData tables. MergeToFile formats every
 * row of the latest SQL result through WriteDataToFile and GetFormattedData, and errors and log
 * text are written back onto each item with colour markup instead of being thrown. The target path
 * is kept in a local variable between items, so a NewFile item must come before the items that
 * write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using static WelraRix.App.App_API.ExportTool.ExportBO;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;

namespace WelraRix.App.Helpers
{
  public class ExportToolHelper
  {
    #region Format strings
    /// <summary>
    /// Colour markup wrapped around log and error text, with each opening tag paired with
    /// CloseColor.
    /// </summary>
    public const string DarkGreen = "<color=0,102,51>";
    public const string DarkRed = "<color=153,0,0>";
    public const string DarkBlue = "<color=0,0,128>";
    public const string CloseColor = "</color>";
    /// <summary>
    /// In a field format, '&lt;' followed by a number sets a fixed column width, for example
    /// {Name|&lt;10}.
    /// </summary>
    private const char FormatChar_PadRight = '<';
    private const char FormatChar_FieldStart = '{';
    private const char FormatChar_FieldEnd = '}';
    /// <summary>
    /// Separates a field's column name from its format string, for example {SaleDate|dd/mm/yyyy}.
    /// </summary>
    private const char FormatChar_FormattingSplit = '|';
    private const char FormatChar_DelimiterDefault = ',';
    #endregion
    #region ExportFunctions
    /// <summary>
    /// Returns true when the model reports no script errors after the run; the loop stops early
    /// only when a NewFile item fails.
    /// </summary>
    public bool CreateFile(ExportScript model)
    {
      string virtualFullName = "";
      string errorMessage = "";
      // Starts at -1 so that the first SQL item moves it to 0, the index of the first table in
      // ExportData.
      int queryResultNum = -1;
      // Once any query or unknown item has an error, every later merge is skipped instead of
      // writing data.
      bool queryHasMergeErrors = false;
      foreach (var item in model.ScriptItems.OrderBy(p => p.ItemOrder))
      {
        bool breakOut = false;
        SetParameters(item, model.Parameters);
        errorMessage = "";
        switch (item.ScriptFunction)
        {
          case eExportFunction.NewFile:
            // This path stays in effect for every later append and merge until the next NewFile
            // item.
            virtualFullName = item.ScriptItemData;
            if (IsDirectoryValid(item))
            {
              // Any existing file is removed so that the export starts empty, because all later
              // writes append.
              if (!DeleteFile(virtualFullName, out errorMessage))
              {
                item.ErrorMessage = $"The existing file {DarkBlue}'{virtualFullName}'{CloseColor} could not be deleted for the following reason :{Environment.NewLine} {DarkRed}{errorMessage}{CloseColor}.";
                breakOut = true;
              }
              else 
              {
                item.LogMessage = $"Ready to create the file {DarkBlue}'{virtualFullName}'{CloseColor}.";
              }
            }
            else
            {
              breakOut = true;
            }
            break;
          case eExportFunction.AppendToFile:
            // A failed append is logged on its item, but the script keeps running.
            if (!WriteToFile(virtualFullName, item.ScriptItemData, out errorMessage))
            {
              item.ErrorMessage = $"The file {DarkBlue}'{virtualFullName}'{CloseColor} could not be created/appended to due to the following issue :{Environment.NewLine}{DarkRed}{errorMessage}{CloseColor}";
            }
            else
            {
              item.LogMessage = $"{DarkBlue}'{virtualFullName}'{CloseColor} had the line '{item.ScriptItemData}' appended.";
            }
            break;
          case eExportFunction.MergeToFile:
            if (queryHasMergeErrors)
            {
              item.ErrorMessage = $"{DarkRed}There are one or more errors in the underlying queries, so the data has not been created{CloseColor}";
              // Reports zero merged rows, since nothing was written.
              item.LogMessage = $"<b>{0 }</b> rows have been merged to the file.";                
            }
            else
            {
              SetParameters(item, model.Parameters);
              // The merge uses the table of the latest SQL item before it, so with two earlier SQL
              // items it reads ExportData[1].
              if (!WriteDataToFile(virtualFullName
                , item.ScriptItemData
                , model.ExportData[queryResultNum]
                , out errorMessage))
              {
                item.ErrorMessage = $"The resulting SQL data could not be merged to the file for the following reason : {Environment.NewLine}{DarkRed}{errorMessage}{CloseColor}";
              }
              else
              {
                item.LogMessage = $"<b>{model.ExportData[queryResultNum].Rows.Count }</b> rows have been merged to the file.";
              }
            }
            break;
          case eExportFunction.SetSQL:
          case eExportFunction.SQL:
            if (item.HasError)
            {
              item.ErrorMessage = $"{DarkRed}{item.ErrorMessage}{CloseColor}";
              queryHasMergeErrors = true;
            }
            item.LogMessage = $"{DarkGreen}{item.ScriptItemData}{CloseColor}";
            // SetSQL items are logged like queries but do not advance the result index, so no
            // table belongs to them.
            if(item.ScriptFunction== eExportFunction.SQL)
            {
              queryResultNum++;
            }
            break;
          case eExportFunction.Unknown:
            item.ErrorMessage = $"{DarkRed}{item.ErrorMessage}{CloseColor}";
            queryHasMergeErrors = true;
            break;
        }
        // Only a NewFile failure sets breakOut; other failures let the loop continue.
        if (breakOut)
        {
          break;
        }
      }
      return !model.ScriptHasErrors;
    }    
    /// <summary>
    /// Checks in turn that a path is given, that it has a directory part and that the directory
    /// exists, writing the first failure onto the item. For "export.csv" alone, GetDirectoryName
    /// returns an empty string, so the second check fails.
    /// </summary>
    private bool IsDirectoryValid(ExportScript.ExportScriptItem fileNameItem)
    {
      bool isValid = true;
      string virtualFullName = fileNameItem.ScriptItemData;
      if (string.IsNullOrWhiteSpace(virtualFullName))
      {
        fileNameItem.ErrorMessage = "You have not set the path and file name where the export file will be saved.";
        isValid = false;
      }
      else
      {
        var path = System.IO.Path.GetDirectoryName(virtualFullName);
        if (string.IsNullOrWhiteSpace(path))
        {
          fileNameItem.ErrorMessage = $"{DarkRed}The directory for the export file '{virtualFullName}' has not been set in the file{CloseColor}";
          isValid = false;
        }
        else
        {
          if (!Directory.Exists(path))
          {
            fileNameItem.ErrorMessage = $"{DarkRed}The directory {CloseColor}{DarkBlue}'{path}'{CloseColor}{DarkRed} for the export file  does not exist or cannot be accessed.{CloseColor}";
            isValid = false;
          }
        }
      }
      return isValid;
    }
    /// <summary>
    /// Maps lower-case m to M for months and then n to m for minutes, and the order matters because
    /// reversing it would turn the new minute codes into months; for example, "dd/mm/yyyy hh:nn"
    /// becomes "dd/MM/yyyy hh:mm".
    /// </summary>
    private string FixVB6DateFormat(string dateFormat)
    {
     return dateFormat.Replace('m', 'M').Replace('n', 'm');
    }
    /// <summary>
    /// Works out the separator written between templated columns from the text TextBetween finds
    /// between a closing and an opening brace. When nothing is found, it returns ',' if IndexOf
    /// places the first opening brace before the first closing one, and an empty separator
    /// otherwise.
    /// </summary>
    private string GetDelimiter(string columnsCSV)
    {
      string delimiter = columnsCSV.TextBetween(FormatChar_FieldEnd.ToString(), FormatChar_FieldStart.ToString());
      if (delimiter.Length == 0)
      {
        int fieldStart = columnsCSV.IndexOf(FormatChar_FieldStart);
        int fieldEnd = columnsCSV.IndexOf(FormatChar_FieldEnd);
        if (fieldStart < fieldEnd)
        {
          delimiter = FormatChar_DelimiterDefault.ToString();
        }
        else
        {
          delimiter = "";
        }
        return delimiter;
      }
      if (delimiter.Length == 1)
      {
        return delimiter;
      }
      // For longer text, a comma wins if present; otherwise the most frequent character is used,
      // with ties going to the one seen first, so " ; " gives a space, which occurs twice.
      if (delimiter.Contains(","))
      {
        delimiter = ",";
      }
      else
      {
        delimiter = delimiter.GroupBy(p => p)
          .Select(p => new { charName = p.Key, charCount = p.Count() })
          .OrderByDescending(p => p.charCount)
          .FirstOrDefault().charName.ToString();
      }
      return delimiter;
    }
    /// <summary>
    /// Appends one line per data row, splitting the template into columns on the separator. Within
    /// each column, text outside braces is copied as it stands and each braced field is replaced by
    /// its formatted value. Any exception, including one for an unknown column name, comes back
    /// through error instead of being thrown.
    /// </summary>
    private bool WriteDataToFile(string fullFileName, string allColumns, DataTable data, out string error)
    {
      error = "";
      try
      {
        string delimiter = GetDelimiter(allColumns);
        string splitDelimiter;
        // With no separator, adjacent fields such as "{A}{B}" are split at a temporary comma;
        // because the written separator is empty, their values run together on the line.
        if (delimiter == "")
        {
          allColumns = allColumns.Replace($"{FormatChar_FieldEnd}{FormatChar_FieldStart}"
            , $"{FormatChar_FieldEnd},{FormatChar_FieldStart}");
          splitDelimiter = FormatChar_DelimiterDefault.ToString();
        }
        else
        {
          splitDelimiter = delimiter;
        }
        List<string> columnHeaders = allColumns.Split(new[] { splitDelimiter }, StringSplitOptions.None).ToList();
        // Passing true opens the file for append, so rows follow any lines already written.
        using (StreamWriter sw = new StreamWriter(fullFileName, true))
        {
          foreach (DataRow dr in data.Rows)
          {
            string lineData = "";
            string fieldData;
            int i = 0;
            foreach (string columnHeader in columnHeaders)
            {
              // The separator goes before every column except the first.
              if (i > 0) { lineData += delimiter; };
              if (columnHeader.Contains(FormatChar_FieldStart))
              {
                fieldData = "";
                string columnData = "";
                bool inField = false;
                foreach (char c in columnHeader)
                {
                  if (c == FormatChar_FieldStart)
                  {
                    inField = true;
                    continue;
                  }
                  if (c == FormatChar_FieldEnd)
                  {
                    fieldData += GetFormattedData(dr, columnData, delimiter);
                    columnData = "";
                    inField = false;
                    continue;
                  }
                  if (inField)
                  {
                    columnData += c.ToString();
                  }
                  else
                  {
                    fieldData += c.ToString();
                  }
                }
              }
              else
              {
                fieldData = columnHeader;
              }
              lineData += fieldData;
              i++;
            }
            sw.Write(lineData);
            sw.Write(sw.NewLine);
          }
        }
        return true;
      }
      catch (Exception ex)
      {
        error = ex.GetBaseException().Message;
        return false;
      }
    }
    /// <summary>
    /// fieldData is the text inside one pair of braces, a column name that may be followed by '|'
    /// and a format; throws when the query has no such column.
    /// </summary>
    private string GetFormattedData(DataRow dr, string fieldData, string delimiter)
    {
      string returnValue;
      string formatString = null;
      var column = fieldData.SplitOnce(FormatChar_FormattingSplit.ToString(), out formatString);
      if(dr.Table.Columns[column] == null )
      {
        throw new Exception($"The name '{column}' does not exist in the query");
      }
      // Removes any "<width" from the format first, so "0.00<8" leaves the format "0.00" with
      // width 8.
      int paddedWidth = GetColumnPaddingWidth(ref formatString);
      switch (dr.Table.Columns[column].DataType.Name)
      {
        case "DateTime":
          formatString = FixVB6DateFormat(formatString);
          returnValue = ((DateTime)dr[column]).ToString(formatString);
          break;
        case "Double":
          returnValue = ((double)dr[column]).ToString(formatString);
          // Delimiter characters are removed from numbers, so with a comma delimiter a formatted
          // "1,234.50" is written as "1234.50" and cannot split into extra columns.
          if (!delimiter._NullOrEmpty())
          {
            returnValue = returnValue.Replace(delimiter, "");
          }
          break;
        default:
          returnValue = dr[column].ToString();
          // In all other values the delimiter becomes a space, so text cannot add columns.
          if (!delimiter._NullOrEmpty())
          {
            returnValue = returnValue.Replace(delimiter, " ");
          }
          break;
      }
      // Cuts or pads the value to exactly the width: with width 5, "Hello World" becomes "Hello"
      // and "Tea" becomes "Tea  ".
      if (paddedWidth > 0)
        returnValue = returnValue._Left(paddedWidth).PadRight(paddedWidth);
      return returnValue;
    }
    /// <summary>
    /// Reads the number after '&lt;' as the width and strips that part from formatText through ref;
    /// returns 0 when there is no '&lt;'.
    /// </summary>
    private int GetColumnPaddingWidth(ref string formatText)
    {
      int returnValue = 0;
      if (formatText.Contains(FormatChar_PadRight))
      {
        string paddedString = formatText.TextAfter(FormatChar_PadRight.ToString());
        returnValue = paddedString._Int();
        formatText = formatText.Replace($"{FormatChar_PadRight}{paddedString}", "");
      }
      return returnValue;
    }   
    /// <summary>
    /// A file that does not exist counts as success, and only a failed delete returns false with
    /// the base exception message.
    /// </summary>
    private bool DeleteFile(string fullFileName, out string error)
    {
      error = "";
      try
      {
        if (File.Exists(fullFileName))
        {
          File.Delete(fullFileName);
        }
        return true;
      }
      catch (Exception ex)
      {
        error = ex.GetBaseException().Message;
        return false;
      }
    }
    /// <summary>
    /// Each call adds the content plus a line break, and File.AppendAllText creates the file when
    /// it does not exist.
    /// </summary>
    private bool WriteToFile(string fullFileName, string content, out string error)
    {
      error = "";
      try
      {
        File.AppendAllText(fullFileName, $"{content}{Environment.NewLine}");
        return true;
      }
      catch (Exception ex)
      {
        error = ex.GetBaseException().Message;
        return false;
      }
    }
    /// <summary>
    /// Replaces date parameter fields in the item's text with values from the script parameters, so
    /// {_StartDate|yyyy-mm-dd} becomes the start date in "yyyy-MM-dd" form. Fields with other names
    /// keep their braces, so WriteDataToFile can later fill them from query columns.
    /// </summary>
    private void SetParameters(ExportScript.ExportScriptItem scriptItem, ExportScript.ExportScriptParameters parameters)
    {
      if (scriptItem.ScriptItemData == null) return;
      // Splitting on '{' and keeping only pieces that contain '}' gives one piece per braced
      // field, along with any text after its closing brace.
      var fields = scriptItem.ScriptItemData.Split(new string[] { FormatChar_FieldStart.ToString() }
          , StringSplitOptions.RemoveEmptyEntries).Where(p => p.Contains(FormatChar_FieldEnd)).ToList();

      foreach (var field in fields)
      {
        string formatString = null;
        var fieldSansBrace = field.SplitOnce(FormatChar_FieldEnd.ToString(), out formatString);
        string columnName = fieldSansBrace.SplitOnce(FormatChar_FormattingSplit.ToString(), out formatString);
        string value = "";
        formatString = FixVB6DateFormat(formatString);
        switch (columnName)
        {
          case "_StartDate":
            value = parameters.StartDate.ToString(formatString);
            break;
          // _StartDateEnd and _EndDate both add one day, giving the day after the stored date.
          case "_StartDateEnd":
            value = parameters.StartDate.AddDays(1).ToString(formatString);
            break;
          case "_EndDate":
            value = parameters.EndDate.AddDays(1).ToString(formatString);
            break;
        }

        // An empty value means the name was not a parameter, so the text is left unchanged.
        if(!string.IsNullOrWhiteSpace(value))
        {
          scriptItem.ScriptItemData = scriptItem.ScriptItemData.Replace($"{FormatChar_FieldStart}{fieldSansBrace}{FormatChar_FieldEnd}"
            , value);
        }
      }
    }
    #endregion
  }
}
