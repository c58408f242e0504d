/*
 * Prepares the flight planner screen once on load. It loads manifest locations into the location
 * lookup, then looks up this machine's till name among the cached devices. If no device matches, a
 * critical dialog is shown, the form is hidden and no further setup runs. Otherwise it selects the
 * till's location, loads flight statuses, aircraft, unallocated items, staff and flights, then
 * attaches the grid, editor and button handlers and starts a one-second timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Properties;
using WelraRix.Base;
using WelraRix.Base.Classes;
using WelraRix.Components;
using WelraRix.Components.Classes;
using WelraRix.Server.Database;
using static WelraRix.Server.Database.BusinessObjects.AviationBO;
using WelraRix.VB.Comms;
using Newtonsoft.Json;

namespace WelraRix.App.Forms.Aviation
{
	public partial class FlightPlannerForm :NxForm
	{
		private void AddFlightStatusItem(ListItem p)
		{
			// The whole ListItem is stored as the item's value, and its Value text is what the
			// radio button shows.
			FlightStatusRadioGroup.Properties.Items.Add(new RadioGroupItem
			{
				Value = p,
				Description = p.Value
			});
		}

		private async void FunctionCalledOnceOnLoad()
		{
			// Sorting by LocationName makes the lookup list locations alphabetically.
			List<ManifestLocation> source = (await _AviationAPI.Get_ManifestLocations()).OrderBy((ManifestLocation s) => s.LocationName).ToList();
			LocationList._SetLookup(source, "Fk_Contact", "LocationName", "");
			// The first device whose DeviceName equals the configured till name is used; null
			// means the till is unknown.
			Device device = (from p in App.Cache.DB.Device
				where p.DeviceName == App.Session.SettingsMachine.TillName
				select p).FirstOrDefault();
			if (device == null)
			{
				string text = $"This computer needs to be set up in POS as a valid till to use this screen.{Environment.NewLine}The till name set '{App.Session.SettingsMachine.TillName}' could not be found in the Device list.";
				NxDialogExtra.Critical(this, text, "Invalid till name");
				// No handlers or timer are attached on this path, so the hidden form stays inert.
				base.Visible = false;
			}
			else
			{
				// The device's Fk_Location picks the location, but the selection is set through
				// Fk_Contact because that is the lookup's value member; if none match, the lookup
				// stays empty.
				ManifestLocation manifestLocation = source.Where((ManifestLocation p) => p.Fk_Location == device?.Fk_Location).FirstOrDefault();
				if (manifestLocation != null)
				{
					// LocationDate_EditValueChanged is not subscribed yet, so this preselection
					// does not fire it.
					LocationList.EditValue = manifestLocation.Fk_Contact;
				}
				SetFormUsability();
				Enumerations obj = await _AviationAPI.Get_Enumerations();
				// Clearing first keeps the statuses from being duplicated if the items were
				// already filled.
				FlightStatusRadioGroup.Properties.Items.Clear();
				obj.FlightStatus.ForEach(AddFlightStatusItem);
				_AirCraft = await _AviationAPI.Get_Aircraft();
				await RefreshUnAllocated();
				await RefreshStaff();
				// The aircraft column's drop list needs _AirCraft, which is loaded above.
				FlightsGrid._SetDropList(colFk_Aircraft, _AirCraft, "Fk_Aircraft", "CallSign");
				// Subscribing before RefreshFlightList lets the current-flight handler react to
				// the list loaded there.
				FlightsBS.CurrentChanged += FlightsBS_CurrentChanged;
				await RefreshFlightList();
				// The remaining handlers are attached only after the data loads, so the refreshes
				// above don't trigger them.
				FlightsGridView.CustomColumnDisplayText += FlightsGridView_CustomColumnDisplayText;
				FlightConfigGridView.RowCellStyle += FlightConfigGridView_RowCellStyle;
				FlightConfigGridView.CustomRowCellEditForEditing += FlightConfigGridView_CustomRowCellEditForEditing;
				FlightConfigGridView.CustomRowCellEdit += FlightConfigGridView_CustomRowCellEdit;
				FlightConfigGridView.MouseDown += FlightConfigGridView_MouseDown;
				FlightConfigGridView.MouseUp += FlightConfigGridView_MouseUp;
				FlightConfigGridView.CustomDrawCell += FlightConfigGridView_CustomDrawCell;
				FlightConfigGridLookUpEdit.EditValueChanged += FlightConfigGridLookUpEdit_EditValueChanged;
				StaffGrid.ViewRegistered += StaffGrid_ViewRegistered;
				FlightStatusRadioGroup.SelectedIndexChanged += FlightStatusRadioGroup_SelectedIndexChanged;
				colUnAllocatedSelectEditor.ButtonClick += ColUnAllocatedSelectEditor_ButtonClick;
				FlightsGridViewEditFlightButton.ButtonClick += FlightsGridViewEditFlightButton_ButtonClick;
				FlightConfigGridViewRemoveButton.ButtonClick += FlightConfigGridViewRemoveButton_ButtonClick;
				UnAllocatedGridView.RowCellStyle += UnAllocatedGridView_RowCellStyle;
				UnAllocatedGridView.RowCellClick += UnAllocatedGridView_RowCellClick;
				StaffGridView.RowCellStyle += GridViewStaff_RowCellStyle;
				WorkingDate.EditValueChanged += LocationDate_EditValueChanged;
				LocationList.EditValueChanged += LocationDate_EditValueChanged;
				RefreshButton.MouseDown += RefreshButton_MouseDown;
				ToolTipController.GetActiveObjectInfo += ToolTipController_GetActiveObjectInfo;
				_GridHelper_MouseHover = new GridHelper_MouseHover(StaffGrid, Color.CornflowerBlue);
				// The interval is in milliseconds, so the timer ticks every second.
				Timer1.Interval = 1000;
				Timer1.Enabled = true;
			}
		}
	}
}
