/*
 * Asks the user for one line of text in a modal dialog built in code, with an optional validator
 * that can rewrite or refuse the entry. InputBox.Show creates the private InputBoxForm, runs it
 * over the active form and turns its DialogResult into an InputBoxResult. Pressing OK calls the
 * validator. A refusal shows its Message and keeps the dialog open, while acceptance writes the
 * validator's Text back into the box before the dialog closes.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelraRix.App.Helpers;
using WelraRix.Components.Classes;

namespace WelraRix.Components.GUI
{
    /// <summary>
    /// What the user did in an InputBox: OK when they accepted, and the text they typed.
    /// </summary>
    public class InputBoxResult
    {
        public bool OK { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// Passed to an InputBox's validator: it may change Text, or set Cancel (with a Message) to
    /// refuse it and keep the box open.
    /// </summary>
    public class InputBoxValidatingArgs : CancelEventArgs
    {
        public string Text { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Asks for one line of text.
    /// </summary>
    public static class InputBox
    {
        public static InputBoxResult Show(string prompt, string title, string defaultText = "", InputBoxValidatingHandler validator = null)
        {
            using (var form = new InputBoxForm(prompt, title, defaultText, validator))
            {
                Form owner = Form.ActiveForm;
                // With no active form there is no parent to centre on, so the dialog is centred on
                // the screen instead.
                if (owner == null)
                    form.StartPosition = FormStartPosition.CenterScreen;
                DialogResult result = owner != null ? form.ShowDialog(owner) : form.ShowDialog();
                // Text is the empty string whenever the dialog ends any way other than OK, so
                // callers should check OK rather than test the text.
                return new InputBoxResult
                {
                    OK = result == DialogResult.OK,
                    Text = result == DialogResult.OK ? form.Value : string.Empty
                };
            }
        }

        private class InputBoxForm : XtraForm
        {
            private readonly TextEdit txtInput;
            private readonly InputBoxValidatingHandler _validator;

            internal InputBoxForm(string prompt, string title, string defaultText, InputBoxValidatingHandler validator)
            {
                this._validator = validator;
                this.Text = title;
                this.Font = new Font("Tahoma", 9.75F);
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.CenterParent;

                var lblPrompt = new LabelControl { AllowHtmlString = true, Text = prompt, AutoSize = true, Location = new Point(12, 12), MaximumSize = new Size(376, 0) };
                this.Controls.Add(lblPrompt);
                UiHelper.SizeToWrappedLines(lblPrompt, 376);
                // Controls are laid out top-down from the prompt's height after
                // UiHelper.SizeToWrappedLines, so a longer prompt pushes the input and buttons
                // down and ClientSize follows.
                int top = lblPrompt.Height + 22;

                this.txtInput = new TextEdit { Name = "txtInput", Location = new Point(12, top), Size = new Size(376, 24) };
                this.txtInput.EditValue = defaultText;
                this.Controls.Add(this.txtInput);
                top = this.txtInput.Bottom + 12;

                // OK has no DialogResult of its own, so it does not close the form by itself;
                // BtnOK_Click decides after validation.
                var btnOK = new SimpleButton { Text = "OK", Size = new Size(90, 30), Location = new Point(202, top) };
                btnOK.Click += this.BtnOK_Click;
                var btnCancel = new SimpleButton { Text = "Cancel", Size = new Size(90, 30), Location = new Point(298, top), DialogResult = DialogResult.Cancel };
                this.Controls.Add(btnOK);
                this.Controls.Add(btnCancel);
                this.AcceptButton = btnOK;
                this.CancelButton = btnCancel;
                this.ClientSize = new Size(400, btnOK.Bottom + 12);
                this.ActiveControl = this.txtInput;
            }

            internal string Value
            {
                get { return this.txtInput.Text; }
            }

            private void BtnOK_Click(object sender, System.EventArgs e)
            {
                if (this._validator != null)
                {
                    var args = new InputBoxValidatingArgs { Text = this.txtInput.Text };
                    this._validator(this, args);
                    // A refused entry leaves DialogResult unset, so the form stays open with the
                    // input focused for another try.
                    if (args.Cancel)
                    {
                        if (!string.IsNullOrEmpty(args.Message))
                            NxDialogExtra.Exclamation(this, args.Message, this.Text);
                        this.txtInput.Focus();
                        return;
                    }
                    // The validator's Text replaces the typed text, so Value, and with it
                    // InputBoxResult.Text, returns what the validator left.
                    this.txtInput.EditValue = args.Text;
                }
                // Setting DialogResult on a modal form closes it, and Show then reports OK.
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
