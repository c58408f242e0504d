// Stand-in for DevExpress.XtraGrid.Views.Base (not served here): the event args, delegates and enums of the
// views' base namespace.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object value, bool isGetData, object row)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Value = value;
            IsGetData = isGetData;
            Row = row;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData { get { return !IsGetData; } }
        public object Row { get; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
            ListSourceRowIndex = listSourceRowIndex;
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, int listSourceRowIndex1, int listSourceRowIndex2, object value1, object value2)
        {
            Column = column;
            ListSourceRowIndex1 = listSourceRowIndex1;
            ListSourceRowIndex2 = listSourceRowIndex2;
            Value1 = value1;
            Value2 = value2;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex1 { get; }
        public int ListSourceRowIndex2 { get; }
        public object Value1 { get; }
        public object Value2 { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class RowAllowEventArgs : EventArgs
    {
        public RowAllowEventArgs(int rowHandle, bool allow)
        {
            RowHandle = rowHandle;
            Allow = allow;
        }

        public int RowHandle { get; }
        public bool Allow { get; set; }
    }

    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            DisplayText = displayText;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow)
        {
            ListSourceRow = listSourceRow;
        }

        public int ListSourceRow { get; }
        public bool Visible { get; set; } = true;
        public bool Handled { get; set; }
    }

    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);

    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, int rowHandle, object info)
        {
            Cache = cache;
            Bounds = bounds;
            RowHandle = rowHandle;
            Info = info;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public int RowHandle { get; }
        public object Info { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }
        public object Row { get; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public enum GridAnimationType
    {
        Default,
        AnimateAllContent,
        AnimateFocusedItem,
        NeverAnimate
    }

    public enum GridRowCellState
    {
        Default = 0,
        Normal = 1,
        Focused = 2,
        Selected = 4,
        Hot = 8
    }

    public enum ScrollVisibility
    {
        Never,
        Always,
        Auto
    }

    public enum ShowButtonModeEnum
    {
        Default,
        ShowAlways,
        ShowForFocusedRow,
        ShowForFocusedCell,
        ShowOnlyInEditor
    }

    public enum ShowFilterPanelMode
    {
        Default,
        ShowAlways,
        Never
    }

    // Works out a column's UnboundExpression over the other fields of a row: [Field], numbers, + - * / and brackets.
    internal static class UnboundExpressionEvaluator
    {
        public static object Evaluate(string expression, Func<string, object> field)
        {
            int pos = 0;
            try
            {
                return Sum(expression, ref pos, field);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static decimal Sum(string s, ref int pos, Func<string, object> field)
        {
            decimal v = Product(s, ref pos, field);
            while (true)
            {
                char op = Next(s, ref pos);
                if (op != '+' && op != '-')
                {
                    return v;
                }
                pos++;
                decimal r = Product(s, ref pos, field);
                v = op == '+' ? v + r : v - r;
            }
        }

        private static decimal Product(string s, ref int pos, Func<string, object> field)
        {
            decimal v = Operand(s, ref pos, field);
            while (true)
            {
                char op = Next(s, ref pos);
                if (op != '*' && op != '/')
                {
                    return v;
                }
                pos++;
                decimal r = Operand(s, ref pos, field);
                v = op == '*' ? v * r : (r == 0 ? 0 : v / r);
            }
        }

        private static decimal Operand(string s, ref int pos, Func<string, object> field)
        {
            char c = Next(s, ref pos);
            if (c == '(')
            {
                pos++;
                decimal v = Sum(s, ref pos, field);
                Next(s, ref pos);
                pos++;
                return v;
            }
            if (c == '-')
            {
                pos++;
                return -Operand(s, ref pos, field);
            }
            if (c == '[')
            {
                int end = s.IndexOf(']', pos);
                string name = s.Substring(pos + 1, end - pos - 1);
                pos = end + 1;
                object v = field(name);
                // A null or DBNull field counts as 0 here, so [A] + 1 with A empty gives 1. In
                // DevExpress expressions, a null operand makes the whole result null instead.
                return v == null || v is DBNull ? 0m : Convert.ToDecimal(v);
            }
            int start = pos;
            while (pos < s.Length && (char.IsDigit(s[pos]) || s[pos] == '.'))
            {
                pos++;
            }
            return decimal.Parse(s.Substring(start, pos - start), System.Globalization.CultureInfo.InvariantCulture);
        }

        private static char Next(string s, ref int pos)
        {
            while (pos < s.Length && char.IsWhiteSpace(s[pos]))
            {
                pos++;
            }
            return pos < s.Length ? s[pos] : '\0';
        }
    }
}
