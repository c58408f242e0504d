/*
 * Links an online product to one of a supplier's products by writing the online code onto the
 * product the user picks from the local cache. ShowAsDialogue fills the label and list and blocks
 * until the form is hidden. btnLink_Click saves the change through the cache, pushes it to the
 * server and sets IsLinked, which the caller reads after the dialogue returns.
 */
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.DTO.Public;
using WelraRix.Server.Database;
using System;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.OnlineBooking
{
    /// <summary>
    /// Form to link an operator's online product to one of the supplier's products
    /// </summary>
    public class LinkProductForm : FormEx
    {
        /// <summary>
        /// Set by ShowAsDialogue and written onto the chosen product when the user clicks Link.
        /// </summary>
        private string _OnlineExCode;
        private ListBox lstProducts;
        private Label lblProduct;
        private Button btnLink;

        /// <summary>
        /// Whether the product has been linked
        /// </summary>
        public bool IsLinked { get; set; }

        public LinkProductForm()
        {
            this.lblProduct = new Label() { Dock = DockStyle.Top, Height = 40 };
            this.lstProducts = new ListBox() { Dock = DockStyle.Fill, DisplayMember = "ProdName" };
            this.btnLink = new Button() { Dock = DockStyle.Bottom, Text = "Link", Height = 30 };
            this.btnLink.Click += btnLink_Click;
            // The Fill list is added first so it is laid out last and takes only the space the
            // label and button leave.
            this.Controls.Add(this.lstProducts);
            this.Controls.Add(this.btnLink);
            this.Controls.Add(this.lblProduct);
            this.Text = "Link product";
            this.Width = 400;
            this.Height = 400;
        }

        /// <summary>
        /// Show as modal dialogue the supplier's products, to pick the one that is the operator's product
        /// </summary>
        public void ShowAsDialogue(Contact supplier, AgentBookingDTO dto, string onlineExCode)
        {
            this._OnlineExCode = onlineExCode;
            this.lblProduct.Text = $"{supplier.ContactName}: {dto.Product?.Name}";
            // The list shows only cached products whose Fk_Contact matches the supplier's key, so
            // a supplier with no products shows an empty list.
            this.lstProducts.DataSource = App.Cache.DB.Product
                .Where(p => p.Fk_Contact == supplier.PrimaryKey)
                .ToList();
            this.ShowDialog(App.Forms.MdiParent);
        }

        private void btnLink_Click(object sender, EventArgs e)
        {
            var product = this.lstProducts.SelectedItem as Product;
            if (product == null)
            {
                NxDialogExtra.Critical(this, "Choose the product to link", "Missing Data");
                return;
            }
            // _Clone runs before OnlineCode is set, and its result is passed to SaveObjectChange
            // as the original beside the edited product.
            product._Original = product._Clone();
            product.OnlineCode = this._OnlineExCode;
            App.Cache.SaveObjectChange(product._Original, product);
            // Pushes the cached change to the server before the form reports success.
            App.Cache.PushChangesToServer();

            this.IsLinked = true;
            // Hiding the modal form ends ShowDialog, and IsLinked is already true by then.
            this.Visible = false;
        }
    }
}
