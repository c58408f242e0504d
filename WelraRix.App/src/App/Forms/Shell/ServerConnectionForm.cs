/*
 * Builds its whole layout in code and fills the editors from App.Root.ServerConnectionList. Every
 * selection change goes through ShowServer, which copies the chosen ServerIni into the editors and
 * enables them only when a server is selected. New and Save change App.Root's list and its
 * entries, then call RefreshServerList to rebind the list box and reselect the affected server by
 * code. Save writes the editors back into the ServerIni object held by the list.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// Edits the server connections, one &lt;ServerCode&gt;.ini each: its description, the server's
    /// address, the connection method and whether it signs on with Microsoft. New adds a
    /// connection for a code not yet used. The default server is selected when the form opens.
    /// </summary>
    public class ServerConnectionForm : XtraForm
    {
        private readonly ListBoxControl lstServers;
        private readonly TextEdit txtServerCode;
        private readonly TextEdit txtDescription;
        private readonly TextEdit txtConnectionURL;
        private readonly ComboBoxEdit cboConnectionMethod;
        private readonly CheckEdit chkUseMicrosoftIdentity;
        private readonly SimpleButton btnNew;
        private readonly SimpleButton btnSave;
        private readonly SimpleButton btnClose;

        public ServerConnectionForm()
        {
            this.SuspendLayout();
            this.Text = "Server connections";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = new Font("Tahoma", 9.75F);
            this.ClientSize = new Size(640, 300);

            this.lstServers = new ListBoxControl { Name = "lstServers", Location = new Point(12, 12), Size = new Size(180, 234) };
            this.lstServers.SelectedIndexChanged += this.lstServers_SelectedIndexChanged;
            this.Controls.Add(this.lstServers);

            // The code is what identifies the connection, so it can be seen but not edited; a
            // different code means using New.
            this.txtServerCode = this.AddEditor(new TextEdit(), "Server code", 0);
            this.txtServerCode.Properties.ReadOnly = true;
            this.txtDescription = this.AddEditor(new TextEdit(), "Description", 1);
            this.txtConnectionURL = this.AddEditor(new TextEdit(), "Server URL", 2);
            this.cboConnectionMethod = this.AddEditor(new ComboBoxEdit(), "Connection", 3);
            // Text entry is disabled so the only values are the listed descriptions, which Save
            // stores as the connection method.
            this.cboConnectionMethod.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            foreach (App_Session.ConnectionMethodE method in new[] { App_Session.ConnectionMethodE.Legacy, App_Session.ConnectionMethodE.SqlDirect, App_Session.ConnectionMethodE.Nx })
            {
                this.cboConnectionMethod.Properties.Items.Add(App.GetConnectionMethodDescription(method));
            }
            // An empty caption adds no label, since the check box carries its own text.
            this.chkUseMicrosoftIdentity = this.AddEditor(new CheckEdit(), "", 4);
            this.chkUseMicrosoftIdentity.Text = "Sign on with Microsoft";

            this.btnNew = this.AddButton("New", 12);
            this.btnNew.Click += this.btnNew_Click;
            this.btnSave = this.AddButton("Save", 438);
            this.btnSave.Click += this.btnSave_Click;
            this.btnClose = this.AddButton("Close", 538);
            // Also serving as CancelButton, Close is triggered by Esc and returns Cancel.
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.btnClose;

            // Runs on Load rather than in the constructor; selects the default server, or the
            // first if that code is not in the list.
            this.Load += (s, e) => this.RefreshServerList(App.Root.Settings.DefaultServerCode);
            this.ResumeLayout(false);
        }

        private T AddEditor<T>(T editor, string caption, int row) where T : BaseEdit
        {
            // Rows are 36 pixels apart from 12: row 3 is at 120, with its label 4 pixels lower at
            // 124 so it lines up with the editor's text.
            int top = 12 + row * 36;
            if (caption.Length > 0)
            {
                this.Controls.Add(new LabelControl { Text = caption, Location = new Point(206, top + 4) });
            }
            editor.Location = new Point(310, top);
            editor.Size = new Size(318, 24);
            this.Controls.Add(editor);
            return editor;
        }

        private SimpleButton AddButton(string text, int left)
        {
            // Every button sits on one line at 258; at 30 high it ends at 288, inside the
            // 300-pixel client area.
            var button = new SimpleButton { Text = text, Size = new Size(90, 30), Location = new Point(left, 258) };
            this.Controls.Add(button);
            return button;
        }

        private ServerIni SelectedServer
        {
            get { return this.lstServers.SelectedItem as ServerIni; }
        }

        private void RefreshServerList(string serverCode)
        {
            // Rebinding the data source lets the list show entries that were added or changed.
            var serverConnectionList = App.Root.ServerConnectionList;
            this.lstServers.DataSource = serverConnectionList;
            int index = serverConnectionList.FindIndex(p => p.ServerCode.Same(serverCode));
            // An unknown code gives index -1, which Math.Max turns into 0, the first server; an
            // empty list gets -1, no selection.
            this.lstServers.SelectedIndex = serverConnectionList.Count == 0 ? -1 : Math.Max(0, index);
            // ShowServer is called directly, not left to SelectedIndexChanged.
            this.ShowServer(this.SelectedServer);
        }

        private void lstServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ShowServer(this.SelectedServer);
        }

        private void ShowServer(ServerIni conData)
        {
            // With no server, every editor is cleared and Save is disabled, so btnSave_Click's
            // null check is only a guard.
            bool hasServer = conData != null;
            this.txtServerCode.Text = hasServer ? conData.ServerCode : "";
            this.txtDescription.Text = hasServer ? conData.Description : "";
            this.txtConnectionURL.Text = hasServer ? conData.NxConnectionURL : "";
            this.cboConnectionMethod.EditValue = hasServer ? App.GetConnectionMethodDescription(conData.ConnectionMethodE) : null;
            this.chkUseMicrosoftIdentity.Checked = hasServer && conData.UseMicrosoftIdentity;
            foreach (Control control in new Control[] { this.txtDescription, this.txtConnectionURL, this.cboConnectionMethod, this.chkUseMicrosoftIdentity, this.btnSave })
            {
                control.Enabled = hasServer;
            }
        }

        /// <summary>
        /// A code is a file name, so it may hold no spaces or characters a file name can't; one in
        /// use is refused.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            InputBoxResult result = InputBox.Show("Enter the code of the new server", "New server");
            if (!result.OK || result.Text._NullOrEmpty())
            {
                return;
            }
            // The empty check above runs on the untrimmed text; the code itself is trimmed before
            // it is tested and used.
            string serverCode = result.Text.Trim();
            if (serverCode.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0 || serverCode.Contains(" "))
            {
                // Characters below a space are left out of the message, since they can't be shown.
                NxDialogExtra.Exclamation(this, "A server code may not hold spaces or any of " + new string(System.IO.Path.GetInvalidFileNameChars().Where(c => c >= ' ').ToArray()), "New server");
                return;
            }
            try
            {
                ServerIni conData = App.Root.AddServerConnection(serverCode);
                // A new connection starts with the Nx method; its description and URL are still
                // empty.
                conData.ConnectionMethod = App.GetConnectionMethodDescription(App_Session.ConnectionMethodE.Nx);
            }
            catch (Exception ex)
            {
                // AddServerConnection's failures, such as a code already in use, are shown and
                // leave the list as it was.
                NxDialogExtra.Exclamation(this, ex.Message, "New server");
                return;
            }
            // Selects the new code so the user can fill in its details straight away.
            this.RefreshServerList(serverCode);
            this.txtDescription.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ServerIni conData = this.SelectedServer;
            if (conData == null)
            {
                return;
            }
            // Without a URL nothing is written, so an entry is never saved with an empty URL.
            if (this.txtConnectionURL.Text._NullOrEmpty())
            {
                NxDialogExtra.Exclamation(this, "Please enter the server's URL.", this.Text);
                this.txtConnectionURL.Focus();
                return;
            }
            conData.Description = this.txtDescription.Text.Trim();
            conData.NxConnectionURL = this.txtConnectionURL.Text.Trim();
            // EditValue holds the description picked from the list; Convert.ToString turns a null
            // into an empty string.
            conData.ConnectionMethod = Convert.ToString(this.cboConnectionMethod.EditValue);
            conData.UseMicrosoftIdentity = this.chkUseMicrosoftIdentity.Checked;
            // Rebinds and reselects the same server so a changed description shows in the list.
            this.RefreshServerList(conData.ServerCode);
        }
    }
}
