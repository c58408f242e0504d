// Stand-in for DevExpress.Xpo (not served here): XPBindingSource, which the designer puts on a form; here a
// plain BindingSource.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Xpo
{
    public class XPBindingSource : BindingSource
    {
        public XPBindingSource()
        {
        }

        public XPBindingSource(IContainer container)
            : base(container)
        {
        }
    }
}
