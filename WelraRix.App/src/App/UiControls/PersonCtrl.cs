/*
 * A WinForms user control shows one person's record in a DevExpress vertical grid bound through
 * BsPerson, with a header naming the person. Initialise fetches the table layout, appends one
 * field per active question, then formats the grid and loads its lists. LoadPerson reuses that
 * cached layout to reshape the fetched person table, optionally runs the server alert check, loads
 * the alerts, binds the table and raises _PersonChange. The draw and key-up handlers color cells
 * by alert, edit and lock state. SaveCurrent turns table edits into patch data, sends them and
 * reloads the person.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Events;
using WelraRix.App.App_API.DynamicForms;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;
using static WelraRix.App.App_API.DynamicForms.DynamicFormModel;
using static WelraRix.App.Helpers.DataSetHelper;
using static WelraRix.Server.Database.BusinessObjects.PersonBO;
using static System.Drawing.Color;

namespace WelraRix.App.UiControls
{
    public class PersonCtrl : UserControl
    {

        #region Member Variables and Properties

        private PersonAPI _PersonAPI = new PersonAPI(App_Session.HttpClientApi);
        /// <summary>
        /// Layout shared by FormatVGrid and LoadPerson; FormatVGrid appends the question fields to
        /// it, so LoadPerson reshapes data with those fields included.
        /// </summary>
        private DynamicFormModel _PersonDFM;
        private DynamicFormAPI _DynamicFormAPI = new DynamicFormAPI();
        /// <summary>
        /// Alert details for the loaded person, replaced on every load; while null, RowHasAlert
        /// reports no alerts.
        /// </summary>
        List<PersonDetail> _PersonAlerts;

        /// <summary>
        /// Key of the last loaded person, 0 before any load; it is passed to _PersonChange as the
        /// previous key before being overwritten.
        /// </summary>
        private int _Fk_PersonCurrent;
        public event PersonChange _PersonChange;
        public bool ShowingAlertsOnly { get; private set; }

        #endregion

        #region Constructors

        public PersonCtrl()
        {
            InitializeComponent();
            VGridPerson.CustomDrawRowValueCell += VGridPerson_CustomDrawRowValueCell;
            VGridPerson.CustomDrawRowHeaderCell += VGridPerson_CustomDrawRowHeaderCell;
            VGridPerson.EditorKeyUp += Vgrid_KeyUp;
        }

        #endregion

        /// <summary>
        /// When true, LoadPerson asks the server to check alerts before fetching them, so the
        /// fetched list reflects that check.
        /// </summary>
        public bool _CheckPersonAlerts { get; set; }

        public async Task Initialise()
        {
            await FormatVGrid();

        }

        public async Task LoadPerson(int fk_Person)
        {
            // The zero-key branch clears the binding and header and returns before Enabled is set
            // back to true.
            Enabled = false;

            if (fk_Person == 0)
            {
                BsPerson.DataSource = null;
                HeaderLabel.Text = "";
                return;
            }

            // Clears the row back colors that Vgrid_KeyUp sets on row appearances.
            ResetRowColoring();
            DataTable tempDT = await _PersonAPI.Get_PersonsAll(fk_Person.ToString());
            // The layout is fetched only when none is cached, which keeps any question fields
            // FormatVGrid added.
            _PersonDFM ??= await _DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.Person);
            DataTable personTable = UpdateDatatableFromDynamicFormModel(tempDT, _PersonDFM);

            if (_CheckPersonAlerts)
            {
                await _PersonAPI.Method_CheckPersonAlerts(fk_Person);
            }

            _PersonAlerts = await _PersonAPI.Get_Alerts(fk_Person);

            BsPerson.DataSource = personTable;

            RefreshCaption();

            ToggleAlertVisibility(false);

            // Raised before _Fk_PersonCurrent is updated, so loading 42 after 7 passes (42, 7),
            // and the first load passes 0 as the previous key.
            _PersonChange?.Invoke(fk_Person, this._Fk_PersonCurrent);

            this._Fk_PersonCurrent = fk_Person;

            this.Enabled = true;

        }

        private void RefreshCaption()
        {
            DataRowView dataRow = BsPerson.Current as DataRowView;
            if (dataRow != null)
            {
                object firstName = dataRow.Row["FirstName"];
                // A DBNull LastName gives null here, and a DBNull first name, which is not cast,
                // shows as empty text.
                string lastName = dataRow.Row["LastName"] as string;
                // Trim drops the separating space when a part is missing, so "Ann" with a null
                // last name gives "Ann".
                HeaderLabel.Text = $"{firstName ?? ""} {lastName}".Trim();
            }
            else
            {
                HeaderLabel.Text = "...";
            }
        }

        /// <summary>
        /// Returns 0 when there is no current row; the unboxing cast needs PrimaryKey to hold an
        /// int.
        /// </summary>
        public int Fk_Person
        {
            get
            {
                int rtrn = 0;
                DataRowView dataRow = BsPerson.Current as DataRowView;
                if (dataRow != null)
                {
                    rtrn = (int)dataRow.Row["PrimaryKey"];
                }

                return rtrn;
            }
        }

        /// <summary>
        /// Reads the first row of the bound table; the default is returned only when the column is
        /// absent, otherwise the stored value, DBNull included, is returned. A bound DataTable is
        /// needed, with a row whenever the column exists.
        /// </summary>
        public object GetPersonDetailValue(string detailCode, string defaultValue)
        {
            DataTable dt = this.BsPerson.DataSource as DataTable;
            string columnName = $"PersonDetail.{detailCode}";
            if (dt.Columns.Contains(columnName))
            {
                return dt.Rows[0][columnName];
            }
            else
            {
                return defaultValue;
            }

        }

        public DataRowView CurrentDataRow => this.BsPerson.Current as DataRowView;

        public void HideHeader()
        {
            // Hides the icon and the name label layout items together, leaving only the grid.
            LayoutPictPerson.Visibility = LayoutHeaderLabel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Built the same way as the header text, but null instead of "..." when there is no
        /// current row.
        /// </summary>
        public string FullName
        {
            get
            {
                string rtrn = null;
                DataRowView dataRow = BsPerson.Current as DataRowView;
                if (dataRow != null)
                {
                    object firstName = dataRow.Row["FirstName"];
                    string lastName = dataRow.Row["LastName"] as string;
                    rtrn = $"{firstName ?? ""} {lastName}".Trim();
                }
                return rtrn;
            }
        }

        public async Task SaveCurrent(bool withPrompt)
        {
            DataTable dt = BsPerson.DataSource as DataTable;
            if (dt == null) return; // No saving to do

            // An empty summary means the current row holds no edits, so nothing is sent and no
            // prompt appears.
            string changes = DataChangesSummary((BsPerson.Current as DataRowView));
            if (changes.Empty()) return; // No saving to do

            if (withPrompt)
            {
                string prompt = "Save the following changes to customer information?" +
                               $"\r\n\r\n{changes}";

                // Answering No returns with the edits still in the table.
                if (NxDialogExtra.YesNo(this, prompt, "Save changes", true, null, null, MessageBoxIcon.Question) == DialogResult.No) return;
            }

            // Changes are collected across the whole bound table, keyed on the PrimaryKey column.
            var fieldChanges = GetDataTableChanges(dt, "PrimaryKey");

            if(fieldChanges.Count > 0)
            {
                var patchList = fieldChanges.Select(p => new PatchData()
                {
                    FieldName = p.FieldName,
                    NewValue = p.NewValue,
                    NxID = p.NxID,
                    OldValue = p.OldValue,
                    PrimaryKey = p.PrimaryKey,
                    TableName = p.TableName
                }).ToList();
                Enabled = false;
                await _PersonAPI.Put_Patch(patchList);
                // Reloading by the first patch's key re-enables the control, refetches alerts and
                // clears edit coloring, since the reloaded rows carry no pending changes.
                await LoadPerson(patchList[0].PrimaryKey);
            }
        }

        private void ResetRowColoring()
        {
            foreach (DevExpress.XtraVerticalGrid.Rows.BaseRow row in VGridPerson.Rows) row.AppearanceCell.BackColor = Empty;
        }

        private async Task FormatVGrid()
        {
            // Needed to get the current format update
            _PersonDFM = await _DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.Person);
            var allQuestions = await _PersonAPI.Get_Questions();

            // Question fields are placed after every layout field: with a highest order of 30, a
            // question with ListOrder 5 gets 35; a null question order makes the sum null, so 1000
            // is used.
            int highestListOrder = _PersonDFM.Fields.Max(p => p.ListOrder);

            foreach (var question in allQuestions.Where(p => p.Active).OrderBy(p => p.ListOrder))
            {
                var fieldName = question.Code;
                // Codes without "[" become PersonDetail columns; codes containing "[" keep their
                // name and, when they start with it, get the hidden-grid attribute below.
                if (!fieldName.Contains("["))
                {
                    fieldName = $"PersonDetail.{question.Code}";
                }

                FieldDef field = new FieldDef()
                {
                    FieldName = fieldName,
                    Caption = question.Caption,
                    Editor = "text",
                    DbType = "VarChar(4000)",
                    Attributes = "G",
                    NameSpace = "PersonDetail",
                    ListOrder = (highestListOrder + question.ListOrder) ?? 1000,
                    Group = "Questions"._Append(question.Grouping, " - ")
                };

                if (field.FieldName._StartsWith("["))
                {
                    field.Attributes += "H"; // Hidden Grid
                }

                // The prefix picks the editor: "list:A,B" gives a list editor with "A,B"
                // (Substring(5) drops the five-character prefix), "pick-list:" is ten characters,
                // "date:" switches the editor and DbType, and "locked" replaces the attributes
                // with "L", dropping "G" and any "H". Any other text becomes the possible answers
                // for the text editor.
                if (question.Answers._HasValue())
                {
                    if (question.Answers._StartsWith("list:"))
                    {
                        field.Editor = "list";
                        field.PossibleAnswers = question.Answers.Substring(5);
                    }
                    else if (question.Answers._StartsWith("pick-list:"))
                    {
                        field.Editor = "pick-list";
                        field.PossibleAnswers = question.Answers.Substring(10);
                    }
                    else if (question.Answers._StartsWith("date:"))
                    {
                        field.Editor = "date";
                        field.DbType = "date";
                    }
                    else if (question.Answers._StartsWith("locked"))
                    {
                        field.Attributes = "L";
                    }
                    else
                    {
                        field.PossibleAnswers = question.Answers;
                    }
                }

                _PersonDFM.Fields.Add(field);
            }

            DynamicVGridHelper.FormatVGrid(VGridPerson, _PersonDFM, false);
            // Lists are loaded after formatting, on the grid rows that formatting produced.
            await DynamicVGridHelper.LoadLists(_PersonDFM, VGridPerson, _DynamicFormAPI);
        }

        /// <summary>
        /// Later checks overwrite earlier colors, so a disabled row shows grey over an edited one,
        /// and an edited one shows honeydew over an alert.
        /// </summary>
        private void VGridPerson_CustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e)
        {
            var vGrid = (e.Row.Grid as DevExpress.XtraVerticalGrid.VGridControl);
            var fieldName = e.Row.Properties.FieldName;
            var dataRow = (vGrid.DataSource as BindingSource).Current as DataRowView;

            if (dataRow != null)
            {
                e.Appearance.BackColor = Empty;

                if (RowHasAlert(fieldName))
                {
                    e.Appearance.BackColor = MistyRose;
                }

                var dr = dataRow.Row;
                // Comparing with the Original version marks values edited since the table was
                // loaded.
                var originalValue = dr[fieldName, DataRowVersion.Original];
                var currentValue = dr[fieldName];
                if (!originalValue.Equals(currentValue))
                {
                    e.Appearance.BackColor = Honeydew;
                }

                if (e.Row is DevExpress.XtraVerticalGrid.Rows.EditorRow editorRow && !editorRow.Enabled)
                {
                    e.Appearance.BackColor = FromArgb(240, 240, 240);
                }
            }
        }

        /// <summary>
        /// Maps a grid field name to an alert code: the three named Person fields map to bracketed
        /// Person codes, and any other dotted name uses the text after the dot, so "PersonDetail.X"
        /// is matched as "X".
        /// </summary>
        private bool RowHasAlert(string fieldName)
        {
            if (_PersonAlerts == null) return false;
            string codeName = fieldName;
            if (fieldName._Same("MedicalSummary", true))
            {
                codeName = $"[Person.{nameof(Person.MedicalSummary)}]";
            }
            else if (fieldName._Same("MedicalNote", true))
            {
                codeName = $"[Person.{nameof(Person.MedicalNote)}]";
            }
            else if (fieldName._Same("DateOfBirth", true))
            {
                codeName = $"[Person.{nameof(Person.DateOfBirth)}]";
            }
            else if (fieldName.Contains('.'))
            {
                codeName = fieldName.TextAfter(".");
            }

            return _PersonAlerts.Any(p => p.Code._Same(codeName, true));
        }


        private async void VGridPerson_CustomDrawRowHeaderCell(object sender, CustomDrawRowHeaderCellEventArgs e)
        {
            string fieldName = e.Row.Properties.FieldName;

            if (fieldName.Empty()) return;
        }

        /// <summary>
        /// Gives live highlighting while typing, before the editor value is committed, by comparing
        /// the original value object with the editor's text string.
        /// </summary>
        private void Vgrid_KeyUp(object sender, KeyEventArgs e)
        {
            var vGrid = sender as DevExpress.XtraVerticalGrid.VGridControl;
            var drv = (vGrid.DataSource as BindingSource).Current as DataRowView;

            if (vGrid.FocusedRow is DevExpress.XtraVerticalGrid.Rows.EditorRow row && drv != null)
            {
                var fieldName = row.Properties.FieldName;

                var oldValue = drv.Row[fieldName, DataRowVersion.Original];
                bool changed = false;

                // When both the original value and the editor text are empty, the branch yields
                // false, so clearing an already empty field shows no change.
                if (oldValue.IsNullOrEmpty() && vGrid.ActiveEditor.Text._NullOrEmpty())
                {
                    changed = vGrid.ActiveEditor.Text._HasValue();
                }
                else
                {
                    changed = !oldValue.Equals(vGrid.ActiveEditor.Text);
                }

                // Both the row appearance and the active editor are colored so the highlight shows
                // while editing; ResetRowColoring clears the row color on the next load.
                row.AppearanceCell.BackColor = changed ? Honeydew : Empty;
                vGrid.ActiveEditor.BackColor = changed ? Honeydew : Empty;
            }
        }


        /// <summary>
        /// In alerts-only mode it only hides rows, namely hidable Person fields and detail fields
        /// without an alert; otherwise it shows rows whose FieldDef is not hidden-grid-visible,
        /// with their parent. Rows without a FieldDef keep their visibility, and locked rows are
        /// disabled in either mode.
        /// </summary>
        public void ToggleAlertVisibility(bool alertsOnly)
        {
            foreach (DevExpress.XtraVerticalGrid.Rows.EditorRow gridRow in DynamicVGridHelper.AllEditorRows(VGridPerson))
            {
                var fieldName = gridRow.Properties.FieldName;

                var isDetail = fieldName._StartsWith("PersonDetail.");
                var isHidable = HidablePersonField(fieldName);
                var fieldDef = gridRow.Tag as FieldDef;
                if (alertsOnly)
                {
                    if ((isHidable || isDetail) && !RowHasAlert(fieldName)) gridRow.Visible = false;
                }
                else
                {
                    if (fieldDef != null && !fieldDef.HiddenGridVisible)
                    {
                        gridRow.Visible = true;
                        if (gridRow.ParentRow != null)
                        {
                            gridRow.ParentRow.Visible = true;
                        }
                    }
                }

                if (fieldDef != null && fieldDef.IsLocked)
                {
                    gridRow.Enabled = false;
                }
            }

            if (alertsOnly)
            {
                // Category rows left with no visible children are hidden too.
                DynamicVGridHelper.HideEmptyParentRows(VGridPerson);
            }

            ShowingAlertsOnly = alertsOnly;
        }

        /// <summary>
        /// FirstName, LastName, Email and PhoneMobile stay visible in alerts-only mode; every other
        /// field name counts as hidable.
        /// </summary>
        private bool HidablePersonField(string fieldName)
        {
            if (fieldName._Same("FirstName", true)) return false;
            if (fieldName._Same("LastName", true)) return false;
            if (fieldName._Same("Email", true)) return false;
            if (fieldName._Same("PhoneMobile", true)) return false;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraVerticalGrid.VGridControl VGridPerson;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowFirstName;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowLastName;
        private System.Windows.Forms.PictureBox PictPerson;
        private DevExpress.XtraEditors.LabelControl HeaderLabel;
        private System.Windows.Forms.BindingSource BsPerson;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem LayoutPictPerson;
        private DevExpress.XtraLayout.LayoutControlItem LayoutHeaderLabel;

        /// <summary>
        /// The designer defines only the first and last name rows; BsPerson's design-time data
        /// source is the Person type, which LoadPerson replaces with a DataTable.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonCtrl));
            this.VGridPerson = new DevExpress.XtraVerticalGrid.VGridControl();
            this.BsPerson = new System.Windows.Forms.BindingSource(this.components);
            this.rowFirstName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowLastName = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.PictPerson = new System.Windows.Forms.PictureBox();
            this.HeaderLabel = new DevExpress.XtraEditors.LabelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutPictPerson = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutHeaderLabel = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.VGridPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutPictPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutHeaderLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // VGridPerson
            // 
            this.VGridPerson.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.VGridPerson.DataSource = this.BsPerson;
            this.VGridPerson.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.VGridPerson.Location = new System.Drawing.Point(0, 26);
            this.VGridPerson.Name = "VGridPerson";
            this.VGridPerson.OptionsView.MinRowAutoHeight = 25;
            this.VGridPerson.RecordWidth = 97;
            this.VGridPerson.RowHeaderWidth = 103;
            this.VGridPerson.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowFirstName,
            this.rowLastName});
            this.VGridPerson.Size = new System.Drawing.Size(347, 544);
            this.VGridPerson.TabIndex = 28;
            // 
            // BsPerson
            // 
            this.BsPerson.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.PersonBO.Person);
            // 
            // rowFirstName
            // 
            this.rowFirstName.AppearanceCell.Options.UseTextOptions = true;
            this.rowFirstName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.rowFirstName.Name = "rowFirstName";
            this.rowFirstName.Properties.Caption = "First Name";
            this.rowFirstName.Properties.FieldName = "FirstName";
            // 
            // rowLastName
            // 
            this.rowLastName.AppearanceCell.Options.UseTextOptions = true;
            this.rowLastName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.rowLastName.Name = "rowLastName";
            this.rowLastName.Properties.Caption = "Last Name";
            this.rowLastName.Properties.FieldName = "LastName";
            // 
            // PictPerson
            // 
            this.PictPerson.Image = ((System.Drawing.Image)(resources.GetObject("PictPerson.Image")));
            this.PictPerson.Location = new System.Drawing.Point(4, 2);
            this.PictPerson.Name = "PictPerson";
            this.PictPerson.Size = new System.Drawing.Size(18, 20);
            this.PictPerson.TabIndex = 66;
            this.PictPerson.TabStop = false;
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HeaderLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HeaderLabel.Appearance.Options.UseFont = true;
            this.HeaderLabel.Appearance.Options.UseTextOptions = true;
            this.HeaderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.HeaderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.HeaderLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.HeaderLabel.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.HeaderLabel.IndentBetweenImageAndText = 5;
            this.HeaderLabel.Location = new System.Drawing.Point(26, 2);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.HeaderLabel.Size = new System.Drawing.Size(319, 22);
            this.HeaderLabel.StyleController = this.layoutControl1;
            this.HeaderLabel.TabIndex = 67;
            this.HeaderLabel.Text = "...";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.HeaderLabel);
            this.layoutControl1.Controls.Add(this.PictPerson);
            this.layoutControl1.Controls.Add(this.VGridPerson);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(347, 570);
            this.layoutControl1.TabIndex = 68;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.LayoutPictPerson,
            this.LayoutHeaderLabel});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(347, 570);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.VGridPerson;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(347, 544);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // LayoutPictPerson
            // 
            this.LayoutPictPerson.Control = this.PictPerson;
            this.LayoutPictPerson.Location = new System.Drawing.Point(0, 0);
            this.LayoutPictPerson.MaxSize = new System.Drawing.Size(24, 24);
            this.LayoutPictPerson.MinSize = new System.Drawing.Size(24, 24);
            this.LayoutPictPerson.Name = "LayoutPictPerson";
            this.LayoutPictPerson.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 2, 2, 2);
            this.LayoutPictPerson.Size = new System.Drawing.Size(24, 26);
            this.LayoutPictPerson.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.LayoutPictPerson.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutPictPerson.TextVisible = false;
            // 
            // LayoutHeaderLabel
            // 
            this.LayoutHeaderLabel.Control = this.HeaderLabel;
            this.LayoutHeaderLabel.Location = new System.Drawing.Point(24, 0);
            this.LayoutHeaderLabel.Name = "LayoutHeaderLabel";
            this.LayoutHeaderLabel.Size = new System.Drawing.Size(323, 26);
            this.LayoutHeaderLabel.TextSize = new System.Drawing.Size(0, 0);
            this.LayoutHeaderLabel.TextVisible = false;
            // 
            // PersonCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "PersonCtrl";
            this.Size = new System.Drawing.Size(347, 570);
            ((System.ComponentModel.ISupportInitialize)(this.VGridPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutPictPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutHeaderLabel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Receives the newly loaded key first and the previously loaded key second.
    /// </summary>
    public delegate void PersonChange(int Fk_Person, int Fk_PersonPrevious);
}
