/*
 * Shows a pivot grid under a toolbar panel, saves and restores the grid's field layout as
 * per-screen text files, and prints a snapshot of the grid. Saving writes one tab-separated line
 * per field, then reloads the list and selects the saved name. Picking a name reads the file back
 * onto matching fields. Printing fills _printImage before the preview opens, because the page
 * handler draws from that field.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.UiControls;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.VbForms;

namespace WelraRix.App.Forms.Analysis
{
    /// <summary>
    /// Base of the pivot analysis screens: a date range, a pivot grid the screen fills on Refresh,
    /// and named views. A view is the arrangement of the grid's fields (area, order, shown); views
    /// are kept per screen (_screenName) in the user's application data and picked from dlbView.
    /// </summary>
    public class PivotAnalysisFormEx : XtraForm
    {
        protected PivotGridControl grid;
        protected DropListEx dlbView;
        protected SimpleButton btnSave;
        protected SimpleButton btnRefresh;
        protected SimpleButton btnPrint;
        protected DateSelector dateSelector;
        protected Controller _LegacyController;

        /// <summary>The name the screen's views are kept under.</summary>
        protected string _screenName;

        private Panel panelTop;
        private Bitmap _printImage;

        public PivotAnalysisFormEx()
        {
            this.InitializeComponent();
        }

        public PivotAnalysisFormEx(Controller pLegacyController, Form mdiParent)
            : this()
        {
            this._LegacyController = pLegacyController;
        }

        private void InitializeComponent()
        {
            this.panelTop = new Panel();
            this.dateSelector = new DateSelector();
            this.dlbView = new DropListEx();
            this.btnSave = new SimpleButton();
            this.btnPrint = new SimpleButton();
            this.btnRefresh = new SimpleButton();
            this.grid = new PivotGridControl();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();

            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Height = 30;
            this.panelTop.Controls.AddRange(new Control[] { this.dateSelector, this.dlbView, this.btnSave, this.btnPrint, this.btnRefresh });
            this.dateSelector.Location = new Point(4, 4);
            this.dlbView.Location = new Point(400, 4);
            this.dlbView.Size = new Size(223, 20);
            this.dlbView.Properties.NullText = "--- Views ---";
            this.btnSave.Location = new Point(638, 4);
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Save view";
            this.btnPrint.Location = new Point(718, 4);
            this.btnPrint.Size = new Size(75, 23);
            this.btnPrint.Text = "Print";
            this.btnRefresh.Location = new Point(798, 4);
            this.btnRefresh.Size = new Size(75, 23);
            this.btnRefresh.Text = "Refresh";
            this.grid.Dock = DockStyle.Fill;

            this.ClientSize = new Size(880, 450);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panelTop);
            this.Text = "Analysis";
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

            this.btnSave.Click += this.BtnSave_Click;
            this.btnPrint.Click += this.BtnPrint_Click;
            this.dlbView.EditValueChanged += this.DlbView_EditValueChanged;
        }

        #region Views

        private string ViewFolder
        {
            get
            {
                string root = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // When _screenName is null, the runtime type name is used, so each subclass keeps
                // views in its own folder.
                return Path.Combine(root, "WelraRix", "PivotViews", this._screenName ?? this.GetType().Name);
            }
        }

        /// <summary>
        /// Lists the views saved for this screen.
        /// </summary>
        protected void LoadViews()
        {
            // A missing folder gives an empty list instead of an exception.
            var names = Directory.Exists(this.ViewFolder)
                ? Directory.GetFiles(this.ViewFolder, "*.view").Select(Path.GetFileNameWithoutExtension).OrderBy(p => p).ToList()
                : new List<string>();
            this.dlbView._SetLookup(names.Select(p => new KeyValuePair<string, string>(p, p)).ToList(), "--- Views ---");
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            InputBoxResult name = InputBox.Show("Name of the view", "Save view", this.dlbView._String);
            if (!name.OK || string.IsNullOrWhiteSpace(name.Text))
                return;
            // Splitting on invalid file-name characters and joining the pieces drops those
            // characters, so "Q1/Sales" is saved as "Q1Sales".
            string fileName = string.Concat(name.Text.Trim().Split(Path.GetInvalidFileNameChars()));
            Directory.CreateDirectory(this.ViewFolder);
            // Each line holds field name, area, area index and visibility. The loader accepts only
            // lines with exactly these four parts.
            var lines = this.grid.Fields.Select(f => string.Join("\t", f.FieldName, f.Area, f.AreaIndex, f.Visible));
            File.WriteAllLines(Path.Combine(this.ViewFolder, fileName + ".view"), lines);
            this.LoadViews();
            this.dlbView.EditValue = fileName;
        }

        private void DlbView_EditValueChanged(object sender, EventArgs e)
        {
            string name = this.dlbView._String;
            string file = name == null ? null : Path.Combine(this.ViewFolder, name + ".view");
            // A cleared selection or a file that no longer exists leaves the grid as it is.
            if (file == null || !File.Exists(file))
                return;

            this.grid.BeginInit();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('\t');
                PivotGridField field = parts.Length == 4 ? this.grid.Fields[parts[0]] : null;
                PivotArea area;
                int index;
                bool visible;
                // A line with the wrong part count, an unmatched field or a value that doesn't
                // parse is skipped, and the remaining lines still apply.
                if (field == null || !Enum.TryParse(parts[1], out area) || !int.TryParse(parts[2], out index) || !bool.TryParse(parts[3], out visible))
                    continue;
                field.Area = area;
                field.AreaIndex = index;
                field.Visible = visible;
            }
            this.grid.EndInit();
            this.grid.RefreshData();
        }

        #endregion

        #region Print

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // The bitmap is made before the try block, so the finally block always has an image to
            // dispose.
            this._printImage = new Bitmap(this.grid.Width, this.grid.Height);
            this.grid.DrawToBitmap(this._printImage, new Rectangle(Point.Empty, this.grid.Size));
            try
            {
                using (var doc = new PrintDocument())
                using (var preview = new PrintPreviewDialog())
                {
                    doc.DocumentName = this.Text;
                    doc.DefaultPageSettings.Landscape = true;
                    doc.PrintPage += this.Doc_PrintPage;
                    preview.Document = doc;
                    preview.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                NxDialogExtra.Critical(this, ex.Message, "Print");
            }
            finally
            {
                // The image is freed only after the preview dialog closes, because Doc_PrintPage
                // draws from it while the preview renders.
                this._printImage.Dispose();
                this._printImage = null;
            }
        }

        private void Doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle bounds = e.MarginBounds;
            // The scale is capped at 1 and keeps the aspect ratio. A 1600×600 image in 1000×700
            // margins gives min(0.625, 1.167) = 0.625.
            float scale = Math.Min(1f, Math.Min((float)bounds.Width / this._printImage.Width, (float)bounds.Height / this._printImage.Height));
            // HasMorePages is never set, so the output is always one page.
            e.Graphics.DrawImage(this._printImage, bounds.Left, bounds.Top, this._printImage.Width * scale, this._printImage.Height * scale);
        }

        #endregion
    }
}
