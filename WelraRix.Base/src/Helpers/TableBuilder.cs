/*
 * Builds an HTML table as text in one StringBuilder: the constructor opens the table tag, each Add
 * call appends a row, and ToString closes the body and the table. AddHeaderRow opens tbody after
 * the header, so it must come before body rows. Every row goes through the private AddRow, which
 * caps cells at the column count and stretches the last cell over any columns left.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WelraRix.Base.Extensions;

namespace WelraRix.Base.Helpers
{
    public class TableBuilder
    {
        private int _cols;
        private StringBuilder _sb = new StringBuilder();


        public TableBuilder(int columns, string cssClassName = "table table-condensed table-hover")
        {
            _cols = columns;
            _sb.AppendLine("<table class=\"" + cssClassName + "\">");
        }


        public void AddHeaderRow(params string[] cellData)
        {
            _sb.AppendLine("<thead>");
            AddRow("th", cellData);
            _sb.AppendLine("</thead>");
            _sb.AppendLine("<tbody>");
        }

        public void AddFooterRow(params string[] cellData)
        {
            _sb.AppendLine("<tfoot>");
            AddRow("th", cellData);
            _sb.AppendLine("</tfoot>");
        }

        public void AddHeaderRow(List<string> cellData)
        {
            _sb.AppendLine("<thead>");
            AddRow("th", cellData.ToArray());
            _sb.AppendLine("</thead>");
            _sb.AppendLine("<tbody>");
        }

        /// <summary>
        /// Two-cell caption/value row; a null value becomes an empty cell.
        /// </summary>
        public void AddRow(string caption, object value)
        {
            string sValue = "";

            if (value != null)
            {
                sValue = value.ToString();
            }

            AddRow(new string[] { caption, sValue });
        }
        public void AddRow(List<string> cellData)
        {
            AddRow("td", cellData.ToArray());
        }

        public void AddRow(params string[] cellData)
        {
            AddRow("td", cellData);
        }

        public void AddRowStylised(string style, params string[] cellData)
        {
            AddRow("td", cellData, "style='" + style + "'");
        }

        public void AddRowRightAlign(params string[] cellData)
        {
            AddRow("td", cellData, "align='right'");
        }

        private void AddRow(string dataTag, string[] cellData, string style = "")
        {
            // Columns left for the last cell: with 4 columns and 2 cells colSize is 3, so the
            // second cell gets colspan=3; with 4 cells it is 1 and no colspan is written.
            int colSize = _cols - cellData.Length + 1;

            _sb.AppendLine("  <tr {0}>".FormatEx(style));

            for (int i = 0; i <= cellData.Length - 1; i++)
            {
                // Cells beyond the column count are dropped.
                if (i < _cols)
                {
                    if (i == cellData.Length - 1 && colSize > 1)
                    {
                        _sb.Append("    <" + dataTag + " colspan=" + colSize + ">");
                    }
                    else
                    {
                        _sb.Append("    <" + dataTag + ">");
                    }

                    _sb.Append(cellData[i]);
                    _sb.AppendLine("</" + dataTag + ">");
                }
            }

            _sb.AppendLine("  </tr>");
        }

        public override string ToString()
        {
            // Each call appends another closing tbody to the shared builder, so the result is
            // meant to be taken once.
            _sb.AppendLine("</tbody>");
            return _sb.ToString() + "</table>";
        }

        public string ToString(int blankLines)
        {
            // Pads the closed table with blankLines br tags; zero or less adds none.
            string s = ToString();

            for (int i = 1; i <= blankLines; i++)
            {
                s += "<br />";
            }

            return s;
        }

    }
}
