/*
 * Static helpers for the POS transaction grid. SetSortOrder fixes the line order. The two handlers
 * keep group rows showing only their value and move focus off them. FormatPosGridView sets row
 * height, the focused row and colours, choosing the colours by transaction status and type.
 */
using WelraRix.App.Data.POS;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WelraRix.Server.Database;
using System;
using System.Drawing;
using System.Linq;
using WelraRix.App.UiControls;

namespace WelraRix.App.Helpers
{
    class PosGridViewHelper
    {
        internal static void SetSortOrder(GridView view)
        {
            // Lines sort by LineType first and then by SequenceNum, and any existing sort is
            // cleared.
            view.SortInfo.ClearAndAddRange(new[]
            {
            new GridColumnSortInfo(view.Columns["LineType"], ColumnSortOrder.Ascending),
            new GridColumnSortInfo(view.Columns["SequenceNum"], ColumnSortOrder.Ascending)
            });
        }

        internal static void PosGridView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            // The cast expects e.Info to be a GridGroupRowInfo; using GroupValueText as GroupText
            // shows only the group's value in the row.
            var info = e.Info as GridGroupRowInfo;
            info.GroupText = info.GroupValueText; //display custom groupname ie 'lines' 'totals'
        }

        internal static void PosGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            var view = sender as GridView;
            // When a group row gains focus, focus is pushed on to the next row handle.
            if(view.IsGroupRow(e.FocusedRowHandle)) //we do not allow group rows to be focused, so focus on next row down
            {
                view.FocusedRowHandle = e.FocusedRowHandle + 1;
            }
        }

        internal static void FormatPosGridView(GridView view, int dataRowCount, int selectedItemSequenceNum, int focusRow, PosTransactionObj transaction, TextEx txtAction)
        {
            // A height of -1 lets the grid fit rows to their content once there are more than ten
            // lines; ten or fewer lines get a fixed height of 30.
            view.RowHeight = dataRowCount > 10 ? -1 : 30; //autofit if more than 10 lines

            // A positive sequence number overrides focusRow: sequence N focuses row handle N-1, so
            // sequence 3 focuses handle 2.
            if(selectedItemSequenceNum > 0)
            {
                //focus on row that was just added
                focusRow = selectedItemSequenceNum - 1;
            }
            // Keeps focus within the data: with 5 rows a request for 7 becomes 4, and with no rows
            // it becomes -1.
            if(focusRow > dataRowCount - 1)
            {
                focusRow = dataRowCount - 1;
            }
            view.FocusedRowHandle = focusRow;

            // Completed transactions are grey throughout. Otherwise refunds and exchanges get
            // light-blue rows, and other sales get white rows, Gainsboro group and focused rows,
            // and a white action box. Branches that skip GroupRow, FocusedRow or txtAction leave
            // whatever colours those already had.
            if(PosTransaction.Status_Completed.Contains(transaction.Status))
            {
                var colour = Color.LightGray;
                view.Appearance.Row.BackColor = colour;
                view.Appearance.GroupRow.BackColor = colour;
                view.Appearance.FocusedRow.BackColor = colour;
                view.Appearance.Empty.BackColor = colour;
            }
            else if(transaction.TransactionType == PosTransaction.eTransactionType.Refund || transaction.TransactionType == PosTransaction.eTransactionType.Exchange)
            {
                view.Appearance.Row.BackColor = Color.LightBlue;
                view.Appearance.Empty.BackColor = Color.LightBlue;
            }
            else
            {
                if (txtAction != null)
                {
                    txtAction.BackColor = Color.White;
                }
                view.Appearance.Row.BackColor = Color.White;
                view.Appearance.Empty.BackColor = Color.White;
                view.Appearance.GroupRow.BackColor = Color.Gainsboro;
                view.Appearance.FocusedRow.BackColor = Color.Gainsboro;
            }

            // Only the PLU column is resized to fit its content.
            view.Columns["PLU"].BestFit();
        }
    }
}
