// Stand-in for DevExpress.XtraGrid.Views.Layout.Events (not served here): the layout view's field style event.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    public class LayoutViewFieldValueStyleEventArgs : EventArgs
    {
        public LayoutViewFieldValueStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void LayoutViewFieldValueStyleEventHandler(object sender, LayoutViewFieldValueStyleEventArgs e);
}
