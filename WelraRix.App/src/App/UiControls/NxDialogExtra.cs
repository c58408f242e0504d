/*
 * Two sets of static message-box helpers. NxDialog wraps the standard MessageBox, mapping a
 * default-to-first-choice flag onto Button1 or Button2. NxDialogExtra shows the DevExpress
 * XtraMessageBox instead, with each public method building its button list and icon and passing
 * them to ShowMessage. The Yes/No variants carry custom captions in static properties, which the
 * Showing handler applies to the buttons and then clears. That handler also sizes every button to
 * its caption.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;

namespace WelraRix.App.UiControls
{
    public static class NxDialog
    {
        public static DialogResult Info(IWin32Window owner, string message, string caption)
        {
            return MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public static DialogResult Exclamation(IWin32Window owner, string message, string caption)
        {
            return MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        public static DialogResult Critical(IWin32Window owner, string message, string caption)
        {
            return MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult Warning(IWin32Window owner, string message, string caption)
        {
            return MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult OKCancel1(IWin32Window owner, string message, string caption, bool defaultOK)
        {
            // When defaultOK is false, the default moves to Button2, which is Cancel in an
            // OKCancel box.
            MessageBoxDefaultButton mbdb = MessageBoxDefaultButton.Button1;
            if (!defaultOK)
                mbdb = MessageBoxDefaultButton.Button2;

            return MessageBox.Show(owner, message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, mbdb);
        }

        public static DialogResult YesNo(IWin32Window owner, string message, string caption, bool defaultYes)
        {
            // Button2 is No, so when defaultYes is false, No becomes the default answer.
            MessageBoxDefaultButton mbdb = MessageBoxDefaultButton.Button1;
            if (!defaultYes)
                mbdb = MessageBoxDefaultButton.Button2;

            return MessageBox.Show(owner, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, mbdb);
        }

        public static DialogResult YesNoAlert(IWin32Window owner, string message, string caption, bool defaultYes)
        {
            MessageBoxDefaultButton mbdb = MessageBoxDefaultButton.Button1;
            if (!defaultYes)
                mbdb = MessageBoxDefaultButton.Button2;

            return MessageBox.Show(owner, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, mbdb);
        }
        public static DialogResult YesNoCancel(IWin32Window owner, string message, string caption, bool defaultYes)
        {
            // Only Yes or No can be the default here; the third button, Cancel, never is.
            MessageBoxDefaultButton mbdb = MessageBoxDefaultButton.Button1;
            if (!defaultYes)
                mbdb = MessageBoxDefaultButton.Button2;

            return MessageBox.Show(owner, message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, mbdb);
        }
    }


    public class NxDialogExtra
    {
        public static DialogResult Info(IWin32Window owner, string message, string caption)
        {
            var buttons = new DialogResult[] { DialogResult.OK };
            return ShowMessage(owner, message, caption, buttons, MessageBoxIcon.Information);
        }
        public static DialogResult Success(IWin32Window owner, string message, string caption)
        {
            var buttons = new DialogResult[] { DialogResult.OK };
            // Passes MessageBoxIcon.None together with the AllGood resource image. Because
            // overrideIcon is non-null, ShowMessage uses that image and skips the system icon
            // lookup.
            return ShowMessage(owner, message, caption, buttons, MessageBoxIcon.None, 0, Properties.Resources.AllGood);
        }
        public static DialogResult Exclamation(IWin32Window owner, string message, string caption)
        {
            var buttons = new DialogResult[] { DialogResult.OK };
            return ShowMessage(owner, message, caption, buttons, MessageBoxIcon.Exclamation);
        }
        public static DialogResult Critical(IWin32Window owner, string message, string caption)
        {
            var buttons = new DialogResult[] { DialogResult.OK };
            return ShowMessage(owner, message, caption, buttons, MessageBoxIcon.Error);
        }

        public static DialogResult Warning(IWin32Window owner, string message, string caption)
        {
            var buttons = new DialogResult[] { DialogResult.OK };
            return ShowMessage(owner, message, caption, buttons, MessageBoxIcon.Warning);
        }

        public static DialogResult OKCancel1(IWin32Window owner, string message, string caption, bool defaultOK)
        {
            var buttons = new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
            // Index into buttons: 0 selects OK and 1 selects Cancel.
            int defaultButtonIndex = (!defaultOK) ? 1 : 0;
            return ShowMessage(owner, message, caption, buttons, MessageBoxIcon.Question, defaultButtonIndex);
        }

 
        /// <summary>
        /// Caption overrides shared by all calls and read by MessageBoxArgsOnShowing, where null
        /// keeps a button's own text. ShowYesNoMessage sets all three before each Yes/No dialog,
        /// and the handler resets them to null once applied.
        /// </summary>
        private static string YesButtonCaption { get; set; }
        private static string NoButtonCaption { get; set; }
        private static string CancelButtonCaption { get; set; }

        public static DialogResult YesNo(IWin32Window owner, string message, string caption, bool defaultYes, string yesButtonCaption = null, string noButtonCaption = null, MessageBoxIcon icon = MessageBoxIcon.Question)
        {
            var buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No };
            // The Cancel caption is null because this dialog has no Cancel button.
            return ShowYesNoMessage(owner, message, caption, defaultYes, buttons, yesButtonCaption, noButtonCaption,  null, icon);

        }

        public static DialogResult YesNoCancel(IWin32Window owner, string message, string caption, bool defaultYes
            , string? yesButtonCaption = null, string? noButtonCaption = null, string? cancelButtonCaption = null)
        {
            var buttons = new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
            return ShowYesNoMessage(owner, message, caption, defaultYes, buttons, yesButtonCaption, noButtonCaption, cancelButtonCaption, MessageBoxIcon.Question); ;
        }

        private static DialogResult ShowYesNoMessage(IWin32Window owner, string message, string caption, bool defaultYes, DialogResult[] buttons, string? yesButtonCaption = null, string? noButtonCaption = null, string? cancelButtonCaption = null, MessageBoxIcon icon = MessageBoxIcon.Question)
        {
            // Index 1 is No in both Yes/No button lists, so when defaultYes is false, No becomes
            // the default; Cancel is never the default.
            int defaultButtonIndex = (!defaultYes) ? 1 : 0;

            // Captions must be stored before ShowMessage, because the Showing handler reads them
            // while the dialog is being built.
            YesButtonCaption = yesButtonCaption;
            NoButtonCaption = noButtonCaption;
            CancelButtonCaption = cancelButtonCaption;

            return ShowMessage(owner, message, caption, buttons, icon, defaultButtonIndex);
        }

        //UI I used for simple but interesting messages.
        private static DialogResult ShowMessage(IWin32Window owner, string message, string caption, DialogResult[] buttons, MessageBoxIcon icon, int defaultButtonIndex = 0, Icon? overrideIcon = null)
        {
            // The system icon is looked up from the MessageBoxIcon value only when no explicit
            // image was given.
            if (overrideIcon == null)
                overrideIcon = GetSystemIconForMessageBox(icon); // Get the Icon based on the MessageBoxIcon
            
            XtraMessageBoxArgs args = new XtraMessageBoxArgs(owner, message, caption, buttons, overrideIcon, defaultButtonIndex);

            // With HTML off, the message text is displayed as written and tag-like text is not
            // parsed.
            args.AllowHtmlText = DefaultBoolean.False;

            // Subscribe to the Showing event to access the buttons
            args.Showing += MessageBoxArgsOnShowing;

            // Blocks until the user closes the box. The Showing handler is attached to this call's
            // new args object, so it runs for this dialog only.
            return XtraMessageBox.Show(args);
        }

        private static void SetButtonSize(SimpleButton button)
        {
            if (button != null)
            {
                // Height is fixed at 36. Width is 6 per caption character with a minimum of 80:
                // "No" gives 12, raised to 80, while a 20-character caption gives 120.
                button.Height = 36;
                button.Width = button.Text.Length * 6;
                if (button.Width < 80)
                   button.Width = 80;

            }
        }

        private static void MessageBoxArgsOnShowing(object sender, XtraMessageShowingArgs e)
        {
            // Fetches all four button slots. A dialog holds only some of them, so each is
            // null-checked before its caption or size is changed.
            SimpleButton buttonYes = e.Buttons[DialogResult.Yes];
            SimpleButton buttonNo = e.Buttons[DialogResult.No];
            SimpleButton buttonOk = e.Buttons[DialogResult.OK];
            SimpleButton buttonCancel = e.Buttons[DialogResult.Cancel];

            // A null caption property keeps the library's default text for that button.
            if (buttonYes != null && YesButtonCaption != null)
                e.Buttons[DialogResult.Yes].Text = YesButtonCaption;
            if (buttonNo != null && NoButtonCaption != null)
                e.Buttons[DialogResult.No].Text = NoButtonCaption;
            if (buttonCancel != null && CancelButtonCaption != null)
                e.Buttons[DialogResult.Cancel].Text = CancelButtonCaption;

            // Sizing runs after the captions are replaced, so the widths reflect the new text.
            SetButtonSize(buttonYes);
            SetButtonSize(buttonNo);
            SetButtonSize(buttonOk);
            SetButtonSize(buttonCancel);

            // Clearing here stops one dialog's captions from carrying over into the next.
            YesButtonCaption = null;
            NoButtonCaption = null;
            CancelButtonCaption = null;

        }

        private static Icon GetSystemIconForMessageBox(MessageBoxIcon messageBoxIcon)
        {
            // None, and any value not listed, return null.
            switch (messageBoxIcon)
            {
                case MessageBoxIcon.None:
                    return null;
                case MessageBoxIcon.Error: // Also used for Hand
                    return SystemIcons.Hand;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Warning: // Also used for Exclamation
                    return SystemIcons.Exclamation;
                case MessageBoxIcon.Information: // Also used for Asterisk
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }

    }
}
