/*
 * Collects the company and the name for a new operator product. The radio group's value decides
 * which company control is shown: ShowCompanyChoice swaps the company list and the new-company
 * box, which sit at the same spot. ShowAsDialogue fills the list from the cached active contacts,
 * preselects the given contact and shows the form. The ValidateInput override checks the fields
 * that the chosen mode needs before the caller reads ExistingSelected, SelectedCompanyID,
 * NewCompanyName and NewProductName.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.Forms.Shell;
using WelraRix.Components.Classes;
using WelraRix.Server.Database;

namespace WelraRix.App.Forms.Agent
{
    /// <summary>
    /// Asks for a new product's name and its company: an existing active company (preselected
    /// when a contact ID is given) or a new company by name. After OK, ExistingSelected tells
    /// which: SelectedCompanyID or NewCompanyName, and NewProductName (may be blank for an
    /// existing company, which is then only opened).
    /// </summary>
    public class popAddOperatorProduct : popBase
    {
        private readonly RadioGroup rgCompany = new RadioGroup { Name = "rgCompany" };
        private readonly ComboBoxEdit cboCompany = new ComboBoxEdit { Name = "cboCompany" };
        private readonly TextEdit txtNewCompany = new TextEdit { Name = "txtNewCompany" };
        private readonly TextEdit txtProduct = new TextEdit { Name = "txtProduct" };

        public popAddOperatorProduct()
        {
            this.Text = "Add product";
            var panel = new Panel();
            // The item values true and false are what EditValue holds, and ExistingSelected
            // compares it with true, so the first item means an existing company.
            this.rgCompany.Properties.Items.Add(new RadioGroupItem(true, "Existing company"));
            this.rgCompany.Properties.Items.Add(new RadioGroupItem(false, "New company"));
            this.rgCompany.SetBounds(0, 0, 330, 28);
            this.rgCompany.EditValue = true;
            this.rgCompany.EditValueChanged += (s, e) => this.ShowCompanyChoice();
            // The combo and txtNewCompany share these bounds; ShowCompanyChoice keeps only one of
            // them visible.
            this.cboCompany.SetBounds(130, 34, 200, 24);
            // With the text editor disabled, the user can only pick a listed CompanyItem, not type
            // a name.
            this.cboCompany.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.txtNewCompany.SetBounds(130, 34, 200, 24);
            panel.Controls.Add(new LabelControl { Text = "Company", Location = new Point(0, 38) });
            panel.Controls.Add(new LabelControl { Text = "Product name", Location = new Point(0, 72) });
            this.txtProduct.SetBounds(130, 68, 200, 24);
            panel.Controls.Add(this.rgCompany);
            panel.Controls.Add(this.cboCompany);
            panel.Controls.Add(this.txtNewCompany);
            panel.Controls.Add(this.txtProduct);
            this.SetEditor(panel, 335, 96);
            // Run once here because EditValueChanged has not fired yet, so the new-company box
            // starts hidden to match the initial true value.
            this.ShowCompanyChoice();
        }

        public bool ExistingSelected
        {
            // true.Equals gives false for a null or false EditValue, so no cast is needed.
            get { return true.Equals(this.rgCompany.EditValue); }
        }

        public int SelectedCompanyID
        {
            // With nothing selected this is 0, and ValidateInput treats 0 as no company chosen.
            get { return (this.cboCompany.SelectedItem as CompanyItem)?.ContactID ?? 0; }
        }

        public string NewCompanyName
        {
            get { return this.txtNewCompany.Text.Trim(); }
        }

        public string NewProductName
        {
            get { return this.txtProduct.Text.Trim(); }
        }

        public DialogResult ShowAsDialogue(int contactID, Product.eType productType, Form owner = null)
        {
            this.Text = $"Add {productType} product";
            // Contacts are ordered by name and added to any items already in the list.
            foreach (var contact in App.Cache.DB.Contact.Where(p => p.Active).OrderBy(p => p.ContactName).ToList())
            {
                this.cboCompany.Properties.Items.Add(new CompanyItem(contact.ContactID, contact.ContactName));
            }
            // When contactID matches no active contact, for example 0, FirstOrDefault gives null
            // and nothing is preselected.
            this.cboCompany.SelectedItem = this.cboCompany.Properties.Items.OfType<CompanyItem>().FirstOrDefault(p => p.ContactID == contactID);
            return this.ShowOver(owner);
        }

        private void ShowCompanyChoice()
        {
            this.cboCompany.Visible = this.ExistingSelected;
            this.txtNewCompany.Visible = !this.ExistingSelected;
        }

        protected override bool ValidateInput()
        {
            string message = null;
            // Only the first failing check sets the message. For example, a new company with both
            // boxes blank reports the missing company name only.
            if (this.ExistingSelected && this.SelectedCompanyID == 0)
                message = "Please select the company.";
            else if (!this.ExistingSelected && this.NewCompanyName.Length == 0)
                message = "The Company name cannot be blank";
            else if (!this.ExistingSelected && this.NewProductName.Length == 0)
                message = "The Product name cannot be blank";
            if (message == null)
                return true;
            // After the message, false is returned.
            NxDialogExtra.Exclamation(this, message, this.Text);
            return false;
        }

        private class CompanyItem
        {
            public CompanyItem(int contactID, string name)
            {
                ContactID = contactID;
                Name = name;
            }

            public int ContactID { get; }
            public string Name { get; }

            /// <summary>
            /// The combo shows this text, while the item still carries ContactID for
            /// SelectedCompanyID.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }
    }
}
