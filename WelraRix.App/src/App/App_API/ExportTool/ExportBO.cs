/*
 * Models an export script as steps, each tagged with an export function, plus date-range
 * parameters, result tables and who last changed and ran it. Each step records its own error and
 * log messages. The script rolls these up into an error flag, a joined error text and an HTML log
 * sorted by ItemOrder. The constructor creates every list and user object, so the text properties
 * read ChangedBy and RunBy without null checks, unless a caller later sets them to null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace WelraRix.App.App_API.ExportTool
{
    public class ExportBO
    {
        /// <summary>
        /// Unknown is 0, so a step whose function was never set reads as Unknown.
        /// </summary>
        public enum eExportFunction
        {
            Unknown = 0,
            NewFile = 1,
            AppendToFile = 2,
            SetSQL = 3,
            SQL = 4,
            MergeToFile = 5,
            End = 6,
        }

        public class ExportScript
        {
            public ExportScript()
            {
                ScriptItems = new List<ExportScriptItem>();
                ExportData = new List<DataTable>();
                Parameters = new ExportScriptParameters();
                ChangedBy = new ExportUser();
                RunBy = new ExportUser();
                // The file-name flag starts as true, not false.
                this.KeepFullFileName = true;
            }

            public bool KeepFullFileName { get; set; }
            public int PK_ExportScript { get; set; }
            public string ExportName { get; set; }
            public string ExportScriptData { get; set; }
            public ExportUser ChangedBy { get; set; }
            public ExportUser RunBy { get; set; }

            public string LastChangedText
            {
                get
                {
                    // A key of 0 or less gives empty text, whatever ChangedBy holds.
                    if (PK_ExportScript <= 0)
                        return "";
                    // If UserDateTime is null, the date and time parts of the text come out empty.
                    return $"Last changed by {ChangedBy.UserName ?? ""} ({ChangedBy.UserCode ?? ""}) on {ChangedBy.UserDateTime: ddd dd MMM yyyy} at {ChangedBy.UserDateTime: HH:mm} ";
                }
            }
            public string LastRunText
            {
                get
                {
                    // Only the run time decides whether the script counts as never run; the name
                    // and code are not checked.
                    if (RunBy.UserDateTime == null)
                        return "This script has not yet been run.";
                    return $"Last run by {RunBy.UserName ?? ""} ({RunBy.UserCode ?? ""}) on {RunBy.UserDateTime: ddd dd MMM yyyy} at {RunBy.UserDateTime: HH:mm} ";
                }
            }


            public List<ExportScriptItem> ScriptItems { get; set; }
            public List<DataTable> ExportData { get; set; }
            public ExportScriptParameters Parameters { get; set; }

            public bool ScriptHasErrors => this.ScriptItems.Any(p => p.HasError);
            public string ScriptErrors
            {
                get
                {
                    if (!this.ScriptHasErrors)
                        return "";
                    // The filter matches HasError, so this joins exactly the failed steps'
                    // messages, in list order rather than ItemOrder.
                    return string.Join(Environment.NewLine, this.ScriptItems.Where(p => !string.IsNullOrWhiteSpace(p.ErrorMessage)).Select(p => p.ErrorMessage));
                }

            }

            /// <summary>
            /// Steps are written in ItemOrder. Each starts with its function name in bold and ends
            /// with a blank line, and a null log prints as an empty line.
            /// </summary>
            public string ScriptLog(bool showSQL)
            {
                var sb = new StringBuilder();
                foreach (var item in this.ScriptItems.OrderBy(p=>p.ItemOrder))
                {
                    sb.Append($"<b>{item.ScriptFunction}</b>").AppendLine();
                    // A failed step shows its error and then its log, even for SQL steps when
                    // showSQL is false.
                    if (item.HasError)
                    {
                        sb.AppendLine(item.ErrorMessage).AppendLine();
                        sb.AppendLine(item.LogMessage ?? "");
                    }
                    else
                        switch (item.ScriptFunction)
                        {
                            // The log text of SetSQL and SQL steps appears only when showSQL is
                            // true.
                            case eExportFunction.SetSQL:
                            case eExportFunction.SQL:
                                if (showSQL)
                                    sb.AppendLine(item.LogMessage ?? "");
                                break;

                            default:
                                sb.AppendLine(item.LogMessage ?? "");
                                break;
                        }

                    sb.AppendLine();
                }
                return sb.ToString();
            }

            public class ExportScriptItem
            {
                public int ItemOrder { get; set; }
                public eExportFunction ScriptFunction { get; set; }
                public string ScriptItemData { get; set; }
                public string UnknownFunctionText { get; set; }
                public string ScriptItemExtra { get; set; }
                public string ErrorMessage { get; set; }
                public string LogMessage { get; set; }

                /// <summary>
                /// A message that is only whitespace does not count as an error.
                /// </summary>
                public bool HasError => !String.IsNullOrWhiteSpace(this.ErrorMessage);
            }
            public class ExportScriptParameters
            {
                public DateTime StartDate { get; set; }
                public DateTime EndDate { get; set; }
            }
            public class ExportUser
            {
                public string UserName { get; set; }
                public string UserCode { get; set; }
                /// <summary>
                /// Null here means no time was recorded; LastRunText treats this as the script
                /// never having run.
                /// </summary>
                public DateTime? UserDateTime { get; set; }
            }
        }
    }
}
