// Stand-in for DevExpress.XtraLayout.Customization (not served here): the namespace the client imports; the
// client names ItemForm from it in an alias only.
namespace DevExpress.XtraLayout.Customization
{
    public class ItemForm : System.Windows.Forms.Form
    {
    }
}
