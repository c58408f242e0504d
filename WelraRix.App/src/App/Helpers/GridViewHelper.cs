/*
 * Configures DevExpress GridView columns. It adds a read-only unbound hyperlink column whose cells
 * all show a fixed text, and it finds existing columns by field name to hide, resize, recaption,
 * realign or move them. Every lookup goes through the _Same extension with true. The setters
 * change every matching column, while the getters return the first match or null. GetChildRows
 * walks a grouped view recursively to collect the data-row handles under a group row.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.Base.Extensions;
using System.Collections.Generic;
using System.Drawing;

namespace WelraRix.App.Helpers
{
    public class GridViewHelper
    {
        /// <summary>
        /// The column is unbound, so the grid asks CustomUnboundColumnData for each cell value. The
        /// handler below answers with the Tag, which holds the untrimmed Caption, while the header
        /// caption is a single space. A null Caption throws at Trim.
        /// </summary>
        public static GridColumn AddHyperlinkColumn(GridView view, string Caption, HorzAlignment textAlignment = HorzAlignment.Near, int width = 0)
        {
            // add "Hyperlink" column.
            var hyperlinkColumn = new GridColumn();
            // For Caption " View Order" the FieldName becomes "Hyperlink_View Order" and the Name
            // becomes "colHyperlink_ViewOrder". The editor name further down uses the untrimmed
            // Caption.
            hyperlinkColumn.FieldName = "Hyperlink_" + Caption.Trim();
            hyperlinkColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            hyperlinkColumn.OptionsColumn.AllowEdit = false;
            hyperlinkColumn.AppearanceCell.BackColor = Color.LemonChiffon;
            hyperlinkColumn.Name = "colHyperlink_" + Caption.Trim().Replace(" ", "");
            hyperlinkColumn.Tag = Caption;
            hyperlinkColumn.Caption = " ";
            hyperlinkColumn.AppearanceCell.TextOptions.HAlignment = textAlignment;
            hyperlinkColumn.AppearanceCell.Options.UseTextOptions = true;
            if (width > 0)
            {
                hyperlinkColumn.Width = width;
            }
            // Every call adds another handler to the view, and each handler sets only its own
            // column's value to that column's Tag. With several hyperlink columns, each one shows its own caption text.
            // Calling this twice for the same view stacks duplicate handlers.
            view.CustomUnboundColumnData += (sender, e) =>
            {
                if (e.Column == hyperlinkColumn) e.Value = e.Column.Tag;
            };
            // Count is read before Add, so the new column gets the last visible position.
            hyperlinkColumn.VisibleIndex = view.Columns.Count;
            view.Columns.Add(hyperlinkColumn);
            // add the HyperlinkEdit repository control.
            RepositoryItemHyperLinkEdit hyperlinkEdit = new RepositoryItemHyperLinkEdit();
            hyperlinkEdit.Name = "editor_Hyperlink_" + Caption;
            // specify the HyperlinkEdit column editor.
            hyperlinkColumn.ColumnEdit = hyperlinkEdit;
            return hyperlinkColumn;
        }

        public static void HideColumnForField(GridView view, string fieldName)
        {
            // Loops over all columns instead of stopping at the first, so every column whose
            // FieldName matches is hidden.
            foreach (GridColumn c in view.Columns)
            {
                if (c.FieldName._Same(fieldName, true)) c.Visible = false;
            }
        }

        public static void ColumnWidthForField(GridView view, string fieldName, int width)
        {
            foreach (GridColumn c in view.Columns)
            {
                if (c.FieldName._Same(fieldName, true)) c.Width = width;
            }
        }

        public static void CaptionForField(GridView view, string fieldName, string caption)
        {
            foreach (GridColumn c in view.Columns)
            {
                if (c.FieldName._Same(fieldName, true)) c.Caption = caption;
            }
        }

        /// <summary>
        /// Returns the first matching column, or null when none matches, so callers must check for
        /// null.
        /// </summary>
        public static GridColumn ColForField(GridView view, string fieldName)
        {
            foreach (GridColumn c in view.Columns)
            {
                if (c.FieldName._Same(fieldName, true)) return c;
            }
            return null;
        }

        public static GridColumn MoveColFarRight(GridView view, string fieldName, int? width = null)
        {
            foreach (GridColumn c in view.Columns)
            {
                if (c.FieldName._Same(fieldName, true))
                {
                    // A VisibleIndex equal to the column count is beyond the last index, which
                    // places the column after all the others.
                    c.VisibleIndex = view.Columns.Count;
                    // Width changes only when a value is passed; null leaves the current width.
                    if (width != null) c.Width = width ?? 0;
                    return c;
                }
            }
            return null;
        }

        public static GridColumn ColCellAlign(GridView view, string fieldName, HorzAlignment align)
        {
            foreach (GridColumn c in view.Columns)
            {
                if (c.FieldName._Same(fieldName, true))
                {
                    c.AppearanceCell.TextOptions.HAlignment = align;
                    // UseTextOptions must be true for the HAlignment above to take effect on the
                    // cells.
                    c.AppearanceCell.Options.UseTextOptions = true;
                    return c;
                }
            }
            return null;
        }

        public static void CaptionsAlignCentre(GridView view)
        {
            foreach (GridColumn col in view.Columns)
            {
                col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                // As with cells, the header alignment only applies while UseTextOptions is on.
                col.AppearanceHeader.Options.UseTextOptions = true;
            }
        }

        /// <summary>
        /// Appends the handles of all data rows under groupRowHandle, descending into nested group
        /// rows depth-first in child order. The list is not cleared, so results add to whatever the
        /// caller passed in. A handle that is not a group row adds nothing.
        /// </summary>
        public static void GetChildRows(GridView view, int groupRowHandle, List<int> rowHandles)
        {
            if (!view.IsGroupRow(groupRowHandle)) return;
            int childCount = view.GetChildRowCount(groupRowHandle);
            for (int i = 0; i < childCount; i++)
            {
                int handle = view.GetChildRowHandle(groupRowHandle, i);
                if (view.IsGroupRow(handle))
                    GetChildRows(view, handle, rowHandles);
                else
                    rowHandles.Add(handle);
            }
        }
    }
}
