using DevExpress.XtraTreeList;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.Base.Helpers;
using WelraRix.Components.Classes;
using BO = WelraRix.Server.Database.BusinessObjects.SchedulerBO;

namespace WelraRix.App.Forms.Scheduler
{
    /// <summary>
    /// Picks a product from a tree the caller fills (products grouped under their group nodes).
    /// Product holds the picked product after OK.
    /// </summary>
    public class ProductPopup : popBase
    {
        public TreeList ProductTreeList { get; }

        public ProductPopup()
        {
            this.Text = "Select Product";
            this.ProductTreeList = new TreeList();
            this.ProductTreeList.Name = "ProductTreeList";
            this.ProductTreeList.DoubleClick += (s, e) => this.btnOK.PerformClick();
            this.SetMessage("Select the new product for this booking");
            this.SetEditor(this.ProductTreeList, 360, 360);
        }

        public BO.Product Product
        {
            get
            {
                var node = this.ProductTreeList.Selection.FirstOrDefault();
                if (node == null)
                    return null;
                var td = this.ProductTreeList.GetDataRecordByNode(node) as TreeData;
                return td?.Tag as BO.Product;
            }
        }

        public DialogResult ShowAsDialogue()
        {
            return this.ShowOver(null);
        }

        protected override bool ValidateInput()
        {
            // Group nodes carry their group name, not a product, so only a product node is
            // accepted.
            if (this.Product != null)
                return true;
            NxDialogExtra.Exclamation(this, "Please select a product (not a group).", this.Text);
            return false;
        }
    }
}
