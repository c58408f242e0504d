/*
 * Prepares and sends a receipt e-mail for one sale. Poke fills the address and subject from the
 * poke, then loads the sale's receipt HTML through ReceiptAPI. It keeps that HTML in _receiptHtml
 * and shows what popPosDialog.PageText returns for it in the read-only message box. BtnSend_Click
 * posts an e-mail through DocumentAPI with the stored HTML as its message, then closes the form
 * with OK. Sending depends on Poke having loaded the receipt first.
 */
using WelraRix.App.Forms.Shell;
using WelraRix.Components.Classes;
using WelraRix.App.Session;
using WelraRix.InternalAPI;
using WelraRix.Server.Database.BusinessObjects;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    /// <summary>
    /// E-mails a sale's receipt: the receipt the server renders for the sale is the message, sent to
    /// the address typed (the sale's person's address to start with).
    /// </summary>
    public class EmailerForm : NxForm
    {
        public class Poke_SaleReceipt
        {
            public int PK_PosTransaction { get; set; }
            public string SendToEmail { get; set; }
        }

        private readonly TextBox txtTo;
        private readonly TextBox txtSubject;
        private readonly TextBox txtMessage;
        private readonly Button btnSend;
        /// <summary>
        /// The last poke payload; it is null until a Poke_SaleReceipt arrives.
        /// </summary>
        private Poke_SaleReceipt _poke;
        /// <summary>
        /// The HTML that is actually sent. The message box only shows a rendering of it and is
        /// read-only, so the e-mail body always comes from this field.
        /// </summary>
        private string _receiptHtml;

        public EmailerForm()
        {
            Text = "E-mail receipt";
            Size = new Size(640, 560);
            StartPosition = FormStartPosition.CenterParent;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            txtTo = new TextBox { Dock = DockStyle.Fill };
            txtSubject = new TextBox { Dock = DockStyle.Fill };
            txtMessage = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical, ReadOnly = true, Font = new Font(FontFamily.GenericMonospace, 10f) };
            btnSend = new Button { Text = "Send", Size = new Size(100, 32) };
            btnSend.Click += BtnSend_Click;
            table.Controls.Add(new Label { Text = "To", AutoSize = true }, 0, 0);
            table.Controls.Add(txtTo, 1, 0);
            table.Controls.Add(new Label { Text = "Subject", AutoSize = true }, 0, 1);
            table.Controls.Add(txtSubject, 1, 1);
            // The message box spans both columns of the stretching row, so the receipt gets the
            // full width.
            table.Controls.Add(txtMessage, 0, 2);
            table.SetColumnSpan(txtMessage, 2);
            table.Controls.Add(btnSend, 1, 3);
            Controls.Add(table);
        }

        /// <summary>
        /// The address and subject are set before the await, so they appear at once while the
        /// receipt loads. For example, sale 1234 gets the subject "Your receipt (1234)".
        /// </summary>
        public async void Poke(Form sender, object data)
        {
            _poke = data as Poke_SaleReceipt;
            if (_poke == null) return;
            txtTo.Text = _poke.SendToEmail ?? "";
            txtSubject.Text = $"Your receipt ({_poke.PK_PosTransaction})";
            try
            {
                // If the call throws, this assignment never happens, so _receiptHtml keeps
                // whatever value it held before.
                _receiptHtml = await new ReceiptAPI(App_Session.HttpClientApi).Get_SalesReceiptHTML(_poke.PK_PosTransaction);
                txtMessage.Text = popPosDialog.PageText(_receiptHtml);
            }
            catch (Exception ex)
            {
                txtMessage.Text = "";
                // GetBaseException gives the innermost exception's message rather than the message
                // of an exception that wraps it.
                NxDialogExtra.Critical(this, "The receipt could not be loaded: " + ex.GetBaseException().Message, Text);
            }
        }

        /// <summary>
        /// The three-argument poke ignores result and forwards to the two-argument Poke. That
        /// method returns to this caller at its first await.
        /// </summary>
        public override void Poke(Form sender, object data, object result)
        {
            Poke(sender, data);
        }

        private async void BtnSend_Click(object sender, EventArgs e)
        {
            if (!txtTo.Text.Contains("@"))
            {
                NxDialogExtra.Exclamation(this, "Please enter the e-mail address to send the receipt to.", Text);
                return;
            }
            try
            {
                var email = new DocumentBO.Email { ToAddress = txtTo.Text.Trim(), Subject = txtSubject.Text, Message = _receiptHtml };
                await new DocumentAPI(App_Session.HttpClientApi).Post_Email(email);
                // The form closes with OK only after Post_Email completes. On an exception the
                // form stays open with its fields intact, so Send can be pressed again.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                NxDialogExtra.Critical(this, "The receipt could not be sent: " + ex.GetBaseException().Message, Text);
            }
        }
    }
}
