using System.Windows.Forms;

namespace WelraRix.Components.Classes
{
    /// <summary>
    /// Thin wrappers over the standard MessageBox. A false default flag makes the second button the
    /// default.
    /// </summary>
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

        public static DialogResult OKCancel1(IWin32Window owner, string message, string caption, bool defaultOK = true)
        {
            MessageBoxDefaultButton mbdb = MessageBoxDefaultButton.Button1;
            if (!defaultOK)
                mbdb = MessageBoxDefaultButton.Button2;

            return MessageBox.Show(owner, message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, mbdb);
        }

        public static DialogResult YesNo(IWin32Window owner, string message, string caption, bool defaultYes = true)
        {
            MessageBoxDefaultButton mbdb = MessageBoxDefaultButton.Button1;
            if (!defaultYes)
                mbdb = MessageBoxDefaultButton.Button2;

            return MessageBox.Show(owner, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, mbdb);
        }

        public static DialogResult YesNoAlert(IWin32Window owner, string message, string caption, bool defaultYes = true)
        {
            MessageBoxDefaultButton mbdb = MessageBoxDefaultButton.Button1;
            if (!defaultYes)
                mbdb = MessageBoxDefaultButton.Button2;

            return MessageBox.Show(owner, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, mbdb);
        }
        public static DialogResult YesNoCancel(IWin32Window owner, string message, string caption, bool defaultYes = true)
        {
            MessageBoxDefaultButton mbdb = MessageBoxDefaultButton.Button1;
            if (!defaultYes)
                mbdb = MessageBoxDefaultButton.Button2;

            return MessageBox.Show(owner, message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, mbdb);
        }
    }
}
