/*
 * Declares a click handler matching the DevExpress XtraBars item click event signature.
 */
namespace WelraRix.App.Forms.Shell
{
    public delegate void ClickDelegate(object sender, DevExpress.XtraBars.ItemClickEventArgs e);
}
