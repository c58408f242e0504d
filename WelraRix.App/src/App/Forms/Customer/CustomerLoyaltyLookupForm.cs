using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WelraRix.App.Data.Customer;
using WelraRix.Base.Extensions;

namespace WelraRix.App.Forms.Customer
{
    /// <summary>
    /// Shows a customer's loyalty card and lets the user apply it to the open sale, either as the
    /// programme's promo codes (UsePromo) or as its discount PLU. The promotion is offered only
    /// when the programme has promo codes; the discount only while the card is active and not
    /// expired. With viewOnly the card is shown without the apply buttons.
    /// </summary>
    public class CustomerLoyaltyLookupForm : XtraForm
    {
        private readonly SimpleButton btnPromo = new SimpleButton();
        private readonly SimpleButton btnDiscount = new SimpleButton();
        private readonly SimpleButton btnClose = new SimpleButton();

        public CustomerLoyaltyLookupForm(CustomerObj customer, CustomerObj.LoyaltyProgram loyaltyProgram, bool viewOnly)
        {
            this.Text = "Loyalty card";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(400, 230);

            bool current = loyaltyProgram.Active && loyaltyProgram.ExpiryDate.Date >= DateTime.Now.Date;
            var details = new Label
            {
                Name = "lblDetails",
                Location = new Point(12, 12),
                Size = new Size(376, 150),
                Text = string.Join(Environment.NewLine, new[]
                {
                    "Customer: " + customer.FullName,
                    "Programme: " + loyaltyProgram.LoyaltyProgramName,
                    "Card: " + loyaltyProgram.CardNumber,
                    "Expires: " + loyaltyProgram.ExpiryDate.ToShortDateString() + (current ? "" : "  (not current)"),
                    "Discount PLU: " + loyaltyProgram.DiscountPluCode,
                    "Promo codes: " + loyaltyProgram.PromoCodes,
                }),
            };
            this.Controls.Add(details);

            btnPromo.Text = "Apply promotion";
            btnPromo.Location = new Point(12, 186);
            btnPromo.Width = 120;
            btnPromo.Enabled = !viewOnly && !loyaltyProgram.PromoCodes._NullOrEmpty();
            btnPromo.Click += (s, e) => { UsePromo = true; DialogResult = DialogResult.OK; };
            btnDiscount.Text = "Apply discount";
            btnDiscount.Location = new Point(140, 186);
            btnDiscount.Width = 120;
            btnDiscount.Enabled = !viewOnly && current && loyaltyProgram.DiscountPluCode > 0;
            btnDiscount.Click += (s, e) => { UsePromo = false; DialogResult = DialogResult.OK; };
            btnClose.Text = "Close";
            btnClose.Location = new Point(298, 186);
            btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnPromo);
            this.Controls.Add(btnDiscount);
            this.Controls.Add(btnClose);
            this.CancelButton = btnClose;
        }

        public bool UsePromo { get; private set; }
    }
}
