// Stand-in for DevExpress.Utils.VisualEffects (not served here): AdornerUIManager, which would draw badges and
// hints over a form; here it only keeps its owner.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils.VisualEffects
{
    public class AdornerUIManager : Component, ISupportInitialize
    {
        public AdornerUIManager()
        {
        }

        public AdornerUIManager(IContainer container)
        {
            container?.Add(this);
        }

        public ContainerControl Owner { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
