/*
 * Base dialog form with OK and Close buttons built in its designer layout. It appends to its
 * caption from any thread and shows validation errors in a critical message box.
 */
using System;
using System.Windows.Forms;

using WelraRix.Components.Classes;

namespace Ibis.App.Components
{
	public partial class PopupForm : DevExpress.XtraEditors.XtraForm
	{
		private delegate void AppendTextCallback(string pValue);

		public PopupForm()
		{
			this.InitializeComponent();
		}

		private void AppendText(String pValue)
		{
			// Off the UI thread, Invoke runs this same method again on the UI thread and waits
			// until it returns.
			if (this.InvokeRequired)
			{
				AppendTextCallback callback = new AppendTextCallback(AppendText);
				this.Invoke(callback, new object[] { pValue });
			}
			else
				this.Text += pValue;
		}

		public void ShowValidationError(String pErrorMsg)
		{
			String sErrorMessage = "Sorry, there is something wrong. Please check your data \n\n" + pErrorMsg;
			WelraRix.Components.Classes.NxDialogExtra.Critical(this, sErrorMessage,
				"User input error");			
		}
	}
}
