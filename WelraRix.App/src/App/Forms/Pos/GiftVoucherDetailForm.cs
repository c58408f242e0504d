/*
 * Views and edits one gift voucher. PokeAsync loads the voucher by key from GiftVoucherAPI into
 * _voucher. ShowVoucher copies it to the read-only summary and to the editable message, note and
 * expiry controls. SaveAsync writes those controls back into the same _voucher object, sends it
 * with Put and shows it again. Save is enabled only while _voucher is loaded, which keeps
 * SaveAsync from running on a null voucher.
 */
using WelraRix.App.Forms.Shell;
using WelraRix.App.Session;
using WelraRix.InternalAPI;
using WelraRix.Server.Database.BusinessObjects;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// One gift voucher: who bought it and for whom, its value and balance, and its message, note
    /// and expiry, which can be changed and saved.
    /// </summary>
    public class GiftVoucherDetailForm : NxForm
    {
        public class Poke_GiftVoucher
        {
            public int Fk_GiftVoucher { get; set; }
        }

        private readonly GiftVoucherAPI _GiftVoucherAPI = new GiftVoucherAPI(App_Session.HttpClientApi);
        private readonly Label lblVoucher;
        private readonly TextBox txtMessage;
        private readonly TextBox txtNote;
        private readonly DateTimePicker dteExpiry;
        private readonly Button btnSave;
        /// <summary>
        /// Holds the voucher as loaded, and after a save as edited and sent; it is not reloaded
        /// from the server after Put.
        /// </summary>
        private GiftVoucherBO.Voucher _voucher;

        public GiftVoucherDetailForm()
        {
            NxFormEnum = eNxForms.GiftVoucherDetail;
            Text = "Gift voucher";
            Size = new Size(520, 460);
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            lblVoucher = new Label { AutoSize = true };
            txtMessage = new TextBox { Multiline = true, Height = 80, Dock = DockStyle.Fill };
            txtNote = new TextBox { Multiline = true, Height = 80, Dock = DockStyle.Fill };
            // The picker's check box stands for whether the voucher expires at all; unchecked
            // means there is no expiry date.
            dteExpiry = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true };
            // Starts disabled, so nothing can be saved before a voucher is shown.
            btnSave = new Button { Text = "Save", Enabled = false, Size = new Size(100, 32) };
            btnSave.Click += async (s, e) => await SaveAsync();
            table.Controls.Add(lblVoucher, 0, 0);
            table.SetColumnSpan(lblVoucher, 2);
            table.Controls.Add(new Label { Text = "Message", AutoSize = true }, 0, 1);
            table.Controls.Add(txtMessage, 1, 1);
            table.Controls.Add(new Label { Text = "Note", AutoSize = true }, 0, 2);
            table.Controls.Add(txtNote, 1, 2);
            table.Controls.Add(new Label { Text = "Expires", AutoSize = true }, 0, 3);
            table.Controls.Add(dteExpiry, 1, 3);
            table.Controls.Add(btnSave, 1, 4);
            Controls.Add(table);
        }

        public override async Task PokeAsync(Form sender, object data, object result)
        {
            var poke = data as Poke_GiftVoucher;
            if (poke == null) return;
            // A null from Get is shown by ShowVoucher as "not found", and Save is disabled.
            _voucher = await _GiftVoucherAPI.Get(poke.Fk_GiftVoucher);
            ShowVoucher();
        }

        public override void Poke(Form sender, object data, object result)
        {
            // Blocks the caller until the voucher has been loaded and displayed.
            PokeAsync(sender, data, result).Wait();
        }

        private void ShowVoucher()
        {
            btnSave.Enabled = _voucher != null;
            if (_voucher == null)
            {
                lblVoucher.Text = "The voucher was not found.";
                return;
            }
            Text = "Gift voucher " + _voucher.VoucherReference;
            // Amounts use a literal dollar sign and two decimals, so a Value of 25 and a Balance
            // of 7.5 show as "$25.00" and "$7.50". The purchase date shows as day, short month and
            // year.
            lblVoucher.Text = $"Voucher: {_voucher.VoucherReference}{Environment.NewLine}" +
                $"For: {_voucher.RecipientFirstName} {_voucher.RecipientLastName}{Environment.NewLine}" +
                $"Item: {_voucher.ItemDesc}   Bought: {_voucher.PurchaseDate:d MMM yyyy}{Environment.NewLine}" +
                $"Value: {_voucher.Value:$0.00}   Balance: {_voucher.Balance:$0.00}";
            txtMessage.Text = _voucher.Message;
            txtNote.Text = _voucher.Note;
            dteExpiry.Checked = _voucher.ExpiryDate.HasValue;
            // When there is no expiry, only the check box is cleared and the picker keeps its
            // previous value.
            if (_voucher.ExpiryDate.HasValue) dteExpiry.Value = _voucher.ExpiryDate.Value;
        }

        private async Task SaveAsync()
        {
            _voucher.Message = txtMessage.Text;
            _voucher.Note = txtNote.Text;
            // Only the date part is stored, so the picker's time of day is dropped; an unchecked
            // picker clears the expiry.
            _voucher.ExpiryDate = dteExpiry.Checked ? dteExpiry.Value.Date : (DateTime?)null;
            await _GiftVoucherAPI.Put(_voucher);
            // Redisplaying refreshes the title and summary from the object that was just sent.
            ShowVoucher();
        }
    }
}
