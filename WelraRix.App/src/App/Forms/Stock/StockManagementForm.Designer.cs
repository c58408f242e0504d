using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Data.Mask;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraSpellChecker;

using WelraRix.DTO.Director;
using static WelraRix.Server.Database.BusinessObjects.StockBO;
using Supplier=WelraRix.Server.Database.BusinessObjects.StockBO.Supplier;


namespace WelraRix.App.Forms.Stock
{
    public partial class StockManagementForm
    {
         private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockManagementForm));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            this.layoutControl3.Controls.Add(this.TxtSubTotalCN);
            this.layoutControl3.Controls.Add(this.TxtDiscountCN);
            this.layoutControl3.Controls.Add(this.TxtFreightCN);
            this.layoutControl3.Controls.Add(this.TxtGstCN);
            this.layoutControl3.Controls.Add(this.TxtTotalCostCN);
            this.layoutControl3.Location = new System.Drawing.Point(672, 471);
            this.layoutControl3.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.layoutControl3.MaximumSize = new System.Drawing.Size(212, 134);
            this.layoutControl3.MinimumSize = new System.Drawing.Size(212, 134);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-876, 302, 812, 500);
            this.layoutControl3.Root = this.layoutControlGroup7;
            this.layoutControl3.Size = new System.Drawing.Size(212, 134);
            this.layoutControl3.TabIndex = 160;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // TxtSubTotalCN
            // 
            this.TxtSubTotalCN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNote, "ItemSubTotalNoTax", true));
            this.TxtSubTotalCN.Enabled = false;
            this.TxtSubTotalCN.Location = new System.Drawing.Point(128, 4);
            this.TxtSubTotalCN.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.TxtSubTotalCN.MaximumSize = new System.Drawing.Size(80, 22);
            this.TxtSubTotalCN.MinimumSize = new System.Drawing.Size(80, 22);
            this.TxtSubTotalCN.Name = "TxtSubTotalCN";
            this.TxtSubTotalCN.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtSubTotalCN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtSubTotalCN.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.TxtSubTotalCN.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.TxtSubTotalCN.Properties.DisplayFormat.FormatString = "c2";
            this.TxtSubTotalCN.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtSubTotalCN.Size = new System.Drawing.Size(80, 22);
            this.TxtSubTotalCN.StyleController = this.layoutControl3;
            this.TxtSubTotalCN.TabIndex = 4;
            // 
            // bsCreditNote
            // 
            this.bsCreditNote.DataSource = typeof(RetailPurchase);
            // 
            // TxtDiscountCN
            // 
            this.TxtDiscountCN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNote, "DiscountEx", true));
            this.TxtDiscountCN.Location = new System.Drawing.Point(128, 30);
            this.TxtDiscountCN.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.TxtDiscountCN.MaximumSize = new System.Drawing.Size(80, 22);
            this.TxtDiscountCN.MinimumSize = new System.Drawing.Size(80, 22);
            this.TxtDiscountCN.Name = "TxtDiscountCN";
            this.TxtDiscountCN.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtDiscountCN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtDiscountCN.Properties.DisplayFormat.FormatString = "c2";
            this.TxtDiscountCN.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtDiscountCN.Size = new System.Drawing.Size(80, 22);
            this.TxtDiscountCN.StyleController = this.layoutControl3;
            this.TxtDiscountCN.TabIndex = 5;
            // 
            // TxtFreightCN
            // 
            this.TxtFreightCN.Location = new System.Drawing.Point(128, 56);
            this.TxtFreightCN.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.TxtFreightCN.MaximumSize = new System.Drawing.Size(80, 22);
            this.TxtFreightCN.MinimumSize = new System.Drawing.Size(80, 22);
            this.TxtFreightCN.Name = "TxtFreightCN";
            this.TxtFreightCN.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtFreightCN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtFreightCN.Properties.DisplayFormat.FormatString = "c2";
            this.TxtFreightCN.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtFreightCN.Size = new System.Drawing.Size(80, 22);
            this.TxtFreightCN.StyleController = this.layoutControl3;
            this.TxtFreightCN.TabIndex = 8;
            // 
            // TxtGstCN
            // 
            this.TxtGstCN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNote, "Tax", true));
            this.TxtGstCN.Enabled = false;
            this.TxtGstCN.Location = new System.Drawing.Point(128, 82);
            this.TxtGstCN.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.TxtGstCN.MaximumSize = new System.Drawing.Size(80, 22);
            this.TxtGstCN.MinimumSize = new System.Drawing.Size(80, 22);
            this.TxtGstCN.Name = "TxtGstCN";
            this.TxtGstCN.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtGstCN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtGstCN.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.TxtGstCN.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.TxtGstCN.Properties.DisplayFormat.FormatString = "c2";
            this.TxtGstCN.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtGstCN.Size = new System.Drawing.Size(80, 22);
            this.TxtGstCN.StyleController = this.layoutControl3;
            this.TxtGstCN.TabIndex = 6;
            // 
            // TxtTotalCostCN
            // 
            this.TxtTotalCostCN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNote, "GrandTotal", true));
            this.TxtTotalCostCN.Enabled = false;
            this.TxtTotalCostCN.Location = new System.Drawing.Point(128, 108);
            this.TxtTotalCostCN.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.TxtTotalCostCN.MaximumSize = new System.Drawing.Size(80, 22);
            this.TxtTotalCostCN.MinimumSize = new System.Drawing.Size(80, 22);
            this.TxtTotalCostCN.Name = "TxtTotalCostCN";
            this.TxtTotalCostCN.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtTotalCostCN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtTotalCostCN.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.TxtTotalCostCN.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.TxtTotalCostCN.Properties.DisplayFormat.FormatString = "c2";
            this.TxtTotalCostCN.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtTotalCostCN.Size = new System.Drawing.Size(80, 22);
            this.TxtTotalCostCN.StyleController = this.layoutControl3;
            this.TxtTotalCostCN.TabIndex = 7;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.AppearanceGroup.Options.UseTextOptions = true;
            this.layoutControlGroup7.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem60,
            this.layoutControlItem61,
            this.layoutControlItem62,
            this.layoutControlItem63,
            this.layoutControlItem64});
            this.layoutControlGroup7.Name = "Root";
            this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup7.Size = new System.Drawing.Size(212, 134);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // layoutControlItem60
            // 
            this.layoutControlItem60.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.layoutControlItem60.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
            this.layoutControlItem60.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem60.ContentVertAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.layoutControlItem60.Control = this.TxtSubTotalCN;
            this.layoutControlItem60.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem60.MinSize = new System.Drawing.Size(189, 26);
            this.layoutControlItem60.Name = "layoutControlItem46";
            this.layoutControlItem60.Size = new System.Drawing.Size(208, 26);
            this.layoutControlItem60.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem60.Text = "Item total ex Tax";
            this.layoutControlItem60.TextSize = new System.Drawing.Size(98, 16);
            // 
            // layoutControlItem61
            // 
            this.layoutControlItem61.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.layoutControlItem61.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
            this.layoutControlItem61.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem61.ContentVertAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.layoutControlItem61.Control = this.TxtDiscountCN;
            this.layoutControlItem61.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem61.MinSize = new System.Drawing.Size(50, 25);
            this.layoutControlItem61.Name = "layoutControlItem47";
            this.layoutControlItem61.Size = new System.Drawing.Size(208, 26);
            this.layoutControlItem61.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem61.Text = "Discount ex Tax";
            this.layoutControlItem61.TextSize = new System.Drawing.Size(98, 16);
            // 
            // layoutControlItem62
            // 
            this.layoutControlItem62.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.layoutControlItem62.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
            this.layoutControlItem62.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem62.ContentVertAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.layoutControlItem62.Control = this.TxtGstCN;
            this.layoutControlItem62.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem62.MinSize = new System.Drawing.Size(50, 25);
            this.layoutControlItem62.Name = "layoutControlItem48";
            this.layoutControlItem62.Size = new System.Drawing.Size(208, 26);
            this.layoutControlItem62.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem62.Text = "Tax";
            this.layoutControlItem62.TextSize = new System.Drawing.Size(98, 16);
            // 
            // layoutControlItem63
            // 
            this.layoutControlItem63.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.layoutControlItem63.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
            this.layoutControlItem63.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem63.ContentVertAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.layoutControlItem63.Control = this.TxtTotalCostCN;
            this.layoutControlItem63.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem63.MinSize = new System.Drawing.Size(50, 25);
            this.layoutControlItem63.Name = "layoutControlItem49";
            this.layoutControlItem63.Size = new System.Drawing.Size(208, 26);
            this.layoutControlItem63.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem63.Text = "Total cost";
            this.layoutControlItem63.TextSize = new System.Drawing.Size(98, 16);
            // 
            // layoutControlItem64
            // 
            this.layoutControlItem64.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.layoutControlItem64.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
            this.layoutControlItem64.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layoutControlItem64.ContentVertAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.layoutControlItem64.Control = this.TxtFreightCN;
            this.layoutControlItem64.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem64.MinSize = new System.Drawing.Size(50, 25);
            this.layoutControlItem64.Name = "layoutControlItem50";
            this.layoutControlItem64.Size = new System.Drawing.Size(208, 26);
            this.layoutControlItem64.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem64.Text = "Freight";
            this.layoutControlItem64.TextSize = new System.Drawing.Size(98, 16);
            // 
            // DatecompleteCN
            // 
            this.DatecompleteCN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNote, "CompletedDate", true));
            this.DatecompleteCN.EditValue = null;
            this.DatecompleteCN.Enabled = false;
            this.DatecompleteCN.HighlightIfFocused = true;
            this.DatecompleteCN.Location = new System.Drawing.Point(377, 535);
            this.DatecompleteCN.Margin = new System.Windows.Forms.Padding(4);
            this.DatecompleteCN.Name = "DatecompleteCN";
            this.DatecompleteCN.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.DatecompleteCN.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.DatecompleteCN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DatecompleteCN.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DatecompleteCN.Properties.MaskSettings.Set("MaskManagerType", typeof(DateTimeMaskManager));
            this.DatecompleteCN.Properties.MaskSettings.Set("useAdvancingCaret", true);
            this.DatecompleteCN.SetInvalidAndNullToToday = false;
            this.DatecompleteCN.Size = new System.Drawing.Size(137, 22);
            this.DatecompleteCN.StyleController = this.layoutControlMain;
            this.DatecompleteCN.TabIndex = 159;
            // 
            // DateCredit
            // 
            this.DateCredit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNote, "OrderDate", true));
            this.DateCredit.EditValue = null;
            this.DateCredit.HighlightIfFocused = true;
            this.DateCredit.Location = new System.Drawing.Point(377, 505);
            this.DateCredit.Margin = new System.Windows.Forms.Padding(4);
            this.DateCredit.Name = "DateCredit";
            this.DateCredit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateCredit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateCredit.Properties.MaskSettings.Set("MaskManagerType", typeof(DateTimeMaskManager));
            this.DateCredit.Properties.MaskSettings.Set("useAdvancingCaret", true);
            this.DateCredit.SetInvalidAndNullToToday = false;
            this.DateCredit.Size = new System.Drawing.Size(137, 22);
            this.DateCredit.StyleController = this.layoutControlMain;
            this.DateCredit.TabIndex = 158;
            // 
            // TxtReferenceCN
            // 
            this.TxtReferenceCN._NoHighLight = false;
            this.TxtReferenceCN._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtReferenceCN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCreditNote, "Reference", true));
            this.TxtReferenceCN.Location = new System.Drawing.Point(377, 475);
            this.TxtReferenceCN.Margin = new System.Windows.Forms.Padding(4);
            this.TxtReferenceCN.Name = "TxtReferenceCN";
            this.TxtReferenceCN.Size = new System.Drawing.Size(137, 22);
            this.TxtReferenceCN.StyleController = this.layoutControlMain;
            this.TxtReferenceCN.TabIndex = 157;
            // 
            // gridControlCreditNote
            // 
            this.gridControlCreditNote.DataSource = this.bsCreditNoteItems;
            this.gridControlCreditNote.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.gridControlCreditNote.Location = new System.Drawing.Point(7, 122);
            this.gridControlCreditNote.MainView = this.gridViewCreditNote;
            this.gridControlCreditNote.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.gridControlCreditNote.Name = "gridControlCreditNote";
            this.gridControlCreditNote.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riDeleteBtnCN,
            this.riLookupPLUCN,
            this.riLookupSupplierCodeCN,
            this.riLookupItemNameCN});
            this.gridControlCreditNote.Size = new System.Drawing.Size(875, 347);
            this.gridControlCreditNote.TabIndex = 156;
            this.gridControlCreditNote.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewCreditNote});
            // 
            // gridViewCreditNote
            // 
            this.gridViewCreditNote.Appearance.Empty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridViewCreditNote.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewCreditNote.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(246, 250, 253);
            this.gridViewCreditNote.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewCreditNote.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFk_RetailPurchase1,
            this.colItemLocationID1,
            this.colLedgerBatchID1,
            this.colFk_RetailPurchaseItem1,
            this.colItemID1,
            this.colPluCodeCN,
            this.colUnitsOrderedCN,
            this.colUnitsDelivered1,
            this.colReOrdered1,
            this.colUnitCostExCN,
            this.colItemNote1,
            this.colCostEx1,
            this.colItemNameCN,
            this.colSupplierCodeCN,
            this.gridColumn1,
            this.colDeleteBtnCN});
            this.gridViewCreditNote.CustomizationFormBounds = new System.Drawing.Rectangle(0, 536, 325, 284);
            this.gridViewCreditNote.GridControl = this.gridControlCreditNote;
            this.gridViewCreditNote.Name = "gridViewCreditNote";
            this.gridViewCreditNote.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewCreditNote.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewCreditNote.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewCreditNote.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewCreditNote.OptionsView.ShowGroupPanel = false;
            this.gridViewCreditNote.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewCreditNote.OptionsView.ShowIndicator = false;
            this.gridViewCreditNote.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewCreditNote.RowHeight = 31;
            // 
            // colFk_RetailPurchase1
            // 
            this.colFk_RetailPurchase1.FieldName = "Fk_RetailPurchase";
            this.colFk_RetailPurchase1.MinWidth = 24;
            this.colFk_RetailPurchase1.Name = "colFk_RetailPurchase1";
            this.colFk_RetailPurchase1.Width = 94;
            // 
            // colItemLocationID1
            // 
            this.colItemLocationID1.FieldName = "ItemLocationID";
            this.colItemLocationID1.MinWidth = 24;
            this.colItemLocationID1.Name = "colItemLocationID1";
            this.colItemLocationID1.Width = 92;
            // 
            // colLedgerBatchID1
            // 
            this.colLedgerBatchID1.FieldName = "LedgerBatchID";
            this.colLedgerBatchID1.MinWidth = 24;
            this.colLedgerBatchID1.Name = "colLedgerBatchID1";
            this.colLedgerBatchID1.Width = 94;
            // 
            // colFk_RetailPurchaseItem1
            // 
            this.colFk_RetailPurchaseItem1.FieldName = "Fk_RetailPurchaseItem";
            this.colFk_RetailPurchaseItem1.MinWidth = 24;
            this.colFk_RetailPurchaseItem1.Name = "colFk_RetailPurchaseItem1";
            this.colFk_RetailPurchaseItem1.Width = 94;
            // 
            // colItemID1
            // 
            this.colItemID1.FieldName = "Fk_RetailItem";
            this.colItemID1.MinWidth = 24;
            this.colItemID1.Name = "colItemID1";
            this.colItemID1.Width = 92;
            // 
            // colPluCodeCN
            // 
            this.colPluCodeCN.AppearanceCell.Options.UseTextOptions = true;
            this.colPluCodeCN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPluCodeCN.Caption = "PLU Code";
            this.colPluCodeCN.ColumnEdit = this.riLookupPLUCN;
            this.colPluCodeCN.FieldName = "PluCode";
            this.colPluCodeCN.MinWidth = 24;
            this.colPluCodeCN.Name = "colPluCodeCN";
            this.colPluCodeCN.OptionsColumn.AllowEdit = false;
            this.colPluCodeCN.Visible = true;
            this.colPluCodeCN.VisibleIndex = 1;
            this.colPluCodeCN.Width = 76;
            // 
            // riLookupPLUCN
            // 
            this.riLookupPLUCN.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.riLookupPLUCN.AutoHeight = false;
            this.riLookupPLUCN.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookupPLUCN.DisplayMember = "PluCode";
            this.riLookupPLUCN.Name = "riLookupPLUCN";
            this.riLookupPLUCN.NullText = "";
            this.riLookupPLUCN.ValueMember = "PluCode";
            // 
            // colUnitsOrderedCN
            // 
            this.colUnitsOrderedCN.AppearanceCell.Options.UseTextOptions = true;
            this.colUnitsOrderedCN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitsOrderedCN.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitsOrderedCN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitsOrderedCN.FieldName = "UnitsOrdered";
            this.colUnitsOrderedCN.MinWidth = 24;
            this.colUnitsOrderedCN.Name = "colUnitsOrderedCN";
            this.colUnitsOrderedCN.Width = 76;
            // 
            // colUnitsDelivered1
            // 
            this.colUnitsDelivered1.AppearanceCell.Options.UseTextOptions = true;
            this.colUnitsDelivered1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitsDelivered1.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitsDelivered1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitsDelivered1.Caption = "Units";
            this.colUnitsDelivered1.FieldName = "UnitsDelivered";
            this.colUnitsDelivered1.MaxWidth = 80;
            this.colUnitsDelivered1.MinWidth = 80;
            this.colUnitsDelivered1.Name = "colUnitsDelivered1";
            this.colUnitsDelivered1.Visible = true;
            this.colUnitsDelivered1.VisibleIndex = 4;
            this.colUnitsDelivered1.Width = 80;
            // 
            // colReOrdered1
            // 
            this.colReOrdered1.FieldName = "ReOrdered";
            this.colReOrdered1.MinWidth = 24;
            this.colReOrdered1.Name = "colReOrdered1";
            this.colReOrdered1.Width = 94;
            // 
            // colUnitCostExCN
            // 
            this.colUnitCostExCN.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitCostExCN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colUnitCostExCN.Caption = "Unit Cost";
            this.colUnitCostExCN.DisplayFormat.FormatString = "c2";
            this.colUnitCostExCN.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitCostExCN.FieldName = "UnitCostEx";
            this.colUnitCostExCN.MaxWidth = 80;
            this.colUnitCostExCN.MinWidth = 80;
            this.colUnitCostExCN.Name = "colUnitCostExCN";
            this.colUnitCostExCN.Visible = true;
            this.colUnitCostExCN.VisibleIndex = 5;
            this.colUnitCostExCN.Width = 80;
            // 
            // colItemNote1
            // 
            this.colItemNote1.FieldName = "ItemNote";
            this.colItemNote1.MinWidth = 24;
            this.colItemNote1.Name = "colItemNote1";
            this.colItemNote1.Width = 94;
            // 
            // colCostEx1
            // 
            this.colCostEx1.FieldName = "CostEx";
            this.colCostEx1.MinWidth = 24;
            this.colCostEx1.Name = "colCostEx1";
            this.colCostEx1.Width = 98;
            // 
            // colItemNameCN
            // 
            this.colItemNameCN.ColumnEdit = this.riLookupItemNameCN;
            this.colItemNameCN.FieldName = "ItemName";
            this.colItemNameCN.MinWidth = 24;
            this.colItemNameCN.Name = "colItemNameCN";
            this.colItemNameCN.OptionsColumn.AllowEdit = false;
            this.colItemNameCN.Visible = true;
            this.colItemNameCN.VisibleIndex = 3;
            this.colItemNameCN.Width = 568;
            // 
            // riLookupItemNameCN
            // 
            this.riLookupItemNameCN.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.riLookupItemNameCN.AutoHeight = false;
            this.riLookupItemNameCN.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookupItemNameCN.DisplayMember = "Name";
            this.riLookupItemNameCN.Name = "riLookupItemNameCN";
            this.riLookupItemNameCN.NullText = "";
            this.riLookupItemNameCN.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSuggest;
            this.riLookupItemNameCN.ValueMember = "Name";
            // 
            // colSupplierCodeCN
            // 
            this.colSupplierCodeCN.ColumnEdit = this.riLookupSupplierCodeCN;
            this.colSupplierCodeCN.FieldName = "SupplierCode";
            this.colSupplierCodeCN.MinWidth = 24;
            this.colSupplierCodeCN.Name = "colSupplierCodeCN";
            this.colSupplierCodeCN.OptionsColumn.AllowEdit = false;
            this.colSupplierCodeCN.Visible = true;
            this.colSupplierCodeCN.VisibleIndex = 2;
            this.colSupplierCodeCN.Width = 117;
            // 
            // riLookupSupplierCodeCN
            // 
            this.riLookupSupplierCodeCN.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.riLookupSupplierCodeCN.AutoHeight = false;
            this.riLookupSupplierCodeCN.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookupSupplierCodeCN.DisplayMember = "SupplierCode";
            this.riLookupSupplierCodeCN.Name = "riLookupSupplierCodeCN";
            this.riLookupSupplierCodeCN.NullText = "";
            this.riLookupSupplierCodeCN.ValueMember = "SupplierCode";
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn1.Caption = "Amount";
            this.gridColumn1.DisplayFormat.FormatString = "c2";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn1.FieldName = "CostExEdit";
            this.gridColumn1.MaxWidth = 80;
            this.gridColumn1.MinWidth = 80;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.UnboundDataType = typeof(decimal);
            this.gridColumn1.UnboundExpression = "[UnitCostEx] * [UnitsOrdered]";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 6;
            this.gridColumn1.Width = 80;
            // 
            // colDeleteBtnCN
            // 
            this.colDeleteBtnCN.ColumnEdit = this.riDeleteBtnCN;
            this.colDeleteBtnCN.MaxWidth = 30;
            this.colDeleteBtnCN.MinWidth = 30;
            this.colDeleteBtnCN.Name = "colDeleteBtnCN";
            this.colDeleteBtnCN.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colDeleteBtnCN.Visible = true;
            this.colDeleteBtnCN.VisibleIndex = 0;
            this.colDeleteBtnCN.Width = 30;
            // 
            // riDeleteBtnCN
            // 
            this.riDeleteBtnCN.AutoHeight = false;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.riDeleteBtnCN.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, serializableAppearanceObject13, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.riDeleteBtnCN.Name = "riDeleteBtnCN";
            this.riDeleteBtnCN.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.RiDeleteBtnCredit_ButtonClick);
            // 
            // btnPrintFunctions
            // 
            this.btnPrintFunctions.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintFunctions.ImageOptions.Image")));
            this.btnPrintFunctions.Location = new System.Drawing.Point(247, 607);
            this.btnPrintFunctions.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnPrintFunctions.Name = "btnPrintFunctions";
            this.btnPrintFunctions.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btnPrintFunctions.Size = new System.Drawing.Size(130, 39);
            this.btnPrintFunctions.StyleController = this.layoutControlMain;
            this.btnPrintFunctions.TabIndex = 155;
            this.btnPrintFunctions.Text = "Print options";
            this.btnPrintFunctions.ArrowButtonClick += new System.EventHandler(this.btnPrintFunctions_ArrowButtonClick);
            // 
            // DateComplete
            // 
            this.DateComplete.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsPurchase, "CompletedDate", true));
            this.DateComplete.EditValue = null;
            this.DateComplete.Enabled = false;
            this.DateComplete.HighlightIfFocused = true;
            this.DateComplete.Location = new System.Drawing.Point(342, 565);
            this.DateComplete.Margin = new System.Windows.Forms.Padding(4);
            this.DateComplete.Name = "DateComplete";
            this.DateComplete.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.DateComplete.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.DateComplete.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.DateComplete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateComplete.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DateComplete.Properties.DisplayFormat.FormatString = "ddd d MMM yyyy";
            this.DateComplete.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateComplete.Properties.MaskSettings.Set("MaskManagerType", typeof(DateTimeMaskManager));
            this.DateComplete.Properties.MaskSettings.Set("useAdvancingCaret", true);
            this.DateComplete.SetInvalidAndNullToToday = false;
            this.DateComplete.Size = new System.Drawing.Size(172, 22);
            this.DateComplete.StyleController = this.layoutControlMain;
            this.DateComplete.TabIndex = 154;
            // 
            // statusListControlCN
            // 
            this.statusListControlCN.Location = new System.Drawing.Point(519, 473);
            this.statusListControlCN.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.statusListControlCN.Name = "statusListControlCN";
            this.statusListControlCN.Root = this.layoutControlGroup8;
            this.statusListControlCN.Size = new System.Drawing.Size(151, 146);
            this.statusListControlCN.TabIndex = 161;
            this.statusListControlCN.Text = "layoutControl3";
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup8.GroupBordersVisible = false;
            this.layoutControlGroup8.Name = "layoutControlGroup4";
            this.layoutControlGroup8.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 4);
            this.layoutControlGroup8.Size = new System.Drawing.Size(151, 146);
            this.layoutControlGroup8.TextVisible = false;
            // 
            // HeaderPicture
            // 
            this.HeaderPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.HeaderPicture.Location = new System.Drawing.Point(0, 0);
            this.HeaderPicture.Margin = new System.Windows.Forms.Padding(2);
            this.HeaderPicture.Name = "HeaderPicture";
            this.HeaderPicture.Size = new System.Drawing.Size(50, 41);
            this.HeaderPicture.TabIndex = 65;
            this.HeaderPicture.TabStop = false;
            // 
            // TxtScanPurchase
            // 
            this.TxtScanPurchase._NoHighLight = false;
            this.TxtScanPurchase._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.TxtScanPurchase.Location = new System.Drawing.Point(693, 88);
            this.TxtScanPurchase.Margin = new System.Windows.Forms.Padding(4);
            this.TxtScanPurchase.Name = "TxtScanPurchase";
            this.TxtScanPurchase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this.TxtScanPurchase.Size = new System.Drawing.Size(186, 22);
            this.TxtScanPurchase.StyleController = this.layoutControlMain;
            this.TxtScanPurchase.TabIndex = 153;
            this.TxtScanPurchase.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TxtScan_ButtonClick);
            this.TxtScanPurchase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtScan_KeyPress);
            // 
            // gridControlAdjustment
            // 
            this.gridControlAdjustment.DataSource = this.bsAdjustmentItems;
            this.gridControlAdjustment.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.gridControlAdjustment.Location = new System.Drawing.Point(7, 122);
            this.gridControlAdjustment.MainView = this.gridViewAdjustment;
            this.gridControlAdjustment.Margin = new System.Windows.Forms.Padding(2);
            this.gridControlAdjustment.Name = "gridControlAdjustment";
            this.gridControlAdjustment.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riLookUpAdjustment,
            this.repositoryItemLookUpEdit3,
            this.repositoryItemButtonEdit2,
            this.riDeleteBtnA,
            this.riLookupAdjustName});
            this.gridControlAdjustment.Size = new System.Drawing.Size(875, 356);
            this.gridControlAdjustment.TabIndex = 150;
            this.gridControlAdjustment.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAdjustment});
            // 
            // gridViewAdjustment
            // 
            this.gridViewAdjustment.Appearance.Empty.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridViewAdjustment.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewAdjustment.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(246, 250, 253);
            this.gridViewAdjustment.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewAdjustment.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridViewAdjustment.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridViewAdjustment.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPluCodeA,
            this.colItemNameA,
            this.colSupplierCodeA,
            this.colItemGroupA,
            this.colUnitCostA,
            this.colOldStockA,
            this.colAdjustUnitsA,
            this.colNewStockA,
            this.colAmountA,
            this.colDeleteBtnA});
            this.gridViewAdjustment.CustomizationFormBounds = new System.Drawing.Rectangle(0, 538, 325, 284);
            this.gridViewAdjustment.GridControl = this.gridControlAdjustment;
            this.gridViewAdjustment.Name = "gridViewAdjustment";
            this.gridViewAdjustment.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewAdjustment.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewAdjustment.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewAdjustment.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridViewAdjustment.OptionsView.ShowGroupPanel = false;
            this.gridViewAdjustment.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAdjustment.OptionsView.ShowIndicator = false;
            this.gridViewAdjustment.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAdjustment.RowHeight = 31;
            // 
            // colPluCodeA
            // 
            this.colPluCodeA.AppearanceCell.Options.UseTextOptions = true;
            this.colPluCodeA.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPluCodeA.Caption = "PLU code";
            this.colPluCodeA.ColumnEdit = this.riLookUpAdjustment;
            this.colPluCodeA.FieldName = "PluCode";
            this.colPluCodeA.MinWidth = 24;
            this.colPluCodeA.Name = "colPluCodeA";
            this.colPluCodeA.Visible = true;
            this.colPluCodeA.VisibleIndex = 1;
            this.colPluCodeA.Width = 87;
            // 
            // riLookUpAdjustment
            // 
            this.riLookUpAdjustment.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.riLookUpAdjustment.AutoHeight = false;
            this.riLookUpAdjustment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookUpAdjustment.DisplayMember = "PluCode";
            this.riLookUpAdjustment.Name = "riLookUpAdjustment";
            this.riLookUpAdjustment.NullText = "";
            this.riLookUpAdjustment.ValueMember = "PluCode";
            // 
            // colItemNameA
            // 
            this.colItemNameA.Caption = "Item name";
            this.colItemNameA.ColumnEdit = this.riLookupAdjustName;
            this.colItemNameA.FieldName = "ItemName";
            this.colItemNameA.MinWidth = 24;
            this.colItemNameA.Name = "colItemNameA";
            this.colItemNameA.Visible = true;
            this.colItemNameA.VisibleIndex = 3;
            this.colItemNameA.Width = 301;
            // 
            // riLookupAdjustName
            // 
            this.riLookupAdjustName.AutoHeight = false;
            this.riLookupAdjustName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riLookupAdjustName.DisplayMember = "Name";
            this.riLookupAdjustName.Name = "riLookupAdjustName";
            this.riLookupAdjustName.NullText = "";
            this.riLookupAdjustName.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSuggest;
            this.riLookupAdjustName.ValueMember = "Name";
            // 
            // colSupplierCodeA
            // 
            this.colSupplierCodeA.Caption = "Supplier code";
            this.colSupplierCodeA.FieldName = "SupplierCode";
            this.colSupplierCodeA.MinWidth = 24;
            this.colSupplierCodeA.Name = "colSupplierCodeA";
            this.colSupplierCodeA.Visible = true;
            this.colSupplierCodeA.VisibleIndex = 2;
            this.colSupplierCodeA.Width = 106;
            // 
            // colItemGroupA
            // 
            this.colItemGroupA.Caption = "Group";
            this.colItemGroupA.FieldName = "ItemGroup";
            this.colItemGroupA.MinWidth = 24;
            this.colItemGroupA.Name = "colItemGroupA";
            this.colItemGroupA.OptionsColumn.AllowEdit = false;
            this.colItemGroupA.Visible = true;
            this.colItemGroupA.VisibleIndex = 4;
            this.colItemGroupA.Width = 89;
            // 
            // colUnitCostA
            // 
            this.colUnitCostA.AppearanceCell.Options.UseTextOptions = true;
            this.colUnitCostA.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitCostA.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitCostA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitCostA.Caption = "Unit cost";
            this.colUnitCostA.DisplayFormat.FormatString = "c2";
            this.colUnitCostA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitCostA.FieldName = "UnitCostEx";
            this.colUnitCostA.MinWidth = 24;
            this.colUnitCostA.Name = "colUnitCostA";
            this.colUnitCostA.Visible = true;
            this.colUnitCostA.VisibleIndex = 5;
            this.colUnitCostA.Width = 101;
            // 
            // colOldStockA
            // 
            this.colOldStockA.AppearanceCell.Options.UseTextOptions = true;
            this.colOldStockA.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOldStockA.AppearanceHeader.Options.UseTextOptions = true;
            this.colOldStockA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOldStockA.Caption = "Current";
            this.colOldStockA.FieldName = "UnitsOriginal";
            this.colOldStockA.MinWidth = 24;
            this.colOldStockA.Name = "colOldStockA";
            this.colOldStockA.OptionsColumn.AllowEdit = false;
            this.colOldStockA.Visible = true;
            this.colOldStockA.VisibleIndex = 6;
            this.colOldStockA.Width = 89;
            // 
            // colAdjustUnitsA
            // 
            this.colAdjustUnitsA.AppearanceCell.Options.UseTextOptions = true;
            this.colAdjustUnitsA.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdjustUnitsA.AppearanceHeader.Options.UseTextOptions = true;
            this.colAdjustUnitsA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAdjustUnitsA.Caption = "Adjust units";
            this.colAdjustUnitsA.FieldName = "UnitsChange";
            this.colAdjustUnitsA.MinWidth = 24;
            this.colAdjustUnitsA.Name = "colAdjustUnitsA";
            this.colAdjustUnitsA.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colAdjustUnitsA.Visible = true;
            this.colAdjustUnitsA.VisibleIndex = 7;
            this.colAdjustUnitsA.Width = 85;
            // 
            // colNewStockA
            // 
            this.colNewStockA.AppearanceCell.Options.UseTextOptions = true;
            this.colNewStockA.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNewStockA.AppearanceHeader.Options.UseTextOptions = true;
            this.colNewStockA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNewStockA.Caption = "New";
            this.colNewStockA.FieldName = "UnitsResult";
            this.colNewStockA.MinWidth = 24;
            this.colNewStockA.Name = "colNewStockA";
            this.colNewStockA.Visible = true;
            this.colNewStockA.VisibleIndex = 8;
            this.colNewStockA.Width = 68;
            // 
            // colAmountA
            // 
            this.colAmountA.AppearanceCell.Options.UseTextOptions = true;
            this.colAmountA.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAmountA.AppearanceHeader.Options.UseTextOptions = true;
            this.colAmountA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAmountA.Caption = "Amount";
            this.colAmountA.DisplayFormat.FormatString = "c2";
            this.colAmountA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountA.FieldName = "colAmount";
            this.colAmountA.MaxWidth = 80;
            this.colAmountA.MinWidth = 80;
            this.colAmountA.Name = "colAmountA";
            this.colAmountA.OptionsColumn.AllowEdit = false;
            this.colAmountA.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", "${0:0.00}")});
            this.colAmountA.UnboundDataType = typeof(decimal);
            this.colAmountA.UnboundExpression = "[UnitsChange] * [UnitCostEx]";
            this.colAmountA.Visible = true;
            this.colAmountA.VisibleIndex = 9;
            this.colAmountA.Width = 80;
            // 
            // colDeleteBtnA
            // 
            this.colDeleteBtnA.Caption = " ";
            this.colDeleteBtnA.ColumnEdit = this.riDeleteBtnA;
            this.colDeleteBtnA.MaxWidth = 30;
            this.colDeleteBtnA.MinWidth = 30;
            this.colDeleteBtnA.Name = "colDeleteBtnA";
            this.colDeleteBtnA.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colDeleteBtnA.UnboundDataType = typeof(object);
            this.colDeleteBtnA.Visible = true;
            this.colDeleteBtnA.VisibleIndex = 0;
            this.colDeleteBtnA.Width = 30;
            // 
            // riDeleteBtnA
            // 
            this.riDeleteBtnA.AutoHeight = false;
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            this.riDeleteBtnA.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, serializableAppearanceObject17, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.riDeleteBtnA.Name = "riDeleteBtnA";
            this.riDeleteBtnA.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.RiDeleteBtnAdjustment_ButtonClick);
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.DisplayMember = "SupplierCode";
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.NullText = "";
            this.repositoryItemLookUpEdit3.ValueMember = "SupplierCode";
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.AutoHeight = false;
        }
    }
}
