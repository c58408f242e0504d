// Stand-in for DevExpress.XtraEditors (not served here): XtraForm (a Form with icon options and look and feel)
// and XtraMessageBox, a message form whose buttons a Showing handler may rename and resize.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates DevExpress XtraForm and XtraMessageBox on plain Windows Forms. XtraMessageBox.Show
    /// builds a fixed-dialog Form with an optional icon picture, a label and one SimpleButton per
    /// requested result. It then raises the args' Showing event so a handler can change the
    /// buttons, sets the buttons in a centred row below the text, and shows the form modally. The
    /// icon options pass Icon and ShowIcon straight through to the form.
    /// </summary>
    public class BaseFormIconOptions
    {
        private readonly Form form;

        internal BaseFormIconOptions(Form form)
        {
            this.form = form;
        }

        public Icon Icon
        {
            get { return form.Icon; }
            set { form.Icon = value; }
        }

        public bool ShowIcon
        {
            get { return form.ShowIcon; }
            set { form.ShowIcon = value; }
        }

        /// <summary>
        /// Image is only stored and nothing here applies it to the form, whereas in DevExpress
        /// setting it changes the form's icon.
        /// </summary>
        public Image Image { get; set; }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new BaseFormIconOptions(this);
            LookAndFeel = new UserLookAndFeel(this);
        }

        public BaseFormIconOptions IconOptions { get; }
        public UserLookAndFeel LookAndFeel { get; }
        /// <summary>
        /// Only stored in this stub, while DevExpress draws the chosen shadow or glow around the
        /// form.
        /// </summary>
        public FormBorderEffect FormBorderEffect { get; set; }
    }

    public class XtraMessageShowingArgs : EventArgs
    {
        internal XtraMessageShowingArgs(Form form, Dictionary<DialogResult, SimpleButton> buttons)
        {
            Form = form;
            Buttons = new ButtonsCollection(buttons);
        }

        public Form Form { get; }
        public ButtonsCollection Buttons { get; }

        public class ButtonsCollection
        {
            private readonly Dictionary<DialogResult, SimpleButton> buttons;

            internal ButtonsCollection(Dictionary<DialogResult, SimpleButton> buttons)
            {
                this.buttons = buttons;
            }

            public SimpleButton this[DialogResult result]
            {
                get
                {
                    SimpleButton b;
                    return buttons.TryGetValue(result, out b) ? b : null;
                }
            }

            public int Count
            {
                get { return buttons.Count; }
            }
        }
    }

    public delegate void XtraMessageShowingEventHandler(object sender, XtraMessageShowingArgs e);

    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs()
        {
            Buttons = new[] { DialogResult.OK };
        }

        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
        {
            Owner = owner;
            Text = text;
            Caption = caption;
            Buttons = buttons ?? new[] { DialogResult.OK };
            Icon = icon;
            DefaultButtonIndex = defaultButtonIndex;
        }

        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public Icon Icon { get; set; }
        public int DefaultButtonIndex { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }

        public event XtraMessageShowingEventHandler Showing;

        internal void RaiseShowing(XtraMessageShowingArgs e)
        {
            Showing?.Invoke(this, e);
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            using (var form = new Form())
            {
                form.Text = args.Caption ?? "";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = args.Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
                form.AutoScaleMode = AutoScaleMode.Font;

                int left = 12;
                if (args.Icon != null)
                {
                    var pic = new PictureBox { Image = args.Icon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(12, 12) };
                    form.Controls.Add(pic);
                    left = pic.Right + 12;
                }
                // With AllowHtmlText set, the text goes through HtmlText.ToPlain into a plain
                // Label, while DevExpress renders the HTML tags as formatting.
                var label = new Label { Text = args.AllowHtmlText == DefaultBoolean.True ? HtmlText.ToPlain(args.Text) : args.Text ?? "", Location = new Point(left, 16), UseCompatibleTextRendering = true };
                form.Controls.Add(label);
                // Sized to its text wrapped at 480 wide: Mono's AutoSize keeps a MaximumSize label to one line, cutting a long message off.
                // Measured as Mono's Label draws it (GDI+): the GDI measure gives one line no room for underscores and descenders.
                label.Size = label.GetPreferredSize(new Size(480, 0));

                var buttons = new Dictionary<DialogResult, SimpleButton>();
                var ordered = new List<SimpleButton>();
                foreach (var result in args.Buttons)
                {
                    var b = new SimpleButton { Text = DefaultText(result), DialogResult = result, Size = new Size(80, 26) };
                    buttons[result] = b;
                    ordered.Add(b);
                    form.Controls.Add(b);
                }
                if (ordered.Count > 0)
                {
                    int index = args.DefaultButtonIndex >= 0 && args.DefaultButtonIndex < ordered.Count ? args.DefaultButtonIndex : 0;
                    form.AcceptButton = ordered[index];
                    form.ActiveControl = ordered[index];
                }
                if (buttons.ContainsKey(DialogResult.Cancel))
                {
                    form.CancelButton = buttons[DialogResult.Cancel];
                }
                else if (ordered.Count == 1)
                {
                    form.CancelButton = ordered[0];
                }

                args.RaiseShowing(new XtraMessageShowingArgs(form, buttons));

                int buttonsWidth = 0, buttonHeight = 0;
                foreach (var b in ordered)
                {
                    buttonsWidth += b.Width + 8;
                    buttonHeight = Math.Max(buttonHeight, b.Height);
                }
                int contentBottom = Math.Max(label.Bottom, left > 12 ? 12 + 32 : 0) + 16;
                int width = Math.Max(Math.Max(label.Right + 16, buttonsWidth + 16), 220);
                int x = (width - buttonsWidth + 8) / 2;
                foreach (var b in ordered)
                {
                    b.Location = new Point(x, contentBottom);
                    x += b.Width + 8;
                }
                form.ClientSize = new Size(width, contentBottom + buttonHeight + 12);
                return args.Owner != null ? form.ShowDialog(args.Owner) : form.ShowDialog();
            }
        }

        public static DialogResult Show(string text)
        {
            return Show(null, text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(new XtraMessageBoxArgs(owner, text, caption, ToResults(buttons), ToIcon(icon), 0));
        }

        private static DialogResult[] ToResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        private static Icon ToIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Hand: return SystemIcons.Hand;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Exclamation: return SystemIcons.Exclamation;
                case MessageBoxIcon.Asterisk: return SystemIcons.Information;
                default: return null;
            }
        }

        /// <summary>
        /// Captions here are fixed English words, while DevExpress takes them from its localizer,
        /// so they follow the active localization.
        /// </summary>
        private static string DefaultText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.OK: return "OK";
                case DialogResult.Cancel: return "Cancel";
                case DialogResult.Abort: return "Abort";
                case DialogResult.Retry: return "Retry";
                case DialogResult.Ignore: return "Ignore";
                case DialogResult.Yes: return "Yes";
                case DialogResult.No: return "No";
                default: return result.ToString();
            }
        }
    }
}
