// Stand-in for DevExpress.DataAccess.Excel (not served here): ExcelDataSource reads one worksheet of an .xlsx or
// .xls file, or a .csv file's one sheet (through the ExcelDataReader package), into rows a BindingSource or grid
// can show, one column per header cell.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using DevExpress.DataAccess.Native.Excel;
using ExcelDataReader;

namespace DevExpress.DataAccess.Excel
{
    public class ExcelWorksheetSettings
    {
        public ExcelWorksheetSettings()
        {
        }

        public ExcelWorksheetSettings(string worksheetName)
        {
            WorksheetName = worksheetName;
        }

        public string WorksheetName { get; set; }
    }

    public abstract class ExcelSourceOptionsBase
    {
        public bool UseFirstRowAsHeader { get; set; } = true;
        public bool SkipEmptyRows { get; set; } = true;
    }

    public class CsvSourceOptions : ExcelSourceOptionsBase
    {
    }

    public class ExcelSourceOptions : ExcelSourceOptionsBase
    {
        public ExcelSourceOptions()
            : this(new ExcelWorksheetSettings())
        {
        }

        public ExcelSourceOptions(ExcelWorksheetSettings settings)
        {
            ImportSettings = settings;
        }

        public ExcelWorksheetSettings ImportSettings { get; set; }
        public bool SkipHiddenRows { get; set; } = true;
        /// <summary>
        /// Fill never reads this, so hidden columns are still imported; DevExpress leaves hidden
        /// columns out while it is true.
        /// </summary>
        public bool SkipHiddenColumns { get; set; } = true;
    }

    public class ExcelDataSource : Component, IListSource
    {
        private ViewRowList rows = new ViewRowList(new string[0], new Type[0]);

        public string FileName { get; set; }
        public ExcelSourceOptionsBase SourceOptions { get; set; } = new ExcelSourceOptions();
        public string Name { get; set; }

        public bool ContainsListCollection
        {
            get { return false; }
        }

        public IList GetList()
        {
            return rows;
        }

        // Reads the worksheet the options name (or the first one) from FileName; a .csv file has only one
        // (CsvSourceOptions are for it).
        public void Fill()
        {
            var options = SourceOptions ?? new ExcelSourceOptions();
            var excel = options as ExcelSourceOptions;
            string sheet = excel?.ImportSettings?.WorksheetName;
            var raw = new List<object[]>();
            bool csv = string.Equals(Path.GetExtension(FileName), ".csv", StringComparison.OrdinalIgnoreCase);
            using (var stream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = csv ? ExcelReaderFactory.CreateCsvReader(stream) : ExcelReaderFactory.CreateReader(stream))
            {
                bool found = false;
                do
                {
                    if (csv || string.IsNullOrEmpty(sheet) || string.Equals(reader.Name, sheet, StringComparison.OrdinalIgnoreCase))
                    {
                        found = true;
                        while (reader.Read())
                        {
                            if (excel != null && excel.SkipHiddenRows && reader.RowHeight == 0)
                            {
                                continue;
                            }
                            var values = new object[reader.FieldCount];
                            bool empty = true;
                            for (int i = 0; i < values.Length; i++)
                            {
                                values[i] = reader.GetValue(i);
                                empty &= values[i] == null || values[i] is string && ((string)values[i]).Length == 0;
                            }
                            if (!(options.SkipEmptyRows && empty))
                            {
                                raw.Add(values);
                            }
                        }
                        break;
                    }
                }
                while (reader.NextResult());
                if (!found)
                {
                    throw new InvalidOperationException("The workbook has no worksheet named '" + sheet + "'.");
                }
            }
            int columns = 0;
            foreach (var r in raw)
            {
                columns = Math.Max(columns, r.Length);
            }
            var names = new string[columns];
            var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            object[] header = options.UseFirstRowAsHeader && raw.Count > 0 ? raw[0] : null;
            for (int i = 0; i < columns; i++)
            {
                string name = header != null && i < header.Length ? Convert.ToString(header[i])?.Trim() : null;
                if (string.IsNullOrEmpty(name))
                {
                    name = "Column" + (i + 1);
                }
                string unique = name;
                for (int n = 1; !used.Add(unique); n++)
                {
                    unique = name + "_" + n;
                }
                names[i] = unique;
            }
            if (header != null)
            {
                raw.RemoveAt(0);
            }
            var types = new Type[columns];
            for (int i = 0; i < columns; i++)
            {
                Type t = null;
                foreach (var r in raw)
                {
                    object v = i < r.Length ? r[i] : null;
                    if (v == null)
                    {
                        continue;
                    }
                    if (t == null)
                    {
                        t = v.GetType();
                    }
                    else if (t != v.GetType())
                    {
                        t = typeof(object);
                        break;
                    }
                }
                types[i] = t ?? typeof(string);
            }
            var list = new ViewRowList(names, types);
            for (int i = 0; i < raw.Count; i++)
            {
                var values = new object[columns];
                Array.Copy(raw[i], values, raw[i].Length);
                list.Add(new ViewRow(list, i, values));
            }
            rows = list;
        }
    }
}
