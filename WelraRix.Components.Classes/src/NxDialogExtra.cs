/*
 * Shows DevExpress message boxes with a fixed set of buttons, an icon and optional custom button
 * captions. Each public method picks its buttons and icon, then calls ShowMessage, which builds
 * the message box arguments and attaches MessageBoxArgsOnShowing before the box is displayed. The
 * Yes/No variants go through ShowYesNoMessage, which stores the requested captions in static
 * properties. The Showing handler applies those captions, resizes every button, and then clears
 * the properties so the next dialog starts with the default captions.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WelraRix.Components.New.Properties;

namespace WelraRix.Components.Classes
{
	public class NxDialogExtra
	{
		#region Properties

		/// <summary>
		/// These carry captions from ShowYesNoMessage to the Showing handler. A null value keeps
		/// that button's default caption.
		/// </summary>
		private static string YesButtonCaption { get; set; }
		private static string NoButtonCaption { get; set; }
		private static string CancelButtonCaption { get; set; }

		#endregion

		#region Messages

		public static DialogResult Info(IWin32Window owner, string message, string caption)
		{
			var buttons = new[] {DialogResult.OK};

			return ShowMessage(owner, message, caption, buttons, MessageBoxIcon.Information);
		}

		/// <summary>
		/// This passes MessageBoxIcon.None with a resource icon. Because overrideIcon is non-null,
		/// ShowMessage skips the system icon lookup.
		/// </summary>
		public static DialogResult Success(IWin32Window owner, string message, string caption)
		{
			var buttons = new[] {DialogResult.OK};

			return ShowMessage(owner, message, caption, buttons, MessageBoxIcon.None,
				overrideIcon: Resources.AllGood);

		}

		public static DialogResult Exclamation(IWin32Window owner, string message, string caption)
		{
			var buttons = new[] {DialogResult.OK};

			return ShowMessage(owner, message, caption, buttons, MessageBoxIcon.Exclamation);
		}

		public static DialogResult Critical(IWin32Window owner, string message, string caption)
		{
			var buttons = new[] {DialogResult.OK};

			return ShowMessage(owner, message, caption, buttons, MessageBoxIcon.Error);
		}

		/// <summary>
		/// The icon is the same as in Exclamation. Only the default caption differs.
		/// </summary>
		public static DialogResult Warning(IWin32Window owner, string message, string caption = "Warning")
		{
			var buttons = new[] {DialogResult.OK};

			return ShowMessage(owner, message, caption, buttons, MessageBoxIcon.Exclamation);
		}

		public static DialogResult OKCancel1(IWin32Window owner, string message, string caption, bool defaultOK = true)
		{
			var buttons = new[] {DialogResult.OK, DialogResult.Cancel};

			// This is an index into buttons: false gives 1, which makes Cancel the default button.
			int defaultButtonIndex = defaultOK ? 0 : 1;

			return ShowMessage(owner, message, caption, buttons, MessageBoxIcon.Question, defaultButtonIndex);
		}

		public static DialogResult YesNo(IWin32Window owner, string message, string caption, bool defaultYes = true,
			string yesButtonCaption = null, string noButtonCaption = null,
			MessageBoxIcon icon = MessageBoxIcon.Question)
		{
			var buttons = new[] {DialogResult.Yes, DialogResult.No};

			return ShowYesNoMessage(owner, message, caption, defaultYes, buttons, yesButtonCaption, noButtonCaption,
				null, icon);
		}

		public static DialogResult YesNoCancel(IWin32Window owner, string message, string caption, bool defaultYes = true,
			string yesButtonCaption = null, string noButtonCaption = null, string cancelButtonCaption = null)
		{
			var buttons = new[] {DialogResult.Yes, DialogResult.No, DialogResult.Cancel};

			return ShowYesNoMessage(owner, message, caption, defaultYes, buttons, yesButtonCaption, noButtonCaption,
				cancelButtonCaption);
		}

		#endregion

		#region Methods

		private static DialogResult ShowYesNoMessage(IWin32Window owner, string message, string caption, bool defaultYes,
			DialogResult[] buttons, string yesButtonCaption = null, string noButtonCaption = null,
			string cancelButtonCaption = null, MessageBoxIcon icon = MessageBoxIcon.Question)
		{
			// With buttons {Yes, No, ...}, a defaultYes of false gives index 1, so No becomes the
			// default button.
			int defaultButtonIndex = defaultYes ? 0 : 1;

			// All three are assigned on every call, nulls included, so a caption left over from an
			// earlier call cannot reach this dialog.
			YesButtonCaption = yesButtonCaption;
			NoButtonCaption = noButtonCaption;
			CancelButtonCaption = cancelButtonCaption;

			return ShowMessage(owner, message, caption, buttons, icon, defaultButtonIndex);
		}

		private static DialogResult ShowMessage(IWin32Window owner, string message, string caption,
			DialogResult[] buttons, MessageBoxIcon icon, int defaultButtonIndex = 0, Icon overrideIcon = null)
		{
			if (overrideIcon == null)
			{
				overrideIcon = GetSystemIconForMessageBox(icon);
			}

			var messageBoxArgs = new XtraMessageBoxArgs(owner, message, caption, buttons, overrideIcon,
				defaultButtonIndex)
			{
				AllowHtmlText = DevExpress.Utils.DefaultBoolean.False
			};

			// A new args object is built on each call, so the handler is attached once per dialog.
			messageBoxArgs.Showing += MessageBoxArgsOnShowing;

			// Show the message-box.
			return XtraMessageBox.Show(messageBoxArgs);
		}

		private static void SetButtonSize(SimpleButton button)
		{
			if (button != null)
			{
				button.Height = 36;
				// Width grows by 6 pixels per character with an 80-pixel minimum. For example,
				// "Yes" (3 characters) gives 18, which is raised to 80, and a 20-character caption
				// gives 120.
				button.Width = button.Text.Length * 6;

				if (button.Width < 80)
					button.Width = 80;
			}
		}

		private static void MessageBoxArgsOnShowing(object sender, XtraMessageShowingArgs e)
		{
			// All four lookups run because one handler serves every button set. The null checks
			// skip any button a dialog does not have.
			var yesButton = e.Buttons[DialogResult.Yes];
			var noButton = e.Buttons[DialogResult.No];
			var okButton = e.Buttons[DialogResult.OK];
			var cancelButton = e.Buttons[DialogResult.Cancel];

			if ((yesButton != null) && (YesButtonCaption != null))
				e.Buttons[DialogResult.Yes].Text = YesButtonCaption;

			if ((noButton != null) && (NoButtonCaption != null))
				e.Buttons[DialogResult.No].Text = NoButtonCaption;

			if ((cancelButton != null) && (CancelButtonCaption != null))
				e.Buttons[DialogResult.Cancel].Text = CancelButtonCaption;

			// Sizing runs after the captions are replaced, so the width is based on the custom
			// text.
			SetButtonSize(yesButton);
			SetButtonSize(noButton);
			SetButtonSize(okButton);
			SetButtonSize(cancelButton);

			// The captions are cleared after use so that a later Info or OKCancel1 dialog does not
			// pick up captions meant for a Yes/No dialog.
			YesButtonCaption = null;
			NoButtonCaption = null;
			CancelButtonCaption = null;
		}

		private static Icon GetSystemIconForMessageBox(MessageBoxIcon messageBoxIcon)
		{
			switch (messageBoxIcon)
			{
				case MessageBoxIcon.None:
					return null;

				// MessageBoxIcon.Error has the same value as Hand, so Critical resolves to this
				// case.
				case MessageBoxIcon.Hand: //Error
					return SystemIcons.Hand;

				case MessageBoxIcon.Question:
					return SystemIcons.Question;

				case MessageBoxIcon.Exclamation: //Warning
					return SystemIcons.Exclamation;

				case MessageBoxIcon.Information: //Asterisk
					return SystemIcons.Information;

				// Any value without its own case yields no icon, the same as None.
				default:
					return null;
			}
		}

		#endregion
	}
}
