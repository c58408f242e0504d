/*
 * Holds a grid view, a row handle, a column and the right-click menu action chosen for that cell,
 * which defaults to Nothing.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace WelraRix.App.Forms.Dynamic.Helpers
{
	class RowInfo
	{
		public GridView View;
		public int RowHandle;
		public GridColumn Column;

		public RowInfo(GridView view, int rowHandle, GridColumn col, eRightClickMenu rhMenu = eRightClickMenu.Nothing)
		{
			RowHandle = rowHandle;
			View = view;
			Column = col;
			RightClickMenu = rhMenu;
		}
		public enum eRightClickMenu { Nothing, PrintPreview, ExportXLS, ExportXLSX, ExportPDF }
		public eRightClickMenu RightClickMenu { get; set; }
	}
}
