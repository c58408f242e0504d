/*
 * Turns the shared popup into a message box whose buttons match the chosen Style. It reuses OK and
 * Cancel and adds a hidden third button for Yes/No/Cancel. ShowAsDialog sets the message first,
 * which lays out the frame, then relabels the buttons and gives each the result it returns.
 */
using System.Windows.Forms;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// A question shown in a popup with the buttons of its Style; DialogResult is the button
    /// pressed (Cancel when the popup is closed).
    /// </summary>
    public class popMessage : popBase
    {
        public enum Style
        {
            OK,
            OKCancel,
            YesNo,
            YesNoCancel
        }

        private readonly Button btnThird;

        public popMessage()
        {
            this.Text = "Message";
            this.btnThird = new Button();
            this.btnThird.Size = this.btnOK.Size;
            this.btnThird.Visible = false;
            this.Controls.Add(this.btnThird);
        }

        public DialogResult ShowAsDialog(string message, string caption, Style style = Style.YesNo, Form owner = null)
        {
            this.Text = caption;
            this.SetMessage(message);
            switch (style)
            {
                case Style.OK:
                    this.SetButtons(this.btnOK, "OK", DialogResult.OK);
                    this.btnCancel.Visible = false;
                    // Escape presses the only button left, so it also returns OK.
                    this.CancelButton = this.btnOK;
                    break;
                case Style.OKCancel:
                    this.SetButtons(this.btnOK, "OK", DialogResult.OK);
                    break;
                case Style.YesNo:
                    this.SetButtons(this.btnOK, "Yes", DialogResult.Yes);
                    this.SetButtons(this.btnCancel, "No", DialogResult.No);
                    // With no Escape button, only Yes, No or closing the window ends the popup.
                    this.CancelButton = null;
                    break;
                case Style.YesNoCancel:
                    this.SetButtons(this.btnOK, "Yes", DialogResult.Yes);
                    this.SetButtons(this.btnThird, "No", DialogResult.No);
                    // The third button takes OK's position before OK shifts left by one button
                    // width and a gap, giving Yes, No, Cancel from left to right.
                    this.btnThird.Location = this.btnOK.Location;
                    this.btnThird.Visible = true;
                    this.btnOK.Left -= this.btnOK.Width + 8;
                    break;
            }
            return this.ShowOver(owner);
        }

        private void SetButtons(Button button, string text, DialogResult result)
        {
            button.Text = text;
            button.DialogResult = result;
        }
    }
}
