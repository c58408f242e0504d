/*
 * Bundles a DevExpress GridView with its focused row handle, selected row handles, selected column
 * and a source value and text. Each constructor fills only some of these, and the rest keep their
 * defaults.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace WelraRix.App.UiControls
{
    internal class GridSelectionInfo
    {
        /// <summary>
        /// An int argument binds to the focus-row overload instead of this one, so an integer
        /// source value must be cast to object to land here. FocusRowHandle is then left at 0.
        /// </summary>
        internal GridSelectionInfo(GridView pGridView, object pSourceValue)
        {
            GridView = pGridView;
            SourceValue = pSourceValue;
        }

        internal GridSelectionInfo(GridView pGridView, int pFocusRow)
        {
            GridView = pGridView;
            FocusRowHandle = pFocusRow;
        }

        /// <summary>
        /// The array is stored by reference, not copied.
        /// </summary>
        internal GridSelectionInfo(GridView pGridView, int pFocusRow, int[] pSelectedRows)
        {
            GridView = pGridView;
            FocusRowHandle = pFocusRow;
            SelectedRows = pSelectedRows;
        }

        internal GridSelectionInfo(GridView pGridView, int pFocusRow, int[] pSelectedRows, GridColumn pSelectedColumn,
            object pSourceValue, string pSourceText)
        {
            GridView = pGridView;
            FocusRowHandle = pFocusRow;
            SelectedRows = pSelectedRows;
            SelectedColumn = pSelectedColumn;
            SourceValue = pSourceValue;
            SourceText = pSourceText;
        }

        public string SourceText { get; set; }
        public object SourceValue { get; set; }
        public GridView GridView { get; set; }
        public GridColumn SelectedColumn { get; set; }
        public int FocusRowHandle { get; set; }
        /// <summary>
        /// Null unless set directly or through the three- or six-argument constructor.
        /// </summary>
        public int[] SelectedRows { get; set; }
    }
}
