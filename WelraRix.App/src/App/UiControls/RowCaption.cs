/*
 * Declares a grid row caption callback; the ref parameter lets handlers replace the caption.
 */
#region

using DevExpress.XtraGrid.Views.Base;

#endregion

namespace WelraRix.App.UiControls
{
    public delegate void RowCaption( int rowHandle, ref string caption, RowObjectCustomDrawEventArgs e );
}
