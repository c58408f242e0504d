/*
 * Reads the settings file named in the constructor into an AppSettings object through
 * SettingsHelper, lets the PropertyGrid edit that object in place, and on Save writes it back
 * through the same helper. A successful save closes the form with OK; a failed save shows the
 * helper's errors and leaves the form open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelraRix.Base.Helpers;

namespace WelraRix.GateController.GUI
{
    /// <summary> Edits the gate's settings file: each setting in a grid, written back by Save. </summary>
    public class SettingsForm : Form
    {
        private readonly string FileName;
        private readonly SettingsHelper SettingsHelper = new SettingsHelper();
        private readonly AppSettings Settings = new AppSettings();
        private PropertyGrid propertyGrid;
        private Button btnSave;
        private Button btnCancel;

        public SettingsForm(string fileName)
        {
            // This must run first, because it creates the propertyGrid that the constructor fills
            // afterwards.
            InitializeComponent();
            FileName = fileName;
            this.Text = "Settings - " + fileName;
            SettingsHelper.ReadFile(Settings, fileName);
            propertyGrid.SelectedObject = Settings;
        }

        private void InitializeComponent()
        {
            this.propertyGrid = new PropertyGrid();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            var pnlButtons = new FlowLayoutPanel();
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.PropertySort = PropertySort.Alphabetical;
            this.propertyGrid.ToolbarVisible = false;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 36;
            pnlButtons.Controls.Add(this.btnCancel);
            pnlButtons.Controls.Add(this.btnSave);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(pnlButtons);
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(560, 480);
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!SettingsHelper.SaveSettings(Settings, FileName))
            {
                MessageBox.Show(this, SettingsHelper.ErrorsString, "Settings not saved", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only this path returns OK; Cancel and the window's close box return Cancel.
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
