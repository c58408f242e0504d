/*
 * Positions and sizes layout items for the Transfer, Adjustment and CreditNote tabs, the header
 * strip and the left panel, whose search box is bound to the summary grid, which groups rows by
 * one column.
 */
#nullable disable
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WelraRix.DTO.Application;
using WelraRix.DTO.Public;
using WelraRix.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.DataProcessing.InMemoryDataProcessor;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraLayout;
using WelraRix.App.Forms.Shell;
using WelraRix.DTO.Director;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraReports.UI;
using WelraRix.DTO.System;

namespace WelraRix.App.Forms.Stock
{
    public partial class StockManagementForm:NxForm
    {
		/// <summary>
		/// Only sets properties and adds items, so every control and layout item it touches must
		/// already be constructed before it runs.
		/// </summary>
		private void InitializeComponentPart5()
		{
			this.txtDeliveredControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.txtDeliveredControlItem.Text = "Date delivered";
			this.txtDeliveredControlItem.TextSize = new System.Drawing.Size(89, 16);
			this.layoutControlItem37.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.layoutControlItem37.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
			this.layoutControlItem37.Control = this.DateComplete;
			this.layoutControlItem37.Enabled = false;
			this.layoutControlItem37.Location = new System.Drawing.Point(233, 483);
			this.layoutControlItem37.MinSize = new System.Drawing.Size(169, 30);
			this.layoutControlItem37.Name = "layoutControlItem37";
			this.layoutControlItem37.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
			this.layoutControlItem37.Size = new System.Drawing.Size(279, 30);
			this.layoutControlItem37.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem37.Text = "Date completed";
			this.layoutControlItem37.TextSize = new System.Drawing.Size(89, 16);
			this.emptySpaceItem18.AllowHotTrack = false;
			this.emptySpaceItem18.Location = new System.Drawing.Point(667, 527);
			this.emptySpaceItem18.Name = "emptySpaceItem18";
			this.emptySpaceItem18.Size = new System.Drawing.Size(107, 43);
			this.emptySpaceItem18.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem39.Control = this.btnFunctions;
			this.layoutControlItem39.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItem39.CustomizationFormText = "layoutControlItem17";
			this.layoutControlItem39.Location = new System.Drawing.Point(0, 527);
			this.layoutControlItem39.MinSize = new System.Drawing.Size(133, 31);
			this.layoutControlItem39.Name = "layoutControlItem39";
			this.layoutControlItem39.Size = new System.Drawing.Size(135, 43);
			this.layoutControlItem39.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem39.Text = "layoutControlItem17";
			this.layoutControlItem39.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem39.TextVisible = false;
			this.TransferTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem6,
			this.layoutControlItem28,
			this.layoutControlItem42,
			this.layoutControlItem10,
			this.layoutControlItem15,
			this.layoutControlItem24,
			this.emptySpaceItem1,
			this.emptySpaceItem2,
			this.layoutControlItem68,
			this.layoutControlItem27,
			this.emptySpaceItem8,
			this.layoutControlItem25,
			this.layoutControlItem72,
			this.layoutControlItem18});
			this.TransferTab.Location = new System.Drawing.Point(0, 0);
			this.TransferTab.Name = "TransferTab";
			this.TransferTab.Size = new System.Drawing.Size(879, 570);
			this.TransferTab.Text = "Transfer";
			this.layoutControlItem6.Control = this.gridControlTransfer;
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 42);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(879, 359);
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextVisible = false;
			this.layoutControlItem28.Control = this.sourceList;
			this.layoutControlItem28.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItem28.CustomizationFormText = "Supplier";
			this.layoutControlItem28.Enabled = false;
			this.layoutControlItem28.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem28.MaxSize = new System.Drawing.Size(350, 42);
			this.layoutControlItem28.MinSize = new System.Drawing.Size(320, 42);
			this.layoutControlItem28.Name = "layoutControlItem28";
			this.layoutControlItem28.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 10, 10, 7);
			this.layoutControlItem28.Size = new System.Drawing.Size(323, 42);
			this.layoutControlItem28.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem28.Text = "From";
			this.layoutControlItem28.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem28.TextSize = new System.Drawing.Size(30, 16);
			this.layoutControlItem28.TextToControlDistance = 12;
			this.layoutControlItem42.Control = this.destinationList;
			this.layoutControlItem42.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItem42.CustomizationFormText = "Supplier";
			this.layoutControlItem42.Enabled = false;
			this.layoutControlItem42.Location = new System.Drawing.Point(323, 0);
			this.layoutControlItem42.MaxSize = new System.Drawing.Size(350, 42);
			this.layoutControlItem42.MinSize = new System.Drawing.Size(320, 42);
			this.layoutControlItem42.Name = "layoutControlItem42";
			this.layoutControlItem42.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 10, 10, 7);
			this.layoutControlItem42.Size = new System.Drawing.Size(323, 42);
			this.layoutControlItem42.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem42.Text = "To";
			this.layoutControlItem42.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem42.TextSize = new System.Drawing.Size(15, 16);
			this.layoutControlItem42.TextToControlDistance = 12;
			this.layoutControlItem10.Control = this.statusListControlTransfer;
			this.layoutControlItem10.Location = new System.Drawing.Point(504, 401);
			this.layoutControlItem10.MaxSize = new System.Drawing.Size(150, 140);
			this.layoutControlItem10.MinSize = new System.Drawing.Size(150, 1);
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
			this.layoutControlItem10.Size = new System.Drawing.Size(150, 126);
			this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem10.TextVisible = false;
			this.layoutControlItem15.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.layoutControlItem15.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
			this.layoutControlItem15.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.layoutControlItem15.ContentVertAlignment = DevExpress.Utils.VertAlignment.Far;
			this.layoutControlItem15.Control = this.txtTotalUnits;
			this.layoutControlItem15.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItem15.CustomizationFormText = "Subtotal ex GST";
			this.layoutControlItem15.Location = new System.Drawing.Point(654, 401);
			this.layoutControlItem15.MaxSize = new System.Drawing.Size(225, 0);
			this.layoutControlItem15.MinSize = new System.Drawing.Size(225, 32);
			this.layoutControlItem15.Name = "layoutControlItem15";
			this.layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 6, 6);
			this.layoutControlItem15.Size = new System.Drawing.Size(225, 32);
			this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem15.Text = "Total units";
			this.layoutControlItem15.TextSize = new System.Drawing.Size(89, 16);
			this.layoutControlItem24.Control = this.BtnSaveTransfer;
			this.layoutControlItem24.Location = new System.Drawing.Point(774, 527);
			this.layoutControlItem24.MaxSize = new System.Drawing.Size(105, 43);
			this.layoutControlItem24.MinSize = new System.Drawing.Size(105, 43);
			this.layoutControlItem24.Name = "layoutControlItem24";
			this.layoutControlItem24.Size = new System.Drawing.Size(105, 43);
			this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem24.TextVisible = false;
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(654, 433);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(225, 94);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.Location = new System.Drawing.Point(240, 527);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(534, 43);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem68.Control = this.btnAddItemsTransfer;
			this.layoutControlItem68.Location = new System.Drawing.Point(135, 527);
			this.layoutControlItem68.MaxSize = new System.Drawing.Size(105, 43);
			this.layoutControlItem68.MinSize = new System.Drawing.Size(105, 43);
			this.layoutControlItem68.Name = "layoutControlItem68";
			this.layoutControlItem68.Size = new System.Drawing.Size(105, 43);
			this.layoutControlItem68.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem68.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem68.TextVisible = false;
			this.layoutControlItem27.Control = this.ProcessedDate;
			this.layoutControlItem27.CustomizationFormText = "Completed date";
			this.layoutControlItem27.Enabled = false;
			this.layoutControlItem27.Location = new System.Drawing.Point(240, 401);
			this.layoutControlItem27.MinSize = new System.Drawing.Size(169, 30);
			this.layoutControlItem27.Name = "layoutControlItem27";
			this.layoutControlItem27.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
			this.layoutControlItem27.Size = new System.Drawing.Size(264, 31);
			this.layoutControlItem27.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem27.Text = "Date completed";
			this.layoutControlItem27.TextSize = new System.Drawing.Size(89, 16);
			this.emptySpaceItem8.AllowHotTrack = false;
			this.emptySpaceItem8.Location = new System.Drawing.Point(240, 432);
			this.emptySpaceItem8.Name = "emptySpaceItem8";
			this.emptySpaceItem8.Size = new System.Drawing.Size(264, 95);
			this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem25.Control = this.transferNote;
			this.layoutControlItem25.Location = new System.Drawing.Point(0, 401);
			this.layoutControlItem25.MinSize = new System.Drawing.Size(108, 123);
			this.layoutControlItem25.Name = "layoutControlItem25";
			this.layoutControlItem25.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
			this.layoutControlItem25.Size = new System.Drawing.Size(240, 126);
			this.layoutControlItem25.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem25.Text = "Note";
			this.layoutControlItem25.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem25.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem25.TextSize = new System.Drawing.Size(26, 16);
			this.layoutControlItem25.TextToControlDistance = 3;
			this.layoutControlItem72.Control = this.TxtScanTransfer;
			this.layoutControlItem72.Location = new System.Drawing.Point(646, 0);
			this.layoutControlItem72.MaxSize = new System.Drawing.Size(233, 39);
			this.layoutControlItem72.MinSize = new System.Drawing.Size(233, 39);
			this.layoutControlItem72.Name = "layoutControlItem72";
			this.layoutControlItem72.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 10, 5);
			this.layoutControlItem72.Size = new System.Drawing.Size(233, 42);
			this.layoutControlItem72.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem72.Text = "Scan";
			this.layoutControlItem72.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem72.TextSize = new System.Drawing.Size(58, 25);
			this.layoutControlItem72.TextToControlDistance = 5;
			this.layoutControlItem18.Control = this.btnTransferFunctions;
			this.layoutControlItem18.Location = new System.Drawing.Point(0, 527);
			this.layoutControlItem18.MinSize = new System.Drawing.Size(133, 31);
			this.layoutControlItem18.Name = "layoutControlItem18";
			this.layoutControlItem18.Size = new System.Drawing.Size(135, 43);
			this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem18.TextVisible = false;
			this.AdjustmentTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem30,
			this.emptySpaceItem3,
			this.LayoutControlItem11,
			this.layoutControlItem12,
			this.layoutControlItem13,
			this.layoutControlItem33,
			this.layoutControlItem35,
			this.layoutControlItem23,
			this.emptySpaceItem12,
			this.layoutControlItem38,
			this.emptySpaceItem16,
			this.layoutControlItem32,
			this.layoutControlItem31,
			this.layoutControlItem73,
			this.layoutControlItem26});
			this.AdjustmentTab.Location = new System.Drawing.Point(0, 0);
			this.AdjustmentTab.Name = "AdjustmentTab";
			this.AdjustmentTab.Size = new System.Drawing.Size(879, 570);
			this.AdjustmentTab.Text = "Adjustment";
			this.layoutControlItem30.Control = this.BtnSaveAdjustment;
			this.layoutControlItem30.Location = new System.Drawing.Point(774, 527);
			this.layoutControlItem30.MaxSize = new System.Drawing.Size(105, 43);
			this.layoutControlItem30.MinSize = new System.Drawing.Size(105, 43);
			this.layoutControlItem30.Name = "layoutControlItem30";
			this.layoutControlItem30.Size = new System.Drawing.Size(105, 43);
			this.layoutControlItem30.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem30.TextVisible = false;
			this.emptySpaceItem3.AllowHotTrack = false;
			this.emptySpaceItem3.Location = new System.Drawing.Point(238, 527);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size(536, 43);
			this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
			this.LayoutControlItem11.Control = this.LocationListAdjustment;
			this.LayoutControlItem11.Enabled = false;
			this.LayoutControlItem11.Location = new System.Drawing.Point(0, 0);
			this.LayoutControlItem11.MaxSize = new System.Drawing.Size(350, 42);
			this.LayoutControlItem11.MinSize = new System.Drawing.Size(320, 42);
			this.LayoutControlItem11.Name = "LayoutControlItem11";
			this.LayoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 10, 10, 7);
			this.LayoutControlItem11.Size = new System.Drawing.Size(323, 42);
			this.LayoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.LayoutControlItem11.Text = "Location";
			this.LayoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.LayoutControlItem11.TextSize = new System.Drawing.Size(47, 16);
			this.LayoutControlItem11.TextToControlDistance = 12;
			this.layoutControlItem12.Control = this.TypeList;
			this.layoutControlItem12.Location = new System.Drawing.Point(323, 0);
			this.layoutControlItem12.MaxSize = new System.Drawing.Size(350, 42);
			this.layoutControlItem12.MinSize = new System.Drawing.Size(320, 42);
			this.layoutControlItem12.Name = "layoutControlItem12";
			this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 10, 10, 7);
			this.layoutControlItem12.Size = new System.Drawing.Size(323, 42);
			this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem12.Text = "Type";
			this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem12.TextSize = new System.Drawing.Size(28, 16);
			this.layoutControlItem12.TextToControlDistance = 12;
			this.layoutControlItem13.Control = this.gridControlAdjustment;
			this.layoutControlItem13.Location = new System.Drawing.Point(0, 42);
			this.layoutControlItem13.Name = "layoutControlItem13";
			this.layoutControlItem13.Size = new System.Drawing.Size(879, 360);
			this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem13.TextVisible = false;
			this.layoutControlItem33.Control = this.statusListControlAdjustment;
			this.layoutControlItem33.Location = new System.Drawing.Point(503, 402);
			this.layoutControlItem33.MaxSize = new System.Drawing.Size(150, 140);
			this.layoutControlItem33.MinSize = new System.Drawing.Size(150, 1);
			this.layoutControlItem33.Name = "layoutControlItem33";
			this.layoutControlItem33.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
			this.layoutControlItem33.Size = new System.Drawing.Size(150, 125);
			this.layoutControlItem33.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem33.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem33.TextVisible = false;
			this.layoutControlItem35.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.layoutControlItem35.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
			this.layoutControlItem35.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.layoutControlItem35.ContentVertAlignment = DevExpress.Utils.VertAlignment.Far;
			this.layoutControlItem35.Control = this.txtTotalUnitsA;
			this.layoutControlItem35.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItem35.CustomizationFormText = "Subtotal ex GST";
			this.layoutControlItem35.Location = new System.Drawing.Point(653, 402);
			this.layoutControlItem35.MaxSize = new System.Drawing.Size(226, 0);
			this.layoutControlItem35.MinSize = new System.Drawing.Size(226, 30);
			this.layoutControlItem35.Name = "layoutControlItem35";
			this.layoutControlItem35.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 2, 2);
			this.layoutControlItem35.Size = new System.Drawing.Size(226, 30);
			this.layoutControlItem35.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem35.Text = "Total units";
			this.layoutControlItem35.TextSize = new System.Drawing.Size(89, 16);
			this.layoutControlItem23.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.layoutControlItem23.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
			this.layoutControlItem23.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.layoutControlItem23.ContentVertAlignment = DevExpress.Utils.VertAlignment.Far;
			this.layoutControlItem23.Control = this.txtTotalCostA;
			this.layoutControlItem23.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItem23.CustomizationFormText = "Subtotal ex GST";
			this.layoutControlItem23.Location = new System.Drawing.Point(653, 432);
			this.layoutControlItem23.MaxSize = new System.Drawing.Size(226, 0);
			this.layoutControlItem23.MinSize = new System.Drawing.Size(226, 30);
			this.layoutControlItem23.Name = "layoutControlItem23";
			this.layoutControlItem23.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 2, 2);
			this.layoutControlItem23.Size = new System.Drawing.Size(226, 30);
			this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem23.Text = "Total cost";
			this.layoutControlItem23.TextSize = new System.Drawing.Size(89, 16);
			this.emptySpaceItem12.AllowHotTrack = false;
			this.emptySpaceItem12.Location = new System.Drawing.Point(653, 462);
			this.emptySpaceItem12.Name = "emptySpaceItem12";
			this.emptySpaceItem12.Size = new System.Drawing.Size(226, 65);
			this.emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem38.Control = this.btnAddItemsAdj;
			this.layoutControlItem38.Location = new System.Drawing.Point(133, 527);
			this.layoutControlItem38.MaxSize = new System.Drawing.Size(105, 43);
			this.layoutControlItem38.MinSize = new System.Drawing.Size(105, 43);
			this.layoutControlItem38.Name = "layoutControlItem38";
			this.layoutControlItem38.Size = new System.Drawing.Size(105, 43);
			this.layoutControlItem38.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem38.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem38.TextVisible = false;
			this.emptySpaceItem16.AllowHotTrack = false;
			this.emptySpaceItem16.Location = new System.Drawing.Point(242, 433);
			this.emptySpaceItem16.Name = "emptySpaceItem16";
			this.emptySpaceItem16.Size = new System.Drawing.Size(261, 94);
			this.emptySpaceItem16.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem32.Control = this.dateEx1;
			this.layoutControlItem32.CustomizationFormText = "Completed date";
			this.layoutControlItem32.Enabled = false;
			this.layoutControlItem32.Location = new System.Drawing.Point(242, 402);
			this.layoutControlItem32.MinSize = new System.Drawing.Size(169, 30);
			this.layoutControlItem32.Name = "layoutControlItem32";
			this.layoutControlItem32.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
			this.layoutControlItem32.Size = new System.Drawing.Size(261, 31);
			this.layoutControlItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem32.Text = "Date completed";
			this.layoutControlItem32.TextSize = new System.Drawing.Size(89, 16);
			this.layoutControlItem31.Control = this.adjustmentNote;
			this.layoutControlItem31.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItem31.CustomizationFormText = "Note";
			this.layoutControlItem31.Location = new System.Drawing.Point(0, 402);
			this.layoutControlItem31.MinSize = new System.Drawing.Size(108, 123);
			this.layoutControlItem31.Name = "layoutControlItem31";
			this.layoutControlItem31.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
			this.layoutControlItem31.Size = new System.Drawing.Size(242, 125);
			this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem31.Text = "Note";
			this.layoutControlItem31.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem31.TextSize = new System.Drawing.Size(89, 16);
			this.layoutControlItem73.Control = this.TxtScanAdjustment;
			this.layoutControlItem73.Location = new System.Drawing.Point(646, 0);
			this.layoutControlItem73.MaxSize = new System.Drawing.Size(233, 39);
			this.layoutControlItem73.MinSize = new System.Drawing.Size(233, 39);
			this.layoutControlItem73.Name = "layoutControlItem73";
			this.layoutControlItem73.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 10, 5);
			this.layoutControlItem73.Size = new System.Drawing.Size(233, 42);
			this.layoutControlItem73.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem73.Text = "Scan";
			this.layoutControlItem73.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem73.TextSize = new System.Drawing.Size(58, 25);
			this.layoutControlItem73.TextToControlDistance = 5;
			this.layoutControlItem26.Control = this.btnAdjustmentFunctions;
			this.layoutControlItem26.Location = new System.Drawing.Point(0, 527);
			this.layoutControlItem26.MinSize = new System.Drawing.Size(133, 31);
			this.layoutControlItem26.Name = "layoutControlItem26";
			this.layoutControlItem26.Size = new System.Drawing.Size(133, 43);
			this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem26.TextVisible = false;
			this.CreditNoteTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem43,
			this.layoutControlItem44,
			this.emptySpaceItem21,
			this.layoutControlItem54,
			this.layoutControlItem56,
			this.layoutControlItem57,
			this.layoutControlItem58,
			this.layoutControlItem59,
			this.layoutControlItem65,
			this.layoutControlItem66,
			this.layoutControlItem69,
			this.emptySpaceItem9,
			this.layoutControlItem55,
			this.layoutControlItem74,
			this.emptySpaceItem7});
			this.CreditNoteTab.Location = new System.Drawing.Point(0, 0);
			this.CreditNoteTab.Name = "CreditNoteTab";
			this.CreditNoteTab.Size = new System.Drawing.Size(879, 570);
			this.CreditNoteTab.Text = "CreditNote";
			this.layoutControlItem43.Control = this.supplierListCN;
			this.layoutControlItem43.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItem43.CustomizationFormText = "Supplier";
			this.layoutControlItem43.Enabled = false;
			this.layoutControlItem43.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem43.MaxSize = new System.Drawing.Size(350, 42);
			this.layoutControlItem43.MinSize = new System.Drawing.Size(320, 42);
			this.layoutControlItem43.Name = "layoutControlItem43";
			this.layoutControlItem43.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 10, 10, 7);
			this.layoutControlItem43.Size = new System.Drawing.Size(330, 42);
			this.layoutControlItem43.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem43.Text = "Supplier";
			this.layoutControlItem43.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem43.TextSize = new System.Drawing.Size(47, 16);
			this.layoutControlItem43.TextToControlDistance = 12;
			this.layoutControlItem44.Control = this.locationListCN;
			this.layoutControlItem44.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItem44.CustomizationFormText = "Location";
			this.layoutControlItem44.Enabled = false;
			this.layoutControlItem44.Location = new System.Drawing.Point(330, 0);
			this.layoutControlItem44.MaxSize = new System.Drawing.Size(350, 42);
			this.layoutControlItem44.MinSize = new System.Drawing.Size(320, 42);
			this.layoutControlItem44.Name = "layoutControlItem44";
			this.layoutControlItem44.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 10, 10, 7);
			this.layoutControlItem44.Size = new System.Drawing.Size(330, 42);
			this.layoutControlItem44.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem44.Text = "Location";
			this.layoutControlItem44.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem44.TextSize = new System.Drawing.Size(47, 16);
			this.layoutControlItem44.TextToControlDistance = 12;
			this.emptySpaceItem21.AllowHotTrack = false;
			this.emptySpaceItem21.Location = new System.Drawing.Point(660, 0);
			this.emptySpaceItem21.Name = "emptySpaceItem21";
			this.emptySpaceItem21.Size = new System.Drawing.Size(219, 42);
			this.emptySpaceItem21.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem54.Control = this.gridControlCreditNote;
			this.layoutControlItem54.Location = new System.Drawing.Point(0, 42);
			this.layoutControlItem54.Name = "layoutControlItem54";
			this.layoutControlItem54.Size = new System.Drawing.Size(879, 351);
			this.layoutControlItem54.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem54.TextVisible = false;
			this.layoutControlItem56.Control = this.BtnSaveCreditNote;
			this.layoutControlItem56.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItem56.CustomizationFormText = "layoutControlItem30";
			this.layoutControlItem56.Location = new System.Drawing.Point(774, 527);
			this.layoutControlItem56.MaxSize = new System.Drawing.Size(105, 43);
			this.layoutControlItem56.MinSize = new System.Drawing.Size(105, 43);
			this.layoutControlItem56.Name = "layoutControlItem56";
			this.layoutControlItem56.Size = new System.Drawing.Size(105, 43);
			this.layoutControlItem56.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem56.Text = "layoutControlItem30";
			this.layoutControlItem56.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem56.TextVisible = false;
			this.layoutControlItem57.Control = this.TxtReferenceCN;
			this.layoutControlItem57.Location = new System.Drawing.Point(268, 393);
			this.layoutControlItem57.MinSize = new System.Drawing.Size(169, 30);
			this.layoutControlItem57.Name = "layoutControlItem57";
			this.layoutControlItem57.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
			this.layoutControlItem57.Size = new System.Drawing.Size(244, 30);
			this.layoutControlItem57.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem57.Text = "Reference";
			this.layoutControlItem57.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem57.TextSize = new System.Drawing.Size(89, 16);
			this.layoutControlItem58.Control = this.DateCredit;
			this.layoutControlItem58.Location = new System.Drawing.Point(268, 423);
			this.layoutControlItem58.MinSize = new System.Drawing.Size(169, 30);
			this.layoutControlItem58.Name = "layoutControlItem58";
			this.layoutControlItem58.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
			this.layoutControlItem58.Size = new System.Drawing.Size(244, 30);
			this.layoutControlItem58.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem58.Text = "Credit date";
			this.layoutControlItem58.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem58.TextSize = new System.Drawing.Size(89, 16);
			this.layoutControlItem59.AppearanceItemCaptionDisabled.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.layoutControlItem59.AppearanceItemCaptionDisabled.Options.UseForeColor = true;
			this.layoutControlItem59.Control = this.DatecompleteCN;
			this.layoutControlItem59.Enabled = false;
			this.layoutControlItem59.Location = new System.Drawing.Point(268, 453);
			this.layoutControlItem59.MinSize = new System.Drawing.Size(169, 30);
			this.layoutControlItem59.Name = "layoutControlItem59";
			this.layoutControlItem59.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
			this.layoutControlItem59.Size = new System.Drawing.Size(244, 30);
			this.layoutControlItem59.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem59.Text = "Date completed";
			this.layoutControlItem59.TextSize = new System.Drawing.Size(89, 16);
			this.layoutControlItem65.Control = this.layoutControl3;
			this.layoutControlItem65.Location = new System.Drawing.Point(667, 393);
			this.layoutControlItem65.Name = "layoutControlItem65";
			this.layoutControlItem65.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem65.Size = new System.Drawing.Size(212, 134);
			this.layoutControlItem65.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem65.TextVisible = false;
			this.layoutControlItem66.Control = this.statusListControlCN;
			this.layoutControlItem66.Location = new System.Drawing.Point(512, 393);
			this.layoutControlItem66.MaxSize = new System.Drawing.Size(155, 150);
			this.layoutControlItem66.MinSize = new System.Drawing.Size(155, 150);
			this.layoutControlItem66.Name = "layoutControlItem66";
			this.layoutControlItem66.Size = new System.Drawing.Size(155, 177);
			this.layoutControlItem66.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem66.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem66.TextVisible = false;
			this.layoutControlItem69.Control = this.btnCreditReports;
			this.layoutControlItem69.Location = new System.Drawing.Point(135, 527);
			this.layoutControlItem69.MaxSize = new System.Drawing.Size(133, 43);
			this.layoutControlItem69.MinSize = new System.Drawing.Size(133, 43);
			this.layoutControlItem69.Name = "layoutControlItem69";
			this.layoutControlItem69.Size = new System.Drawing.Size(133, 43);
			this.layoutControlItem69.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem69.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem69.TextVisible = false;
			this.emptySpaceItem9.AllowHotTrack = false;
			this.emptySpaceItem9.Location = new System.Drawing.Point(667, 527);
			this.emptySpaceItem9.Name = "emptySpaceItem9";
			this.emptySpaceItem9.Size = new System.Drawing.Size(107, 43);
			this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem55.Control = this.creditNote;
			this.layoutControlItem55.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.layoutControlItem55.CustomizationFormText = "Note";
			this.layoutControlItem55.Location = new System.Drawing.Point(0, 393);
			this.layoutControlItem55.MinSize = new System.Drawing.Size(19, 123);
			this.layoutControlItem55.Name = "layoutControlItem55";
			this.layoutControlItem55.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 4, 4);
			this.layoutControlItem55.Size = new System.Drawing.Size(268, 134);
			this.layoutControlItem55.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem55.Text = "Credit Note";
			this.layoutControlItem55.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem55.TextSize = new System.Drawing.Size(89, 16);
			this.layoutControlItem74.Control = this.btnCreditFunctions;
			this.layoutControlItem74.Location = new System.Drawing.Point(0, 527);
			this.layoutControlItem74.MinSize = new System.Drawing.Size(133, 31);
			this.layoutControlItem74.Name = "layoutControlItem74";
			this.layoutControlItem74.Size = new System.Drawing.Size(135, 43);
			this.layoutControlItem74.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem74.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem74.TextVisible = false;
			this.emptySpaceItem7.AllowHotTrack = false;
			this.emptySpaceItem7.Location = new System.Drawing.Point(268, 483);
			this.emptySpaceItem7.Name = "emptySpaceItem7";
			this.emptySpaceItem7.Size = new System.Drawing.Size(244, 87);
			this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem14.Control = this.lblSelectedTab;
			this.layoutControlItem14.Location = new System.Drawing.Point(50, 0);
			this.layoutControlItem14.MinSize = new System.Drawing.Size(24, 28);
			this.layoutControlItem14.Name = "layoutControlItem14";
			this.layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 2, 2, 2);
			this.layoutControlItem14.Size = new System.Drawing.Size(141, 41);
			this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem14.TextVisible = false;
			this.emptySpaceItem13.AllowHotTrack = false;
			this.emptySpaceItem13.Location = new System.Drawing.Point(191, 0);
			this.emptySpaceItem13.Name = "emptySpaceItem13";
			this.emptySpaceItem13.Size = new System.Drawing.Size(581, 41);
			this.emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem29.Control = this.txtSearchID;
			this.layoutControlItem29.Location = new System.Drawing.Point(772, 0);
			this.layoutControlItem29.MaxSize = new System.Drawing.Size(117, 37);
			this.layoutControlItem29.MinSize = new System.Drawing.Size(117, 41);
			this.layoutControlItem29.Name = "layoutControlItem29";
			this.layoutControlItem29.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 3, 4, 6);
			this.layoutControlItem29.Size = new System.Drawing.Size(117, 41);
			this.layoutControlItem29.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem29.TextVisible = false;
			this.layoutControlItem36.Control = this.HeaderPicture;
			this.layoutControlItem36.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem36.MinSize = new System.Drawing.Size(50, 23);
			this.layoutControlItem36.Name = "layoutControlItem36";
			this.layoutControlItem36.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem36.Size = new System.Drawing.Size(50, 41);
			this.layoutControlItem36.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem36.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem36.TextVisible = false;
			this.layoutControlLeftPanel.Controls.Add(this.TxtSearch);
			this.layoutControlLeftPanel.Controls.Add(this.btnAddCredit);
			this.layoutControlLeftPanel.Controls.Add(this.btnAddAdjustment);
			this.layoutControlLeftPanel.Controls.Add(this.btnAddTransfer);
			this.layoutControlLeftPanel.Controls.Add(this.btnAddPurchase);
			this.layoutControlLeftPanel.Controls.Add(this.gridSummary);
			this.layoutControlLeftPanel.Controls.Add(this.BtnRefresh);
			this.layoutControlLeftPanel.Controls.Add(this.ListMonth);
			this.layoutControlLeftPanel.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem7});
			this.layoutControlLeftPanel.Location = new System.Drawing.Point(5, 4);
			this.layoutControlLeftPanel.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
			this.layoutControlLeftPanel.MaximumSize = new System.Drawing.Size(550, 0);
			this.layoutControlLeftPanel.Name = "layoutControlLeftPanel";
			this.layoutControlLeftPanel.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1689, 283, 812, 500);
			this.layoutControlLeftPanel.OptionsView.ItemBorderColor = System.Drawing.Color.Empty;
			this.layoutControlLeftPanel.Padding = new System.Windows.Forms.Padding(1);
			this.layoutControlLeftPanel.Root = this.layoutControlGroup1;
			this.layoutControlLeftPanel.Size = new System.Drawing.Size(479, 651);
			this.layoutControlLeftPanel.TabIndex = 4;
			this.layoutControlLeftPanel.Text = "layoutControl2";
			this.TxtSearch.Client = this.gridSummary;
			this.TxtSearch.Location = new System.Drawing.Point(2, 2);
			this.TxtSearch.Margin = new System.Windows.Forms.Padding(0);
			this.TxtSearch.MaximumSize = new System.Drawing.Size(230, 30);
			this.TxtSearch.MinimumSize = new System.Drawing.Size(199, 30);
			this.TxtSearch.Name = "TxtSearch";
			this.TxtSearch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Repository.ClearButton(),
			new DevExpress.XtraEditors.Repository.SearchButton()});
			this.TxtSearch.Properties.Client = this.gridSummary;
			this.TxtSearch.Properties.NullValuePrompt = "Search...";
			this.TxtSearch.Size = new System.Drawing.Size(204, 30);
			this.TxtSearch.StyleController = this.layoutControlLeftPanel;
			this.TxtSearch.TabIndex = 169;
			this.gridSummary.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
			this.gridSummary.Location = new System.Drawing.Point(2, 40);
			this.gridSummary.MainView = this.gridViewSummary;
			this.gridSummary.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
			this.gridSummary.Name = "gridSummary";
			this.gridSummary.Size = new System.Drawing.Size(475, 566);
			this.gridSummary.TabIndex = 164;
			this.gridSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridViewSummary});
			this.gridViewSummary.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.gridViewSummary.Appearance.SelectedRow.Options.UseBackColor = true;
			this.gridViewSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colFk_SummaryPurchase,
			this.colFk_SummaryAdjustment,
			this.colFk_SummaryTransfer,
			this.colOrderDate,
			this.colSource,
			this.colDestination,
			this.colStatusE,
			this.colStatus,
			this.colUserCode,
			this.colUnits,
			this.colAmount,
			this.colPurchase_IsCredit,
			this.colCaption,
			this.colSummaryID,
			this.colReference});
			this.gridViewSummary.CustomizationFormBounds = new System.Drawing.Rectangle(0, 531, 325, 284);
			this.gridViewSummary.GridControl = this.gridSummary;
			this.gridViewSummary.GroupCount = 1;
			this.gridViewSummary.GroupFormat = "{1}";
			this.gridViewSummary.GroupRowHeight = 5;
			this.gridViewSummary.Name = "gridViewSummary";
		}
    }
}
