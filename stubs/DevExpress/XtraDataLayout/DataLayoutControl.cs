// Stand-in for DevExpress.XtraDataLayout (not served here): DataLayoutControl, the layout control that also
// holds the data source its editors are bound to (the client binds each editor itself).
using DevExpress.XtraLayout;

namespace DevExpress.XtraDataLayout
{
    public class DataLayoutControl : LayoutControl
    {
        public object DataSource { get; set; }
    }
}
