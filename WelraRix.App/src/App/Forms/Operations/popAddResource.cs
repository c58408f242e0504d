/*
 * Shows a modal popup where the user picks an active resource, a resource manager with a weight,
 * and a time of day. Prepare fills both lookup lists from the cached database and subscribes the
 * manager change handler. ShowAsDialogue then preselects keys from those lists and shows the form
 * over the main window. Choosing a manager fills the weight from that manager's notes. Once OK or
 * Cancel closes the form, the caller reads the choices through the public properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using WelraRix.App.Data.Operations;
using WelraRix.Base.Extensions;
using WelraRix.Server.Database;

namespace WelraRix.App.Forms.Operations
{
    public class popAddResource : WelraRix.App.Components.PopupForm2
    {
        public popAddResource()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both filters are tested with _HasValue, so a null filter leaves its list covering every
        /// active resource. The two lists are built independently, so one resource can appear in
        /// both.
        /// </summary>
        public void Prepare(string resGroupFilter = null, string managerFilter = null)
        {
            IQueryable<ServiceResource> resQuery = App.Cache.DB.ServiceResource.Where(p => p.Active);
            // Only active resources are listed; a group filter limits them to that group.
            if (resGroupFilter._HasValue())
                resQuery = resQuery.Where(p => p.ResGroup == resGroupFilter);
            var resources = resQuery.OrderBy(p => p.ResName).ToList();
            // The lookup stores PrimaryKey as each item's value and shows ResName. Any EditValue
            // assigned later must therefore be a primary key, not a name.
            dlbResource._SetLookup(resources, nameof(ServiceResource.PrimaryKey), nameof(ServiceResource.ResName), "");


            IQueryable<ServiceResource> managerQuery = App.Cache.DB.ServiceResource.Where(p => p.Active);
            // Same rule as the resource list, applied to the manager group.
            if (managerFilter._HasValue())
                managerQuery = managerQuery.Where(p => p.ResGroup == managerFilter);
            var managers = managerQuery.OrderBy(p => p.ResName)
                .ToList();
            dlbResManager._SetLookup(managers, nameof(ServiceResource.PrimaryKey), nameof(ServiceResource.ResName), "");
            // Adds a Notes column to the manager drop-down. This is the same text the weight is
            // parsed from.
            dlbResManager._AddColumn(nameof(ServiceResource.ResNoteTxt), 100, "Notes");

            // Defaults to the current time. ShowAsDialogue replaces it with the availability's
            // start.
            txtHours.EditValue = DateTime.Now.Hour;
            txtMinutes.EditValue = DateTime.Now.Minute;


            // Subscribed after both lists are loaded, so filling the lookups does not overwrite
            // the weight.
            dlbResManager.EditValueChanged += dlbResManager_EditValueChanged; ;
        }



        /// <summary>
        /// Preselects the resource and the time of the availability, but its date is dropped. The
        /// manager is left as it was.
        /// </summary>
        public void ShowAsDialogue(ServiceResAvail sra)
        {
            // The key finds a match only if that resource was loaded by Prepare. A resource
            // filtered out or inactive will not be preselected.
            dlbResource.EditValue = sra.Pk_ServiceResource;
            txtHours.EditValue = sra.AvailStartDateTime.Hour;
            txtMinutes.EditValue = sra.AvailStartDateTime.Minute;
            // This call blocks until OK or Cancel sets DialogResult. It returns nothing, so the
            // caller checks the form's DialogResult before reading the properties.
            ShowDialog(App.Forms.MdiParent);
        }

        /// <summary>
        /// Null when nothing is selected.
        /// </summary>
        public ServiceResource ServiceResource => dlbResource._Selected as ServiceResource;
        /// <summary>
        /// Null when no manager is selected, as with ServiceResource above.
        /// </summary>
        public ServiceResource ResourceManager => dlbResManager._Selected as ServiceResource;

        /// <summary>
        /// Casts the editor's value, so the value must be numeric when this is read.
        /// </summary>
        public int ResourceManagerWeight => (int)txtResManagerWeight.Value;

        public DateTime ResourceDateTime
        {
            get
            {
                // Both casts need numeric values in the editors. Negative minutes subtract, so 10
                // hours and -15 minutes gives 09:45.
                var ts = new TimeSpan((int)txtHours.Value, (int)txtMinutes.Value, 0);
                // The date is always today and only the time comes from the editors. Hours 14 and
                // minutes 30 give today at 14:30. TimeSpan rolls over, so 25 hours gives tomorrow
                // at 01:00.
                return DateTime.Today + ts;
            }
        }

        private void dlbResManager_EditValueChanged(object sender, EventArgs e)
        {
            // The pattern match skips a cleared or non-resource selection, so the previous weight
            // stays in the editor.
            if (dlbResManager._Selected is ServiceResource sr)
            {
                // Reads the number after "weight=" in the manager's notes, so notes of "weight=82"
                // fill in 82. Staff can then change it by hand.
                txtResManagerWeight.EditValue = sr.ResNoteTxt.TextAfter("weight=")._Int();
            }
        }


        #region Dispose / Initialise form


        private void btnSave_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and returns this result from
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // A cancelled dialog still leaves the editors filled. The properties return those
            // values, so callers must check the result first.
            DialogResult = DialogResult.Cancel;
        }


        /// <summary>
        /// Disposes the designer container, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private WelraRix.App.UiControls.TextEx txtMinutes;
        private WelraRix.App.UiControls.TextEx txtHours;
        private WelraRix.App.UiControls.DropListEx dlbResource;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private SimpleButton btnSave;
        private SimpleButton btnClose;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private WelraRix.App.UiControls.TextEx txtResManagerWeight;
        private WelraRix.App.UiControls.DropListEx dlbResManager;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;

        /// <summary>
        /// Designer-built layout, top to bottom: resource, manager, weight, then hours and minutes
        /// side by side, with OK and Cancel at the bottom right. Hours and minutes use a numeric
        /// mask with no decimals ("f0"). The weight uses a regular expression mask that accepts
        /// digits only, so it cannot be negative.
        /// </summary>
        private void InitializeComponent()
        {
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject5 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject6 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject7 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject8 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject9 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject10 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject11 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject12 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject13 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject14 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject15 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject16 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject17 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject18 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject19 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject20 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject21 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject22 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject23 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject24 = new SerializableAppearanceObject();
            layoutControl1 = new LayoutControl();
            layoutControlGroup1 = new LayoutControlGroup();
            dlbResource = new WelraRix.App.UiControls.DropListEx();
            layoutControlItem1 = new LayoutControlItem();
            txtHours = new WelraRix.App.UiControls.TextEx();
            layoutControlItem2 = new LayoutControlItem();
            txtMinutes = new WelraRix.App.UiControls.TextEx();
            layoutControlItem3 = new LayoutControlItem();
            btnSave = new SimpleButton();
            btnClose = new SimpleButton();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem2 = new EmptySpaceItem();
            dlbResManager = new WelraRix.App.UiControls.DropListEx();
            layoutControlItem6 = new LayoutControlItem();
            txtResManagerWeight = new WelraRix.App.UiControls.TextEx();
            layoutControlItem7 = new LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)dlbResource.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)txtHours.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)txtMinutes.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)dlbResManager.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)txtResManagerWeight.Properties).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(txtResManagerWeight);
            layoutControl1.Controls.Add(dlbResManager);
            layoutControl1.Controls.Add(btnSave);
            layoutControl1.Controls.Add(btnClose);
            layoutControl1.Controls.Add(txtMinutes);
            layoutControl1.Controls.Add(txtHours);
            layoutControl1.Controls.Add(dlbResource);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(359, 214);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem1,
                layoutControlItem2,
                layoutControlItem3,
                layoutControlItem5,
                layoutControlItem4,
                emptySpaceItem1,
                emptySpaceItem2,
                layoutControlItem6,
                layoutControlItem7});
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new Size(359, 214);
            layoutControlGroup1.TextVisible = false;
            // 
            // dlbResource
            // 
            dlbResource._AddButton = false;
            dlbResource._ClearButton = false;
            dlbResource._MoreButton = false;
            dlbResource._ValidateOnCloseup = false;
            dlbResource.HighlightIfFocused = true;
            dlbResource.Location = new Point(110, 15);
            dlbResource.Name = "dlbResource";
            dlbResource.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            dlbResource.Size = new Size(234, 20);
            dlbResource.StyleController = layoutControl1;
            dlbResource.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = dlbResource;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem1.Size = new Size(339, 30);
            layoutControlItem1.Text = "Resource";
            layoutControlItem1.TextSize = new Size(91, 13);
            // 
            // txtHours
            // 
            txtHours._NoHighLight = false;
            txtHours._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            txtHours.Location = new Point(110, 105);
            txtHours.Name = "txtHours";
            txtHours.Properties.Appearance.Options.UseTextOptions = true;
            txtHours.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtHours.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Minus, "", -1, true, true, true, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Decrease value", "-", null, true),
                new EditorButton(ButtonPredefines.Plus, "", -1, true, true, false, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Increase value", "+", null, true)});
            txtHours.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            txtHours.Properties.Mask.EditMask = "f0";
            txtHours.Properties.Mask.MaskType = MaskType.Numeric;
            txtHours.Size = new Size(85, 20);
            txtHours.StyleController = layoutControl1;
            txtHours.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = txtHours;
            layoutControlItem2.Location = new Point(0, 90);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem2.Size = new Size(190, 30);
            layoutControlItem2.Text = "Hours";
            layoutControlItem2.TextSize = new Size(91, 13);
            // 
            // txtMinutes
            // 
            txtMinutes._NoHighLight = false;
            txtMinutes._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            txtMinutes.Location = new Point(260, 105);
            txtMinutes.Name = "txtMinutes";
            txtMinutes.Properties.Appearance.Options.UseTextOptions = true;
            txtMinutes.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtMinutes.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Minus, "", -1, true, true, true, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "Decrease value", "-", null, true),
                new EditorButton(ButtonPredefines.Plus, "", -1, true, true, false, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "Increase value", "+", null, true)});
            txtMinutes.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            txtMinutes.Properties.Mask.EditMask = "f0";
            txtMinutes.Properties.Mask.MaskType = MaskType.Numeric;
            txtMinutes.Size = new Size(84, 20);
            txtMinutes.StyleController = layoutControl1;
            txtMinutes.TabIndex = 6;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = txtMinutes;
            layoutControlItem3.Location = new Point(190, 90);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem3.Size = new Size(149, 30);
            layoutControlItem3.Text = "Minutes";
            layoutControlItem3.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem3.TextSize = new Size(50, 20);
            layoutControlItem3.TextToControlDistance = 5;
            // 
            // btnSave
            // 
            btnSave.Image = WelraRix.App.Properties.Resources.tick;
            btnSave.Location = new Point(157, 180);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(91, 22);
            btnSave.StyleController = layoutControl1;
            btnSave.TabIndex = 11;
            btnSave.Text = "OK";
            btnSave.Click += btnSave_Click;
            // 
            // btnClose
            // 
            btnClose.Image = WelraRix.App.Properties.Resources.cross;
            btnClose.Location = new Point(252, 180);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(95, 22);
            btnClose.StyleController = layoutControl1;
            btnClose.TabIndex = 10;
            btnClose.Text = "Cancel";
            btnClose.Click += btnClose_Click;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = btnSave;
            layoutControlItem4.Location = new Point(145, 168);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(95, 26);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = btnClose;
            layoutControlItem5.Location = new Point(240, 168);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(99, 26);
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 120);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(339, 48);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(0, 168);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(145, 26);
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // dlbResManager
            // 
            dlbResManager._AddButton = false;
            dlbResManager._ClearButton = false;
            dlbResManager._MoreButton = false;
            dlbResManager._ValidateOnCloseup = false;
            dlbResManager.HighlightIfFocused = true;
            dlbResManager.Location = new Point(110, 45);
            dlbResManager.Name = "dlbResManager";
            dlbResManager.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            dlbResManager.Size = new Size(234, 20);
            dlbResManager.StyleController = layoutControl1;
            dlbResManager.TabIndex = 12;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = dlbResManager;
            layoutControlItem6.Location = new Point(0, 30);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem6.Size = new Size(339, 30);
            layoutControlItem6.Text = "Resource manager";
            layoutControlItem6.TextSize = new Size(91, 13);
            // 
            // txtResManagerWeight
            // 
            txtResManagerWeight._NoHighLight = false;
            txtResManagerWeight._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            txtResManagerWeight.Location = new Point(110, 75);
            txtResManagerWeight.Name = "txtResManagerWeight";
            txtResManagerWeight.Properties.Appearance.Options.UseTextOptions = true;
            txtResManagerWeight.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtResManagerWeight.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Minus, "", -1, true, true, true, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "Decrease value", "-", null, true),
                new EditorButton(ButtonPredefines.Plus, "", -1, true, true, false, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "Increase value", "+", null, true)});
            txtResManagerWeight.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            txtResManagerWeight.Properties.Mask.EditMask = "[0-9][0-9]*";
            txtResManagerWeight.Properties.Mask.MaskType = MaskType.RegEx;
            txtResManagerWeight.Size = new Size(234, 20);
            txtResManagerWeight.StyleController = layoutControl1;
            txtResManagerWeight.TabIndex = 13;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = txtResManagerWeight;
            layoutControlItem7.Location = new Point(0, 60);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItem7.Size = new Size(339, 30);
            layoutControlItem7.Text = "Manager weight kg";
            layoutControlItem7.TextSize = new Size(91, 13);
            // 
            // popAddResource
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(359, 214);
            Controls.Add(layoutControl1);
            Name = "popAddResource";
            Text = "Set resource";
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)dlbResource.Properties).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)txtHours.Properties).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)txtMinutes.Properties).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)dlbResManager.Properties).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)txtResManagerWeight.Properties).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
