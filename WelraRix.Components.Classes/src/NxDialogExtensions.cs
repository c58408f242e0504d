using System.Windows.Forms;

namespace WelraRix.Components.Classes
{
	/// <summary>
	/// Lets a window ask a yes/no question of its own: this.YesNo(message, caption).
	/// </summary>
	public static class NxDialogExtensions
	{
		public static DialogResult YesNo(this IWin32Window owner, string message, string caption, bool defaultYes = true,
			string yesButtonCaption = null, string noButtonCaption = null, MessageBoxIcon icon = MessageBoxIcon.Question)
		{
			return NxDialogExtra.YesNo(owner, message, caption, defaultYes, yesButtonCaption, noButtonCaption, icon);
		}
	}
}
