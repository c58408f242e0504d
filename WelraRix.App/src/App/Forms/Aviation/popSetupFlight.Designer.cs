namespace WelraRix.App.Forms.Aviation
{
    partial class popSetupFlight
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(popSetupFlight));
            this.LayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.ChiefInstructorList = new WelraRix.App.UiControls.DropListEx();
            this.HeadManifesterList = new WelraRix.App.UiControls.DropListEx();
            this.FuelLitreText = new DevExpress.XtraEditors.TextEdit();
            this.LoadMasterList = new WelraRix.App.UiControls.DropListEx();
            this.FuelKgText = new DevExpress.XtraEditors.TextEdit();
            this.FuelLbsText = new DevExpress.XtraEditors.TextEdit();
            this.TimeLandingText = new DevExpress.XtraEditors.TextEdit();
            this.TimeTakeoffText = new DevExpress.XtraEditors.TextEdit();
            this.GroundControlList = new WelraRix.App.UiControls.DropListEx();
            this.DropZoneList = new WelraRix.App.UiControls.DropListEx();
            this.ResetButton = new DevExpress.XtraEditors.SimpleButton();
            this.LandingList = new WelraRix.App.UiControls.DropListEx();
            this.TakeoffList = new WelraRix.App.UiControls.DropListEx();
            this.NotesText = new WelraRix.App.UiControls.MemoEx();
            this.SafetyOfficerList = new WelraRix.App.UiControls.DropListEx();
            this.CoPilotList = new WelraRix.App.UiControls.DropListEx();
            this.PilotList = new WelraRix.App.UiControls.DropListEx();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.AircraftList = new WelraRix.App.UiControls.DropListEx();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.SaveLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.AerodromeGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.FlightGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.GroundControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ResetLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.FlightBS = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl)).BeginInit();
            this.LayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChiefInstructorList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeadManifesterList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FuelLitreText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadMasterList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FuelKgText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FuelLbsText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeLandingText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeTakeoffText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroundControlList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DropZoneList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LandingList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TakeoffList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotesText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SafetyOfficerList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CoPilotList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PilotList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AircraftList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AerodromeGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroundControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResetLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightBS)).BeginInit();
            this.SuspendLayout();
            // 
            // LayoutControl
            // 
            this.LayoutControl.Controls.Add(this.ChiefInstructorList);
            this.LayoutControl.Controls.Add(this.HeadManifesterList);
            this.LayoutControl.Controls.Add(this.FuelLitreText);
            this.LayoutControl.Controls.Add(this.LoadMasterList);
            this.LayoutControl.Controls.Add(this.FuelKgText);
            this.LayoutControl.Controls.Add(this.FuelLbsText);
            this.LayoutControl.Controls.Add(this.TimeLandingText);
            this.LayoutControl.Controls.Add(this.TimeTakeoffText);
            this.LayoutControl.Controls.Add(this.GroundControlList);
            this.LayoutControl.Controls.Add(this.DropZoneList);
            this.LayoutControl.Controls.Add(this.ResetButton);
            this.LayoutControl.Controls.Add(this.LandingList);
            this.LayoutControl.Controls.Add(this.TakeoffList);
            this.LayoutControl.Controls.Add(this.NotesText);
            this.LayoutControl.Controls.Add(this.SafetyOfficerList);
            this.LayoutControl.Controls.Add(this.CoPilotList);
            this.LayoutControl.Controls.Add(this.PilotList);
            this.LayoutControl.Controls.Add(this.btnSave);
            this.LayoutControl.Controls.Add(this.btnClose);
            this.LayoutControl.Controls.Add(this.AircraftList);
            this.LayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutControl.Location = new System.Drawing.Point(0, 0);
            this.LayoutControl.Margin = new System.Windows.Forms.Padding(4);
            this.LayoutControl.Name = "LayoutControl";
            this.LayoutControl.Root = this.layoutControlGroup1;
            this.LayoutControl.Size = new System.Drawing.Size(716, 547);
            this.LayoutControl.TabIndex = 0;
            this.LayoutControl.Text = "layoutControl1";
            // 
            // ChiefInstructorList
            // 
            this.ChiefInstructorList._AddButton = false;
            this.ChiefInstructorList._ClearButton = false;
            this.ChiefInstructorList._MoreButton = false;
            this.ChiefInstructorList._ValidateOnCloseup = false;
            this.ChiefInstructorList.HighlightIfFocused = true;
            this.ChiefInstructorList.Location = new System.Drawing.Point(165, 468);
            this.ChiefInstructorList.Name = "ChiefInstructorList";
            this.ChiefInstructorList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ChiefInstructorList.Properties.NullText = "";
            this.ChiefInstructorList.Size = new System.Drawing.Size(305, 28);
            this.ChiefInstructorList.StyleController = this.LayoutControl;
            this.ChiefInstructorList.TabIndex = 38;
            // 
            // HeadManifesterList
            // 
            this.HeadManifesterList._AddButton = false;
            this.HeadManifesterList._ClearButton = false;
            this.HeadManifesterList._MoreButton = false;
            this.HeadManifesterList._ValidateOnCloseup = false;
            this.HeadManifesterList.HighlightIfFocused = true;
            this.HeadManifesterList.Location = new System.Drawing.Point(608, 421);
            this.HeadManifesterList.Name = "HeadManifesterList";
            this.HeadManifesterList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.HeadManifesterList.Properties.NullText = "";
            this.HeadManifesterList.Size = new System.Drawing.Size(255, 28);
            this.HeadManifesterList.StyleController = this.LayoutControl;
            this.HeadManifesterList.TabIndex = 37;
            // 
            // FuelLitreText
            // 
            this.FuelLitreText.Location = new System.Drawing.Point(264, 216);
            this.FuelLitreText.Margin = new System.Windows.Forms.Padding(4);
            this.FuelLitreText.Name = "FuelLitreText";
            this.FuelLitreText.Properties.Appearance.Options.UseTextOptions = true;
            this.FuelLitreText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FuelLitreText.Properties.DisplayFormat.FormatString = "0";
            this.FuelLitreText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FuelLitreText.Properties.EditFormat.FormatString = "0";
            this.FuelLitreText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FuelLitreText.Properties.Mask.EditMask = "d";
            this.FuelLitreText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.FuelLitreText.Size = new System.Drawing.Size(62, 22);
            this.FuelLitreText.StyleController = this.LayoutControl;
            this.FuelLitreText.TabIndex = 36;
            // 
            // LoadMasterList
            // 
            this.LoadMasterList._AddButton = false;
            this.LoadMasterList._ClearButton = false;
            this.LoadMasterList._MoreButton = false;
            this.LoadMasterList._ValidateOnCloseup = false;
            this.LoadMasterList.HighlightIfFocused = true;
            this.LoadMasterList.Location = new System.Drawing.Point(165, 421);
            this.LoadMasterList.Margin = new System.Windows.Forms.Padding(4);
            this.LoadMasterList.Name = "LoadMasterList";
            this.LoadMasterList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LoadMasterList.Properties.NullText = "";
            this.LoadMasterList.Size = new System.Drawing.Size(305, 28);
            this.LoadMasterList.StyleController = this.LayoutControl;
            this.LoadMasterList.TabIndex = 35;
            // 
            // FuelKgText
            // 
            this.FuelKgText.Location = new System.Drawing.Point(165, 270);
            this.FuelKgText.Margin = new System.Windows.Forms.Padding(4);
            this.FuelKgText.Name = "FuelKgText";
            this.FuelKgText.Properties.Appearance.Options.UseTextOptions = true;
            this.FuelKgText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FuelKgText.Properties.DisplayFormat.FormatString = "0";
            this.FuelKgText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FuelKgText.Properties.EditFormat.FormatString = "0";
            this.FuelKgText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FuelKgText.Properties.Mask.EditMask = "d";
            this.FuelKgText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.FuelKgText.Size = new System.Drawing.Size(106, 28);
            this.FuelKgText.StyleController = this.LayoutControl;
            this.FuelKgText.TabIndex = 33;
            // 
            // FuelLbsText
            // 
            this.FuelLbsText.Location = new System.Drawing.Point(373, 216);
            this.FuelLbsText.Margin = new System.Windows.Forms.Padding(4);
            this.FuelLbsText.Name = "FuelLbsText";
            this.FuelLbsText.Properties.Appearance.Options.UseTextOptions = true;
            this.FuelLbsText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FuelLbsText.Properties.DisplayFormat.FormatString = "0";
            this.FuelLbsText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FuelLbsText.Properties.EditFormat.FormatString = "0";
            this.FuelLbsText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FuelLbsText.Properties.Mask.EditMask = "d";
            this.FuelLbsText.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.FuelLbsText.Size = new System.Drawing.Size(63, 22);
            this.FuelLbsText.StyleController = this.LayoutControl;
            this.FuelLbsText.TabIndex = 34;
            // 
            // TimeLandingText
            // 
            this.TimeLandingText.Location = new System.Drawing.Point(624, 136);
            this.TimeLandingText.Margin = new System.Windows.Forms.Padding(4);
            this.TimeLandingText.Name = "TimeLandingText";
            this.TimeLandingText.Properties.Appearance.Options.UseTextOptions = true;
            this.TimeLandingText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TimeLandingText.Size = new System.Drawing.Size(239, 28);
            this.TimeLandingText.StyleController = this.LayoutControl;
            this.TimeLandingText.TabIndex = 25;
            // 
            // TimeTakeoffText
            // 
            this.TimeTakeoffText.Location = new System.Drawing.Point(624, 71);
            this.TimeTakeoffText.Margin = new System.Windows.Forms.Padding(4);
            this.TimeTakeoffText.Name = "TimeTakeoffText";
            this.TimeTakeoffText.Properties.Appearance.Options.UseTextOptions = true;
            this.TimeTakeoffText.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TimeTakeoffText.Size = new System.Drawing.Size(239, 28);
            this.TimeTakeoffText.StyleController = this.LayoutControl;
            this.TimeTakeoffText.TabIndex = 24;
            // 
            // GroundControlList
            // 
            this.GroundControlList._AddButton = false;
            this.GroundControlList._ClearButton = false;
            this.GroundControlList._MoreButton = false;
            this.GroundControlList._ValidateOnCloseup = false;
            this.GroundControlList.HighlightIfFocused = true;
            this.GroundControlList.Location = new System.Drawing.Point(608, 375);
            this.GroundControlList.Margin = new System.Windows.Forms.Padding(4);
            this.GroundControlList.Name = "GroundControlList";
            this.GroundControlList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.GroundControlList.Properties.NullText = "";
            this.GroundControlList.Size = new System.Drawing.Size(255, 28);
            this.GroundControlList.StyleController = this.LayoutControl;
            this.GroundControlList.TabIndex = 23;
            // 
            // DropZoneList
            // 
            this.DropZoneList._AddButton = false;
            this.DropZoneList._ClearButton = false;
            this.DropZoneList._MoreButton = false;
            this.DropZoneList._ValidateOnCloseup = false;
            this.DropZoneList.HighlightIfFocused = true;
            this.DropZoneList.Location = new System.Drawing.Point(165, 104);
            this.DropZoneList.Margin = new System.Windows.Forms.Padding(4);
            this.DropZoneList.Name = "DropZoneList";
            this.DropZoneList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DropZoneList.Properties.NullText = "";
            this.DropZoneList.Size = new System.Drawing.Size(321, 28);
            this.DropZoneList.StyleController = this.LayoutControl;
            this.DropZoneList.TabIndex = 22;
            // 
            // ResetButton
            // 
            this.ResetButton.Location = new System.Drawing.Point(14, 505);
            this.ResetButton.Margin = new System.Windows.Forms.Padding(4);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new System.Drawing.Size(86, 27);
            this.ResetButton.StyleController = this.LayoutControl;
            this.ResetButton.TabIndex = 21;
            this.ResetButton.Text = "Reset";
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // LandingList
            // 
            this.LandingList._AddButton = false;
            this.LandingList._ClearButton = false;
            this.LandingList._MoreButton = false;
            this.LandingList._ValidateOnCloseup = false;
            this.LandingList.HighlightIfFocused = true;
            this.LandingList.Location = new System.Drawing.Point(165, 136);
            this.LandingList.Margin = new System.Windows.Forms.Padding(4);
            this.LandingList.Name = "LandingList";
            this.LandingList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LandingList.Properties.NullText = "";
            this.LandingList.Size = new System.Drawing.Size(321, 28);
            this.LandingList.StyleController = this.LayoutControl;
            this.LandingList.TabIndex = 18;
            // 
            // TakeoffList
            // 
            this.TakeoffList._AddButton = false;
            this.TakeoffList._ClearButton = false;
            this.TakeoffList._MoreButton = false;
            this.TakeoffList._ValidateOnCloseup = false;
            this.TakeoffList.HighlightIfFocused = true;
            this.TakeoffList.Location = new System.Drawing.Point(165, 71);
            this.TakeoffList.Margin = new System.Windows.Forms.Padding(4);
            this.TakeoffList.Name = "TakeoffList";
            this.TakeoffList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TakeoffList.Properties.NullText = "";
            this.TakeoffList.Size = new System.Drawing.Size(321, 28);
            this.TakeoffList.StyleController = this.LayoutControl;
            this.TakeoffList.TabIndex = 17;
            // 
            // NotesText
            // 
            this.NotesText.HighlightIfFocused = true;
            this.NotesText.Location = new System.Drawing.Point(165, 500);
            this.NotesText.Margin = new System.Windows.Forms.Padding(4);
            this.NotesText.Name = "NotesText";
            this.NotesText.Size = new System.Drawing.Size(698, 111);
            this.NotesText.StyleController = this.LayoutControl;
            this.NotesText.TabIndex = 16;
            // 
            // SafetyOfficerList
            // 
            this.SafetyOfficerList._AddButton = false;
            this.SafetyOfficerList._ClearButton = false;
            this.SafetyOfficerList._MoreButton = false;
            this.SafetyOfficerList._ValidateOnCloseup = false;
            this.SafetyOfficerList.HighlightIfFocused = true;
            this.SafetyOfficerList.Location = new System.Drawing.Point(165, 375);
            this.SafetyOfficerList.Margin = new System.Windows.Forms.Padding(4);
            this.SafetyOfficerList.Name = "SafetyOfficerList";
            this.SafetyOfficerList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SafetyOfficerList.Properties.NullText = "";
            this.SafetyOfficerList.Size = new System.Drawing.Size(305, 28);
            this.SafetyOfficerList.StyleController = this.LayoutControl;
            this.SafetyOfficerList.TabIndex = 15;
            // 
            // CoPilotList
            // 
            this.CoPilotList._AddButton = false;
            this.CoPilotList._ClearButton = false;
            this.CoPilotList._MoreButton = false;
            this.CoPilotList._ValidateOnCloseup = false;
            this.CoPilotList.HighlightIfFocused = true;
            this.CoPilotList.Location = new System.Drawing.Point(683, 270);
            this.CoPilotList.Margin = new System.Windows.Forms.Padding(4);
            this.CoPilotList.Name = "CoPilotList";
            this.CoPilotList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CoPilotList.Properties.NullText = "";
            this.CoPilotList.Size = new System.Drawing.Size(180, 28);
            this.CoPilotList.StyleController = this.LayoutControl;
            this.CoPilotList.TabIndex = 14;
            // 
            // PilotList
            // 
            this.PilotList._AddButton = false;
            this.PilotList._ClearButton = false;
            this.PilotList._MoreButton = false;
            this.PilotList._ValidateOnCloseup = false;
            this.PilotList.HighlightIfFocused = true;
            this.PilotList.Location = new System.Drawing.Point(683, 238);
            this.PilotList.Margin = new System.Windows.Forms.Padding(4);
            this.PilotList.Name = "PilotList";
            this.PilotList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PilotList.Properties.NullText = "";
            this.PilotList.Size = new System.Drawing.Size(180, 28);
            this.PilotList.StyleController = this.LayoutControl;
            this.PilotList.TabIndex = 12;
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.btnSave.Location = new System.Drawing.Point(520, 505);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(89, 40);
            this.btnSave.StyleController = this.LayoutControl;
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "OK";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = global::WelraRix.App.Properties.Resources.cross;
            this.btnClose.Location = new System.Drawing.Point(613, 505);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(89, 40);
            this.btnClose.StyleController = this.LayoutControl;
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Cancel";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // AircraftList
            // 
            this.AircraftList._AddButton = false;
            this.AircraftList._ClearButton = false;
            this.AircraftList._MoreButton = false;
            this.AircraftList._ValidateOnCloseup = false;
            this.AircraftList.HighlightIfFocused = true;
            this.AircraftList.Location = new System.Drawing.Point(165, 238);
            this.AircraftList.Margin = new System.Windows.Forms.Padding(4);
            this.AircraftList.Name = "AircraftList";
            this.AircraftList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AircraftList.Properties.NullText = "";
            this.AircraftList.Size = new System.Drawing.Size(380, 28);
            this.AircraftList.StyleController = this.LayoutControl;
            this.AircraftList.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.SaveLayoutItem,
            this.emptySpaceItem2,
            this.AerodromeGroup,
            this.FlightGroup,
            this.GroundControlGroup,
            this.ResetLayoutItem});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 12, 12, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(716, 547);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnClose;
            this.layoutControlItem5.Location = new System.Drawing.Point(599, 491);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(93, 44);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(93, 44);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // SaveLayoutItem
            // 
            this.SaveLayoutItem.Control = this.btnSave;
            this.SaveLayoutItem.Location = new System.Drawing.Point(506, 491);
            this.SaveLayoutItem.MaxSize = new System.Drawing.Size(93, 44);
            this.SaveLayoutItem.MinSize = new System.Drawing.Size(93, 44);
            this.SaveLayoutItem.Name = "SaveLayoutItem";
            this.SaveLayoutItem.Size = new System.Drawing.Size(93, 44);
            this.SaveLayoutItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.SaveLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.SaveLayoutItem.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(90, 491);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(416, 44);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // AerodromeGroup
            // 
            this.AerodromeGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.emptySpaceItem1,
            this.layoutControlItem15,
            this.layoutControlItem16});
            this.AerodromeGroup.Location = new System.Drawing.Point(0, 0);
            this.AerodromeGroup.Name = "AerodromeGroup";
            this.AerodromeGroup.Size = new System.Drawing.Size(692, 133);
            this.AerodromeGroup.Text = "Aerodrome";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.TakeoffList;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(367, 26);
            this.layoutControlItem7.Text = "Takeoff";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.LandingList;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(367, 26);
            this.layoutControlItem11.Text = "Landing";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.DropZoneList;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(367, 26);
            this.layoutControlItem13.Text = "Drop zone";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(94, 16);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(367, 26);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(301, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.TimeTakeoffText;
            this.layoutControlItem15.Location = new System.Drawing.Point(367, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(301, 26);
            this.layoutControlItem15.Text = "Time";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.TimeLandingText;
            this.layoutControlItem16.Location = new System.Drawing.Point(367, 52);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(301, 26);
            this.layoutControlItem16.Text = "Time";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(94, 16);
            // 
            // FlightGroup
            // 
            this.FlightGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem8,
            this.layoutControlItem6,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem12});
            this.FlightGroup.Location = new System.Drawing.Point(0, 133);
            this.FlightGroup.Name = "FlightGroup";
            this.FlightGroup.Size = new System.Drawing.Size(692, 110);
            this.FlightGroup.Text = "Flight";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.AircraftList;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(414, 26);
            this.layoutControlItem1.Text = "Aircraft";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.CoPilotList;
            this.layoutControlItem8.Location = new System.Drawing.Point(414, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(254, 29);
            this.layoutControlItem8.Text = "Co Pilot";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.PilotList;
            this.layoutControlItem6.Location = new System.Drawing.Point(414, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(254, 26);
            this.layoutControlItem6.Text = "Pilot";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.FuelKgText;
            this.layoutControlItem2.CustomizationFormText = "Fuel        Kg";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(195, 29);
            this.layoutControlItem2.Text = "Fuel       Kg";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.FuelLbsText;
            this.layoutControlItem3.Location = new System.Drawing.Point(304, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem3.Size = new System.Drawing.Size(110, 29);
            this.layoutControlItem3.Text = "Lbs";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(23, 25);
            this.layoutControlItem3.TextToControlDistance = 10;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.FuelLitreText;
            this.layoutControlItem12.Location = new System.Drawing.Point(195, 26);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem12.Size = new System.Drawing.Size(109, 29);
            this.layoutControlItem12.Text = "Litres";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(23, 25);
            this.layoutControlItem12.TextToControlDistance = 10;
            // 
            // GroundControlGroup
            // 
            this.GroundControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem14,
            this.layoutControlItem4,
            this.layoutControlItem17,
            this.emptySpaceItem3,
            this.layoutControlItem18});
            this.GroundControlGroup.Location = new System.Drawing.Point(0, 243);
            this.GroundControlGroup.Name = "GroundControlGroup";
            this.GroundControlGroup.Size = new System.Drawing.Size(692, 248);
            this.GroundControlGroup.Text = " ";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.SafetyOfficerList;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 37);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(115, 37);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(354, 37);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Safety officer";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.NotesText;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(668, 93);
            this.layoutControlItem10.Text = "Notes";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.GroundControlList;
            this.layoutControlItem14.Location = new System.Drawing.Point(354, 0);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(195, 26);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(314, 37);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "Ground control";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.LoadMasterList;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 37);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 37);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(115, 37);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(354, 37);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Load master";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(94, 16);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.HeadManifesterList;
            this.layoutControlItem17.Location = new System.Drawing.Point(354, 37);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(314, 37);
            this.layoutControlItem17.Text = "Head manifester";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(94, 16);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(354, 74);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(314, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.ChiefInstructorList;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(354, 26);
            this.layoutControlItem18.Text = "Chief Instructor";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(94, 16);
            // 
            // ResetLayoutItem
            // 
            this.ResetLayoutItem.Control = this.ResetButton;
            this.ResetLayoutItem.Location = new System.Drawing.Point(0, 491);
            this.ResetLayoutItem.Name = "ResetLayoutItem";
            this.ResetLayoutItem.Size = new System.Drawing.Size(90, 44);
            this.ResetLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.ResetLayoutItem.TextVisible = false;
            // 
            // FlightBS
            // 
            this.FlightBS.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.AviationBO.Flight);
            // 
            // popSetupFlight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 559);
            this.Controls.Add(this.LayoutControl);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("popSetupFlight.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "popSetupFlight";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Setup flight";
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl)).EndInit();
            this.LayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChiefInstructorList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeadManifesterList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FuelLitreText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadMasterList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FuelKgText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FuelLbsText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeLandingText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeTakeoffText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroundControlList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DropZoneList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LandingList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TakeoffList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotesText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SafetyOfficerList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CoPilotList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PilotList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AircraftList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AerodromeGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroundControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResetLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FlightBS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl LayoutControl;
        private WelraRix.App.UiControls.DropListEx AircraftList;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem SaveLayoutItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private WelraRix.App.UiControls.DropListEx PilotList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private WelraRix.App.UiControls.MemoEx NotesText;
        private WelraRix.App.UiControls.DropListEx SafetyOfficerList;
        private WelraRix.App.UiControls.DropListEx CoPilotList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private WelraRix.App.UiControls.DropListEx LandingList;
        private WelraRix.App.UiControls.DropListEx TakeoffList;
        private DevExpress.XtraLayout.LayoutControlGroup AerodromeGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup FlightGroup;
        private DevExpress.XtraLayout.LayoutControlGroup GroundControlGroup;
        private System.Windows.Forms.BindingSource FlightBS;
        private DevExpress.XtraEditors.SimpleButton ResetButton;
        private DevExpress.XtraLayout.LayoutControlItem ResetLayoutItem;
        private WelraRix.App.UiControls.DropListEx DropZoneList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private WelraRix.App.UiControls.DropListEx GroundControlList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.TextEdit TimeLandingText;
        private DevExpress.XtraEditors.TextEdit TimeTakeoffText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.TextEdit FuelKgText;
        private DevExpress.XtraEditors.TextEdit FuelLbsText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private WelraRix.App.UiControls.DropListEx LoadMasterList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit FuelLitreText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private WelraRix.App.UiControls.DropListEx HeadManifesterList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private WelraRix.App.UiControls.DropListEx ChiefInstructorList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
    }
}
