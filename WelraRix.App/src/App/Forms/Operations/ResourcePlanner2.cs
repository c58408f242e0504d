/*
 * Plans which booked people fly on each aircraft departure for one working date. A server request
 * fills two in-memory lists: booked people and aircraft departures. Selecting a departure builds
 * an Aircraft with zones, places that departure's people in them, and shows the safety checks.
 * Drag and drop between the unallocated, aircraft and staff grids moves people between zones,
 * takes them off the aircraft or assigns staff, and marks each changed row as edited. Edited rows
 * are written back in the same text shapes they were parsed from and sent to the server, after
 * which everything reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using FileHelpers;
using WelraRix.App.Communication;
using WelraRix.App.Components;
using WelraRix.App.Data.Operations;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Threading;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.DTO.Application;
using WelraRix.DTO.Public;
using WelraRix.Server.Database;
using Aircraft = WelraRix.App.Data.Operations.Aircraft;

namespace WelraRix.App.Forms.Operations
{
    /// <summary>
    /// Working state is held in the two lists and the one Aircraft loaded into the panel. The grids
    /// are rebound from these each time something changes, rather than edited in place.
    /// </summary>
    public class ResourcePlanner2 : FormEx
    {
        /// <summary>
        /// Every active booked person for the working date, whether seated or not. Filters compare
        /// each person's Pk_ServiceResAvail with a departure's key to find who sits on it, and the
        /// value 0 means not seated.
        /// </summary>
        private List<BookPersonObj> _BookPeople = new List<BookPersonObj>();

        /// <summary>
        /// Aircraft departures for the day. Departures of resources outside the "Aircraft" group
        /// are dropped on load. The list is replaced by each reload and grows when a departure is
        /// added on this form.
        /// </summary>
        private List<ServiceResAvail> _ServiceResAvail = new List<ServiceResAvail>();

        /// <summary>
        /// The departure currently shown in the aircraft panel, rebuilt by LoadAircraft for each
        /// selection. The fuel handlers, drag and drop, and the Details button all act on this
        /// object. It stays null until a departure has been loaded, and loading null leaves the
        /// previous object in place while the panel is disabled.
        /// </summary>
        private Aircraft _AirCraft;
        /// <summary>
        /// Chosen by the first successful export and then reused for the life of the form.
        /// </summary>
        private string _ExportFileName;
        /// <summary>
        /// Source of temporary keys for departures added on this form. It starts at 0 and only ever
        /// decreases.
        /// </summary>
        private int NewKey_ServiceResAvail;

        /// <summary>
        /// The grids are wired for drag and drop, and the lookup lists and selection handler are in
        /// place, before RefreshData starts the first request.
        /// </summary>
        public ResourcePlanner2()
        {
            InitializeComponent();
            // Opens on the Departures tab.
            tabbedControlGroup1.SelectedTabPageIndex = 0;
            // RefreshData reads DateStart from this editor, so the date must be set before the
            // first request.
            dteWorkingDate.EditValue = DateTime.Today;
            // All four grids both start and accept drags. grid_DragDrop decides what a drop means
            // from the grid it lands on and the type of the dragged object.
            SetUpGridForDragDrop(gridUnAllocated);
            SetUpGridForDragDrop(gridAircraft);
            SetUpGridForDragDrop(gridServiceResource);
            SetUpGridForDragDrop(gridStaffActivity);

            // The All staff tab lists active resources outside the Aircraft group. These are the
            // ServiceResource objects that can be dragged onto seats.
            List<ServiceResource> resourceList =
                App.Cache.DB.ServiceResource
                    .Where(p => p.Active && p.ResGroup != "Aircraft")
                    .ToList();

            bsServiceResource.DataSource = resourceList;


            // The Resource column of the departures grid gets the aircraft resources as its list,
            // keyed by PrimaryKey and shown by ResName.
            gridServiceResAvail._SetDropList(colPk_ServiceResource,
                App.Cache.DB.ServiceResource.Where(p => p.ResGroup == "Aircraft").ToList(),
                "PrimaryKey", "ResName");
            // Selecting a departure row loads it into the aircraft panel.
            bsServiceResAvail.CurrentChanged += bsServiceResAvail_CurrentChanged;

            // The request runs asynchronously. The departures list below is bound to the current,
            // empty list until the reply replaces it.
            RefreshData();
            RefreshServiceAvail();
        }

        void bsServiceResAvail_CurrentChanged(object sender, EventArgs e)
        {
            // Called with null when the list has no current row. This clears and disables the
            // aircraft panel.
            ServiceResAvail sr = bsServiceResAvail.Current as ServiceResAvail;
            LoadAircraft(sr);
        }

        /// <summary>
        /// Starts the check-in list request for the date in dteWorkingDate. GetDTO_DoCompletedTask
        /// handles the reply, and SetUiState is passed as the UI-state callback.
        /// </summary>
        private void RefreshData()
        {
            CheckinListDTO dto = (CheckinListDTO)App.Communication.PopulateAppDTO(new CheckinListDTO());
            dto.WorkingDate = dteWorkingDate.DateStart;
            App.Threading.DoAppRequestAsync(dto, AppRoutes.Application_GetCheckinList, GetDTO_DoCompletedTask, SetUiState);
        }


        /// <summary>
        /// Rebinds the departures grid to the current _ServiceResAvail list object. A reload
        /// replaces that object and adding a departure grows it, so both paths call this
        /// afterwards.
        /// </summary>
        private void RefreshServiceAvail()
        {
            bsServiceResAvail.DataSource = _ServiceResAvail;
        }

        /// <summary>
        /// Passed to DoAppRequestAsync as the enable and disable callback. It changes nothing on
        /// this form.
        /// </summary>
        private void SetUiState(bool enabled)
        {
        }

        /// <summary>
        /// Replaces both lists with the server data, so any unsaved edits in memory are dropped.
        /// </summary>
        private void GetDTO_DoCompletedTask(AsyncTask asyncTask)
        {
            // The async task carries the request wrapper, and its ResponseDTO holds the reply DTO.
            var httpResponse = (HttpRequest)asyncTask.ResponseObject;

            // A missing response throws rather than leaving the old data on screen.
            if (httpResponse == null ||
                httpResponse.ResponseDTO == null)
                throw new Exception("No data returned: " + asyncTask.Error);

            var response = (CheckinListDTO)httpResponse.ResponseDTO;

            // Built as a new list. The grids only see it after the Refresh calls at the end of
            // this method.
            _BookPeople = new List<BookPersonObj>();
            // Inactive booking people are skipped and never shown.
            foreach (var item in response.BookPersonList.Where(p => p.IsActive))
            {
                // The key and text fields are copied across as they are. The staff, weight and
                // zone fields below are parsed out of free text.
                var bp = new BookPersonObj();
                bp.Pk_TourBooking = item.TourBookID;
                bp.Pk_TourBookPerson = item.TourBookPersonID;
                bp.Pk_ServiceResAvail = item.ServiceResAvailID;
                bp.PersonName = item.PersonName;
                bp.OptionCode = item.OptionCode;
                bp.Ref = item.BookPersonRef;
                bp.ResNote = item.Note;
                bp.ResManager = item.ResManager;
                bp.BookPersonNum = item.BookPersonNum;
                bp.OptionDetail = item.OptionDetail;
                bp.Departure = item.Departure;
                // ResManager is read as "name, weightkg". For example, "Sam, 80kg" gives
                // JumpMaster "Sam" and JumpMasterWeight 80. SaveChanges writes the same shape
                // back, so both sides must change together.
                bp.JumpMaster = item.ResManager.TextBefore(",");
                bp.JumpMasterWeight = item.ResManager.TextBetween(",","kg")._Int();
                // Note is read as "weightkg, Z#zone". For example, "75kg, Z#2" gives weight 75 and
                // zone 2. A bare number such as "75" has no "kg", so the whole note is parsed
                // instead.
                bp.PersonWeight = item.Note.TextBefore("kg")._Int();
                if (bp.PersonWeight == 0)
                    bp.PersonWeight = item.Note._Int();

                // ZoneNum is what SaveChanges later writes back as "Z#n". LoadPeopleOntoAircraft
                // reads the zone again from ResNote itself.
                bp.ZoneNum = item.Note.TextAfter("Z#")._Int();
                _BookPeople.Add(bp);
            }

            _ServiceResAvail = new List<ServiceResAvail>();
            // Keys come from the local cache, so a departure whose resource is missing from the
            // cache is not shown.
            var aircraftKeys = App.Cache.DB.ServiceResource.Where(p => p.ResGroup == "Aircraft").Select(p => p.PrimaryKey).ToList();
            foreach (var item in response.ServiceResourceAvailList.Where(p => aircraftKeys.Contains(p.ServiceResourceID)))
            {
                var sra = new ServiceResAvail();
                sra.Pk_ServiceResAvail = item.ServiceResAvailID;
                sra.Pk_ServiceResource = item.ServiceResourceID;
                // SetPilotAndWeight takes the ResourceManager text. SaveChanges rebuilds that text
                // from Pilot, PilotWeight, CoPilot and CoPilotWeight in the shape "{0}, {1}kg |
                // {2}, {3}kg".
                sra.SetPilotAndWeight(item.ResourceManager);
                // Fuel is read from "Fuel=n" in ResourceConfig, the same form SaveChanges writes.
                // Without that text the value parses to 0.
                sra.FuelWeight = item.ResourceConfig.TextAfter("Fuel=")._Int();
                sra.AvailStartDateTime = item.StartDateTime;
                sra.Note = item.Note;
                // ResAvailNum becomes ListOrder, which NextTourBookRef uses as the prefix of new
                // Refs.
                sra.ListOrder = item.ResAvailNum;

                _ServiceResAvail.Add(sra);
            }

            // Rebinds the unallocated, departures and staff activity grids to the new lists.
            RefreshUnAllocated();
            RefreshServiceAvail();
            RefreshStaffActivity();

            // Returns the Save button to its default look, because CheckDataEdited only ever turns
            // it red.
            btnSaveAircraftConfig.LookAndFeel.UseDefaultLookAndFeel = true;
            // UpdateDateSummary runs only here, so the HTML summary shows the last load and not
            // later drags or edits.
            UpdateDateSummary();
        }

        /// <summary>
        /// Always removes before adding, so calling this twice with true still leaves one
        /// subscription per editor.
        /// </summary>
        private void SetEvents(bool connected)
        {
            txtFuelKg.EditValueChanged -= txtFuelKg_EditValueChanged;
            txtFuelLbs.EditValueChanged -= txtFuelLbs_EditValueChanged;
            txtNote.EditValueChanged -= txtNote_EditValueChanged;
            if (connected)
            {
                txtFuelKg.EditValueChanged += txtFuelKg_EditValueChanged;
                txtFuelLbs.EditValueChanged += txtFuelLbs_EditValueChanged;
                txtNote.EditValueChanged += txtNote_EditValueChanged;
            }
        }

        /// <summary>
        /// The reload below drops unsaved edits whether or not the user saves. When the save does
        /// run, SaveChanges starts its own reload as well.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {

            // Refreshing reloads from the server, so the user is offered a save first.
            if (CheckDataEdited())
                if (NxDialogExtra.YesNo(this, "Save changes ?", "Save changes") == DialogResult.Yes)
                    SaveChanges();

            RefreshData();
            RefreshServiceAvail();
        }

        /// <summary>
        /// Adds a departure for the working date using the aircraft, pilot and time chosen in the
        /// popup. It exists only in memory until it is saved.
        /// </summary>
        private void btnSetPlane_Click(object sender, EventArgs e)
        {

            using (var popup = new popAddResource())
            {
                popup.Prepare("Aircraft", "Pilot");
                popup.ShowAsDialogue();
                // Cancelling the popup adds nothing.
                if (popup.DialogResult == DialogResult.OK)
                {
                    // Counts down from zero, so the first departure added here gets key -1 and the
                    // next -2. These keys stay apart from keys loaded from the server, and
                    // SaveChanges sends them as they are.
                    NewKey_ServiceResAvail--;
                    var sra = new ServiceResAvail();
                    sra.Pk_ServiceResource = popup.ServiceResource.PrimaryKey;
                    // When no manager is chosen, Pilot stays null.
                    sra.Pilot = popup.ResourceManager?.ResName;
                    sra.PilotWeight = popup.ResourceManagerWeight;
                    sra.Pk_ServiceResAvail = NewKey_ServiceResAvail;
                    // The popup's time is combined with the start of the working date.
                    sra.AvailStartDateTime = dteWorkingDate.DateStart.CombineDateTime(popup.ResourceDateTime);
                    // One past the current count, which also prefixes the Refs made by
                    // NextTourBookRef.
                    sra.ListOrder = _ServiceResAvail.Count + 1;
                    // Marked edited so that SaveChanges sends it and the Save button turns red.
                    sra._Edited = true;
                    _ServiceResAvail.Add(sra);
                    // LoadAircraft restores this _Edited value after loading, so the new departure
                    // stays marked as edited.
                    LoadAircraft(sra);
                    RefreshServiceAvail();
                }
            }
        }

        /// <summary>
        /// Builds the panel for one departure in this order: a fresh Aircraft is made from the
        /// resource's ResNoteTxt and the start time, its people are placed into zones, the fuel and
        /// note editors are filled, and then the grid and checks are refreshed.
        /// </summary>
        private void LoadAircraft(ServiceResAvail serviceResAvail)
        {
            // Handlers are detached while the editors are filled from code. Otherwise each
            // assignment would run the change handlers, which write back into the aircraft and
            // refresh again.
            SetEvents(false);
            // With no departure, every panel editor is cleared and the whole panel group is
            // disabled.
            if (serviceResAvail == null)
            {
                bsAircraft.DataSource = null;
                txtNote.EditValue = null;
                txtFuelKg.EditValue = null;
                txtCheckWeight.EditValue = null;
                txtCheckFuel.EditValue = null;
                txtCheckCOG.EditValue = null;
                txtCheckPax.EditValue = null;
                layoutGroupAirPlane.Enabled = false;
            }
            else
            {
                var wasEdited = serviceResAvail._Edited;
                // Single throws if the resource is missing from the cache or appears twice.
                var serviceResource = App.Cache.DB.ServiceResource
                    .Where(p => p.PrimaryKey == serviceResAvail.Pk_ServiceResource)
                    .Single();
                // A new Aircraft is made each time, so zone items from the departure shown before
                // are not carried over.
                _AirCraft = new Aircraft();
                _AirCraft.Initialise(serviceResource.ResNoteTxt, serviceResAvail.AvailStartDateTime);
                _AirCraft.ServiceResAvail = serviceResAvail;

                txtFuelKg.EditValue = _AirCraft.Fuel_Weight;
                txtFuelLbs.EditValue = _AirCraft.Fuel_WeightLbs.ToString("0");
                txtNote.EditValue = serviceResAvail.Note;

                // People are placed before RefreshAircraft so that the safety checks include their
                // weights.
                LoadPeopleOntoAircraft(_AirCraft);

                // Loading a departure into the grid does not count as a user edit, so the flag
                // keeps the value it had before loading. Only later changes should light the Save button.
                _AirCraft.ServiceResAvail._Edited = wasEdited;
                RefreshAircraft();
                layoutGroupAirPlane.Enabled = true;
            }
            // Handlers are reattached on both paths, including after the panel has been cleared.
            SetEvents(true);
        }

        /// <summary>
        /// CheckDataEdited runs even when no departure is loaded. In that case it only recolours
        /// the Save button.
        /// </summary>
        private void txtNote_EditValueChanged(object sender, EventArgs e)
        {
            if (_AirCraft != null)
                if (_AirCraft.ServiceResAvail != null)
                {
                    // The note is stored trimmed, and the departure is marked edited.
                    _AirCraft.ServiceResAvail.Note = txtNote.Text.Trim();
                    _AirCraft.ServiceResAvail._Edited = true;
                }
            CheckDataEdited();
        }

        /// <summary>
        /// Makes a grid both a drag source and a drop target. Every grid shares the same handlers
        /// and the single downHitInfo field.
        /// </summary>
        public void SetUpGridForDragDrop(GridControl grid)
        {
            grid.AllowDrop = true;
            grid.DragOver += grid_DragOver;
            grid.DragDrop += grid_DragDrop;

            GridView view = grid.MainView as GridView;
            // Views are read-only so that a press and move start a drag rather than a cell edit.
            view.OptionsBehavior.Editable = false;
            // MouseDown records the press, and MouseMove starts the drag once the pointer leaves
            // the drag rectangle.
            view.MouseMove += view_MouseMove;
            view.MouseDown += view_MouseDown;
        }

        /// <summary>
        /// Hit info of the last left press on a data row, or null. It is shared by all four views
        /// and cleared once a drag starts.
        /// </summary>
        private GridHitInfo downHitInfo;

        void view_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            // Cleared first, so a press that is not a plain left click on a data row leaves no
            // drag pending.
            downHitInfo = null;

            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            // Any held modifier key cancels the drag start, leaving modifier clicks to the grid
            // itself.
            if (Control.ModifierKeys != Keys.None) return;
            // Only rows with a handle of 0 or more, which are data rows, can start a drag. Group
            // rows have negative handles.
            if (e.Button == MouseButtons.Left && hitInfo.RowHandle >= 0)
                downHitInfo = hitInfo;
        }

        void view_MouseMove(object sender, MouseEventArgs e)
        {
            var  view = sender as GridView;
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                // The rectangle is SystemInformation.DragSize centred on the press point. With a
                // 4x4 size, the drag starts once the mouse moves more than 2 pixels from where it
                // was pressed.
                Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2,
                    downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // The dragged object is taken from the row focused when the move happens, not
                    // looked up from the press point.
                    var row = view.GetRow(view.FocusedRowHandle);
                    // Drags the focused row's object. Drop handling tells the kinds apart by type:
                    // BookPersonObj, ServiceResource or ZoneItem.
                    view.GridControl.DoDragDrop(row, DragDropEffects.Move);
                    // Cleared so that the rest of this mouse movement does not start a second
                    // drag.
                    downHitInfo = null;
                    // Marks the mouse event as handled so the grid does not also act on this move.
                    DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e).Handled = true;

                }
            }
        }

        /// <summary>
        /// Every drag over any grid shows Move, whatever is being dragged. grid_DragDrop ignores
        /// combinations it has no branch for.
        /// </summary>
        void grid_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Branches below are checked in order and each one returns, so the first matching case
        /// decides the drop. The dragged object is read as each of the three kinds it can be.
        /// </summary>
        void grid_DragDrop(object sender, DragEventArgs e)
        {
            var grid = sender as GridControl;
            BookPersonObj sourceBookPerson = e.Data.GetData(typeof(BookPersonObj)) as BookPersonObj;
            ServiceResource serviceResource = e.Data.GetData(typeof(ServiceResource)) as ServiceResource;
            ZoneItem sourceZoneItem = e.Data.GetData(typeof(ZoneItem)) as ZoneItem;

            var view = grid.DefaultView as GridView;
            // The drop point arrives in screen coordinates and is converted to the target grid's
            // client space before hit testing.
            Point pt = grid.PointToClient(new Point(e.X, e.Y));
            GridHitInfo info = view.CalcHitInfo(pt);
            // Null when the drop lands outside a data row. The branches below that need a target
            // then do nothing.
            var targetZoneItem = view.GetRow(info.RowHandle) as ZoneItem;

            // Dropping a seated item on the unallocated grid removes every item with the same Ref.
            // The whole group leaves the aircraft together.
            if (sourceZoneItem != null && sourceZoneItem.BookPersonObj != null && grid == gridUnAllocated)
            {
                var personRef = sourceZoneItem.BookPersonObj.Ref;

                // ToList copies the matches first, because the loop removes items from the zone
                // lists it would otherwise be enumerating.
                foreach (var item in _AirCraft.Zones
                    .SelectMany(p => p.Items)
                    .Where(p => p.BookPersonObj != null &&
                                p.BookPersonObj.Ref._Same(personRef))
                    .ToList())
                {
                    // A Pk_ServiceResAvail of 0 is what marks a person as unallocated, as the
                    // filter in RefreshUnAllocated shows.
                    item.BookPersonObj.Pk_ServiceResAvail = 0;
                    // The staff assignment is cleared along with the seat.
                    item.BookPersonObj.JumpMaster = "";
                    item.BookPersonObj.JumpMasterWeight = 0;
                    // Marked edited so that SaveChanges sends the person with key 0 and a
                    // weight-only note.
                    item.BookPersonObj._Edited = true;
                    item.AircraftZone.Items.Remove(item);
                }


                // Staff activity is rebuilt because JumpMaster changed.
                RefreshAircraft();
                RefreshUnAllocated();
                RefreshStaffActivity();

                return;
            }

            // Moves every item sharing the dragged Ref into the target zone, so a group stays
            // together.
            if (sourceZoneItem != null &&sourceZoneItem.BookPersonObj != null && targetZoneItem != null)
            {
                var personRef = sourceZoneItem.BookPersonObj.Ref;

                // ToList copies the matches before the loop moves items between zone lists.
                foreach (var item in _AirCraft.Zones
                    .SelectMany(p => p.Items)
                    .Where(p => p.BookPersonObj != null &&
                                p.BookPersonObj.Ref._Same(personRef))
                    .ToList())
                {
                    // Each item is added to the target zone before it is removed from its source
                    // zone. SetZone then updates the item's own link to its zone.
                    var azFrom = item.AircraftZone;
                    var azTo = targetZoneItem.AircraftZone;
                    azTo.Items.Add(item);
                    azFrom.Items.Remove(item);
                    item.SetZone(azTo);

                }

                // Staff activity is not rebuilt here because no staff assignment changes.
                RefreshUnAllocated();
                RefreshAircraft();
                return;
            }

            // Dropping a waiting person seats them, plus the other unallocated people on the same
            // booking whose name matches by _SameTim. All of them share one Ref.
            if (sourceBookPerson != null && targetZoneItem != null)
            {
                var bookref = sourceBookPerson.Ref;
                // People without a Ref get the next free one for this departure.
                if (StringEx.Empty(bookref))
                    bookref = NextTourBookRef(targetZoneItem.AircraftZone.Aircraft.ServiceResAvail);

                // A new ZoneItem is added to the zone of the row the person was dropped on. The
                // dropped-on row itself is not changed.
                var newZoneItem = new ZoneItem(targetZoneItem.AircraftZone);
                sourceBookPerson.Ref = bookref;
                // SetBookPerson receives true here, where LoadPeopleOntoAircraft passes false.
                newZoneItem.SetBookPerson(sourceBookPerson, true);
                targetZoneItem.AircraftZone.Items.Add(newZoneItem);


                // Matches the other people on the same booking who are still unallocated and whose
                // names match by _SameTim. Each gets the same Ref and a seat in the same zone.
                foreach (var item in _BookPeople
                    .Where(p => p.Pk_TourBooking == sourceBookPerson.Pk_TourBooking
                        && p.Pk_ServiceResAvail == 0
                        && p.PersonName._SameTim(sourceBookPerson.PersonName))
                    .ToList())
                {
                    newZoneItem = new ZoneItem(targetZoneItem.AircraftZone);
                    item.Ref = bookref;
                    newZoneItem.SetBookPerson(item, true);
                    targetZoneItem.AircraftZone.Items.Add(newZoneItem);

                }

                RefreshUnAllocated();
                RefreshAircraft();
                RefreshStaffActivity();
                return;
            }

            // targetZoneItem is only non-null when the drop lands on a row of the aircraft grid. A
            // staff drop on any other grid therefore does nothing.
            if (serviceResource != null && targetZoneItem != null)
            {
                // Staff are only assigned to rows that already hold a person. A drop on an empty
                // row only refreshes.
                if (targetZoneItem.PersonName._HasValue())
                {
                    // SetService receives the dragged resource. RefreshStaffActivity below then
                    // regroups the counts by JumpMaster.
                    targetZoneItem.SetService(serviceResource);
                }


                RefreshAircraft();
                RefreshStaffActivity();
            }
        }

        /// <summary>
        /// Returns "ListOrder.next". For example, with ListOrder 3 and existing refs "3.1" and
        /// "3.4", it returns "3.5". With no matching refs it returns "3.1".
        /// </summary>
        private string NextTourBookRef(ServiceResAvail sra)
        {
            // The prefix is the ListOrder followed by a dot, so ListOrder 3 gives "3.". Refs such
            // as "12.1" do not start with "3." and are ignored.
            var header = "{0}.".FormatEx(sra.ListOrder);
            var lastRef = 0;
            foreach (var person in _BookPeople
                .Where(p => p.Ref.StartsWith(header)))
            {
                // Takes the number after the first dot. For example, the Ref "3.12" gives 12, so
                // the next Ref handed out is "3.13".
                var refNumber = person.Ref.TextAfter(".")._Int();
                lastRef = Math.Max(lastRef, refNumber);
            }
            return header + (lastRef + 1).ToString();
        }

        /// <summary>
        /// Rebinds the aircraft grid from _AirCraft and recomputes the four safety checks. It must
        /// only run after LoadAircraft has set _AirCraft.
        /// </summary>
        private void RefreshAircraft()
        {
            // RefreshAircraft is also called from the fuel change handlers. Detaching here stops
            // setting the fuel editors below from calling back into itself.
            SetEvents(false);
            // CreateRemoveEmptyZoneItems runs before ItemList, so the listed rows include whatever
            // it has changed.
            _AirCraft.CreateRemoveEmptyZoneItems();
            var rows = _AirCraft.ItemList();

            bsAircraft.DataSource = rows;
            // ResetBindings makes the grid read the new rows again.
            bsAircraft.ResetBindings(false);
            // Colours are chosen from each editor's displayed Text after the check value has been
            // assigned.
            var checks = _AirCraft.CalculateSafetyChecks();
            txtCheckWeight.EditValue = checks.Check_Weight;
            txtCheckFuel.EditValue = checks.Check_Fuel;
            txtCheckCOG.EditValue = checks.Check_COG;
            txtCheckPax.EditValue = checks.Check_Pax;
            // A check passes when its text starts with "OK". Any other text shows red.
            txtCheckWeight.BackColor = txtCheckWeight.Text.StartsWith("OK")
                ? System.Drawing.Color.LawnGreen
                : System.Drawing.Color.IndianRed;
            txtCheckFuel.BackColor = txtCheckFuel.Text.StartsWith("OK")
                ? System.Drawing.Color.LawnGreen
                : System.Drawing.Color.IndianRed;
            txtCheckCOG.BackColor = txtCheckCOG.Text.StartsWith("OK")
                ? System.Drawing.Color.LawnGreen
                : System.Drawing.Color.IndianRed;
            txtCheckPax.BackColor = txtCheckPax.Text.StartsWith("OK")
                ? System.Drawing.Color.LawnGreen
                : System.Drawing.Color.IndianRed;

            // The kg and lbs editors are both reset from the aircraft, so a change in one unit
            // shows up in the other.
            txtFuelKg.EditValue = _AirCraft.Fuel_Weight;
            txtFuelLbs.EditValue = _AirCraft.Fuel_WeightLbs.ToString("0");
            // Called last so the Save button reflects any edit made by the drop or fuel change
            // that led here.
            CheckDataEdited();
            SetEvents(true);
        }

        /// <summary>
        /// Returns true when any person or departure has _Edited set. btnRefresh_Click uses the
        /// result to decide whether to offer a save.
        /// </summary>
        private bool CheckDataEdited()
        {
            // The Save button turns red while anything is edited. It is set back to default only
            // after a reload.
            if (_BookPeople.Any(p => p._Edited) ||
                _ServiceResAvail.Any(p => p._Edited))
            {
                btnSaveAircraftConfig.LookAndFeel.UseDefaultLookAndFeel = false;
                btnSaveAircraftConfig.LookAndFeel.SkinMaskColor = Color.Red;
                return true;
            }
            // Returning false leaves the button's look unchanged.
            return false;

        }

        private void RefreshUnAllocated()
        {
            // Only people with no departure (key 0) are listed as unallocated.
            bsUnAllocated.DataSource = _BookPeople
                .Where(p => p.Pk_ServiceResAvail==0).ToList();
        }

        /// <summary>
        /// Runs only while SetEvents(true) has attached it, so values that code writes into the
        /// editor never reach this handler.
        /// </summary>
        private void txtFuelKg_EditValueChanged(object sender, EventArgs e)
        {
            _AirCraft.Fuel_Weight = (double)txtFuelKg.Value;
            RefreshAircraft();
        }

        /// <summary>
        /// The lbs counterpart of txtFuelKg_EditValueChanged. The aircraft holds one fuel figure,
        /// which both editors display.
        /// </summary>
        private void txtFuelLbs_EditValueChanged(object sender, EventArgs e)
        {
            _AirCraft.Fuel_WeightLbs = (double)txtFuelLbs.Value;
            RefreshAircraft();

        }

        /// <summary>
        /// For example, two people with option "T1" under "Sam" and one "T1" person with an empty
        /// staff name give the rows (Sam, T1, 2) and ("", T1, 1).
        /// </summary>
        private void RefreshStaffActivity()
        {
            // One row per option and staff pair. Unallocated people group under an empty staff
            // name.
            var lst = _BookPeople
                .GroupBy(bp => new { bp.OptionCode, bp.JumpMaster })
                .Select(grp => new StaffActivity()
                {
                    StaffName = grp.Key.JumpMaster,
                    Option = grp.Key.OptionCode,
                    Count = grp.Count()
                })
                .ToList();

            bsStaffActivity.DataSource = lst;
            // ResetBindings makes the grid redraw the regrouped rows.
            bsStaffActivity.ResetBindings(false);
        }

        /// <summary>
        /// Places every person whose key matches the aircraft's departure into one of its zones. It
        /// serves both the Aircraft on screen and the throwaway ones built in DoExport.
        /// </summary>
        private void LoadPeopleOntoAircraft(Aircraft aircraft)
        {
            foreach (var bp in _BookPeople
                .Where(p => p.Pk_ServiceResAvail == aircraft.ServiceResAvail.Pk_ServiceResAvail))
            {
                // The zone comes from the stored note. A value below 1, or a zone the aircraft
                // does not have, falls back to Z1.
                var zoneId = bp.ResNote.TextAfter("Z#")._Int();
                if (zoneId < 1)
                    zoneId = 1;
                // SingleOrDefault throws if two zones share the same id. When no zone matches it
                // gives null, which triggers the Z1 fallback.
                var zone = aircraft.Zones.Where(p => (int) p.ZoneID == zoneId).SingleOrDefault();
                if (zone == null)
                    zone = aircraft.Zones.Where(p => p.ZoneID == eAircraftZones.Z1).SingleOrDefault();
                var item = new ZoneItem(zone);
                item.SetBookPerson(bp, false);
                zone.Items.Add(item);
            }

        }

        private void btnSaveAircraftConfig_Click(object sender, EventArgs e)
        {
            SaveChanges();
        }

        /// <summary>
        /// Sends only the edited people and departures in one request, then reloads from the
        /// server.
        /// </summary>
        private void SaveChanges()
        {
            // Saving is only allowed when the user's email address contains "edit-manifest". A
            // null address counts as empty.
            if (!(App.Session.User.EmailAddress?? "")._Contains("edit-manifest"))
            {
                NxDialogExtra.Info(this, "The current user cannot saves changes. To save changes the user's email address must contain the word 'edit-manifest'",
                    "Changes cannot be saved by this user");
                return;
            }

            var dto = new CheckinListDTO();
            // Only edited people are sent, ordered by Ref.
            foreach (var bp in _BookPeople.Where(p => p._Edited).OrderBy(p => p.Ref))
            {
                var personDto = new CheckinListDTO.BookPerson();
                // ServiceResAvailID can be a negative key when the person sits on a departure
                // added on this form.
                personDto.TourBookPersonID = bp.Pk_TourBookPerson;
                personDto.ServiceResAvailID = bp.Pk_ServiceResAvail;
                personDto.ResName = bp.ResName;
                if (bp.Pk_ServiceResAvail != 0)
                {
                    // An empty JumpMaster sends an empty ResManager. Otherwise JumpMaster "Sam"
                    // with weight 80 gives "Sam, 80kg", the shape GetDTO_DoCompletedTask splits
                    // apart.
                    personDto.ResManager = StringEx.Empty(bp.JumpMaster) ? "" :
                        "{0}, {1}kg".FormatEx(bp.JumpMaster, bp.JumpMasterWeight);

                    // Must stay in the shape parsed in GetDTO_DoCompletedTask and
                    // LoadPeopleOntoAircraft ("75kg, Z#2"). Otherwise weight and zone are lost on
                    // the next load.
                    personDto.Note = "{0}kg, Z#{1}".FormatEx(bp.PersonWeight, bp.ZoneNum);
                }
                else
                {
                    personDto.ResManager = "";
                    // People with no departure are saved with weight only. ZoneNum is passed but
                    // has no placeholder, so no zone is written.
                    personDto.Note = "{0}kg".FormatEx(bp.PersonWeight, bp.ZoneNum);
                }

                dto.BookPersonList.Add(personDto);
            }
            // Every field of an edited departure is rebuilt from memory. For example, pilot "Ann"
            // at 70, copilot "Ben" at 80 and fuel 120 give ResourceManager "Ann, 70kg | Ben, 80kg"
            // and ResourceConfig "Fuel=120".
            dto.ServiceResourceAvailList = _ServiceResAvail.Where(p => p._Edited)
                .Select(p => new CheckinListDTO.ServiceResourceAvail()
                {
                    ServiceResAvailID = p.Pk_ServiceResAvail,
                    ServiceResourceID = p.Pk_ServiceResource,
                    ResourceManager = "{0}, {1}kg | {2}, {3}kg"
                        .FormatEx(p.Pilot, p.PilotWeight, p.CoPilot, p.CoPilotWeight),
                    ResAvailNum = p.ListOrder,
                    ResourceConfig = "Fuel={0}".FormatEx(p.FuelWeight),
                    Note = p.Note,
                    StartDateTime = p.AvailStartDateTime
                })
                .ToList();


            // DoAppRequest is called without a completion callback, unlike the request in
            // RefreshData, and the reload starts after it returns.
            App.Communication.DoAppRequest(dto, AppRoutes.Application_SetTourBookPersonService);
            // Reloads after saving so that keys and edit flags come from the server again.
            RefreshData();
            RefreshServiceAvail();
        }

        /// <summary>
        /// Recomputes the checks for the loaded aircraft and shows CalculationSummary between the
        /// page opening and closing. The header colour follows checks.Failed.
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            var checks = _AirCraft.CalculateSafetyChecks();
            using (WebAppForm popup = new WebAppForm(PreTableHtml(checks.Failed) +  checks.CalculationSummary + PostTableHtml))
            {
                popup.Text = "Calculation summary";
                popup.StartPosition = FormStartPosition.CenterParent;
                popup.Width = 860;
                popup.ShowDialog(this);
            }
        }

        /// <summary>
        /// Returns the HTML page opening up to the body tag, with the {{color}} placeholder in the
        /// th style replaced by a colour.
        /// </summary>
        private string PreTableHtml(bool asAlert)
        {
            var html = @"<!DOCTYPE html>
                        <html>
                        <head>
                        <style>
                        html,body {
                            font-family:Verdana,sans-serif;
                            font-size:11px;
                            line-height:1.3
                        }
                        table {
                            font-family: arial, sans-serif;
                            border-collapse: collapse;
                            width: 100%;
                            margin-top: 15px;
                            margin-bottom: 15px;
                        }

                        td, th {
                            border-bottom: 1px solid #dddddd;
                            text-align: left;
                            padding: 4px;
                        }

                        th {
                            background-color: {{color}};
                            color: white;
                        }

                        </style>
                        </head>
                        <body>";
            // The table header turns red when any safety check failed, and green otherwise.
            if (asAlert)
                return html.Replace("{{color}}", "red");

            return html.Replace("{{color}}", "#4CAF50");
        }

        /// <summary>
        /// Closes the page opened by PreTableHtml.
        /// </summary>
        private string PostTableHtml
        {
            get {
                return @"</body>
                            </html>";
            }
        }

        /// <summary>
        /// Builds one bordered box per departure, in list order. Each box shows the short start
        /// time, the pilot, and a table of Ref, name and staff for that departure's people, sorted
        /// by Ref.
        /// </summary>
        public void UpdateDateSummary()
        {
            StringBuilder sb = new StringBuilder();
            // {htmlBody} is filled with Replace rather than FormatEx, because the CSS braces in
            // this template would otherwise be read as format placeholders.
            string htmlTemplate = @"<html><head><style>html,body {font-family:Verdana,sans-serif;font-size:10px;line-height:1} table{font-family: arial, sans-serif;border-collapse: collapse;font-size:9px;}</style></head><body>{htmlBody}</body></html>";
            // This header does go through FormatEx, so it holds only numbered placeholders and no
            // literal braces.
            string htmlDayHeader = @"<div style='Width:250px; float:left; border-width:1px; border-style: solid;'><h5>{1:t} - {0}</h5>{2}</div>";

            sb.AppendLine();

            foreach (var sra in _ServiceResAvail)
            {
                StringBuilder sb2 = new StringBuilder();
                sb2.AppendLine(@"<table>");

                // People are matched by key, so a departure with nobody on it shows an empty
                // table.
                foreach (var person in _BookPeople
                    .Where(p => p.Pk_ServiceResAvail == sra.Pk_ServiceResAvail)
                    .OrderBy(p => p.Ref)
                    )
                {
                    var personHTML = "<tr><td>{0}</td><td>{1}</td><td>{2}</td></tr>".FormatEx(
                        System.Net.WebUtility.HtmlEncode(person.Ref),
                        System.Net.WebUtility.HtmlEncode(person.PersonName),
                        System.Net.WebUtility.HtmlEncode(person.JumpMaster));
                    sb2.AppendLine(personHTML);
                }
                sb2.AppendLine(@"</table>");
                // Placeholders: {0} is the HTML-encoded pilot, {1:t} is the short start time, and
                // {2} is the table of encoded people.
                var lineHTML = htmlDayHeader.FormatEx(System.Net.WebUtility.HtmlEncode(sra.Pilot), sra.AvailStartDateTime, sb2);
                sb.AppendLine(lineHTML);
            }

            var html = (htmlTemplate.Replace("{htmlBody}", sb.ToString()));
            webSummary.DisplayHtml(html);
            
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The file is chosen once per form. Later exports overwrite the same file without
            // asking.
            if (StringEx.Empty(_ExportFileName))
            {
                var saveFileDialog = new SaveFileDialog();
                // The CSV filter is listed first, and FilterIndex 1 selects it.
                saveFileDialog.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    _ExportFileName = saveFileDialog.FileName;
                }
            }

            // A cancelled dialog leaves the name empty, so nothing is exported and the next click
            // asks for a file again.
            if (_ExportFileName._HasValue())
                DoExport(_ExportFileName);
        }

        /// <summary>
        /// Writes one CSV row per seated person across past departures. Zones come from each
        /// person's ResNote through LoadPeopleOntoAircraft.
        /// </summary>
        private void DoExport(string fileName)
        {
            // The existing file is deleted first, so the export replaces it rather than adding to
            // it.
            if (System.IO.File.Exists(fileName))
                System.IO.File.Delete(fileName);


            // FileHelperEngine maps the fields of AircraftResourceExport to CSV columns, and
            // GetFileHeader builds the header line from those fields.
            var engine = new FileHelperEngine<AircraftResourceExport>();
            engine.HeaderText = engine.GetFileHeader();

            List<ZoneItem> zoneItems = new List<ZoneItem>();
            // Only departures whose start time is already past are exported, earliest first.
            foreach (var sr in _ServiceResAvail
                .Where(p => p.AvailStartDateTime<DateTime.Now)
                .ToList()
                .OrderBy(p => p.AvailStartDateTime))
            {


                var resource = App.Cache.DB.ServiceResource.Where(p => p.PrimaryKey == sr.Pk_ServiceResource).Single();
                // A fresh aircraft is built for each departure, so the one on screen is left
                // untouched.
                var aircraft = new Aircraft();
                aircraft.Initialise(resource.ResNoteTxt, sr.AvailStartDateTime);
                aircraft.ServiceResAvail = sr;
                LoadPeopleOntoAircraft(aircraft);
                zoneItems.AddRange(aircraft.ItemList());
            }

            // Empty seats are left out of the manifest.
            var objList = zoneItems.Where(i => i.BookPersonObj != null)
                .Select(i => new AircraftResourceExport()
                {
                    Reference = i.Reference,
                    ItemCode = i.BookPersonObj.OptionCode,
                    ResManager = i.ResourceName
                }).ToList();
            // With nobody seated, the file still gets its header line.
            engine.WriteFile(fileName, objList);
        }

        /// <summary>
        /// Disposes the designer's components container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-created controls follow. Their layout, bindings and columns are set in
        /// InitializeComponent.
        /// </summary>
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private DateEx dteWorkingDate;
        private GridEx gridServiceResAvail;
        private GridView gridView3;
        private GridEx gridAircraft;
        private GridView gridView2;
        private GridEx gridUnAllocated;
        private GridView gridView1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem4;
        private EmptySpaceItem emptySpaceItem2;
        private BindingSource bsUnAllocated;
        private BindingSource bsAircraft;
        private BindingSource bsServiceResAvail;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private GridColumn colID;
        private GridColumn colZoneID;
        private GridColumn colReference;
        private GridColumn colDetail;
        private GridColumn colCustomerName;
        private GridColumn colCustomerWeight;
        private GridColumn colResourceName;
        private GridColumn colResourceWeight;
        private GridColumn colTotalWeight;
        private GridColumn colPk_TourBooking;
        private GridColumn colPk_TourBookPerson;
        private GridColumn colPk_ServiceResAvail;
        private GridColumn colRef;
        private GridColumn colName;
        private GridColumn colOption;
        private GridColumn colNote;
        private LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton btnSetPlane;
        private LayoutControlItem layoutControlItem6;
        private EmptySpaceItem emptySpaceItem3;
        private TabbedControlGroup tabbedControlGroup1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraEditors.SimpleButton btnDetails;
        private TextEx txtCheckWeight;
        private TextEx txtCheckFuel;
        private TextEx txtCheckCOG;
        private TextEx txtFuelKg;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem11;
        private BindingSource bsServiceResource;
        private GridEx gridServiceResource;
        private GridView gridView4;
        private GridColumn colResourceID;
        private GridColumn colFk_Product;
        private GridColumn colFk_Service;
        private GridColumn colServiceID;
        private GridColumn colActive;
        private GridColumn colDisplayGroup;
        private GridColumn colGkProdCode;
        private GridColumn colIsResManager;
        private GridColumn colResGroup;
        private GridColumn colResName;
        private GridColumn colResNoteTxt;
        private GridColumn colUseOrder;
        private GridColumn colPrimaryKey;
        private GridColumn colClosingTime;
        private GridColumn colOpeningTime;
        private GridColumn colWriteTime;
        private LayoutControlItem layoutControlItem12;
        private GridColumn colPk_ServiceResAvail1;
        private GridColumn colPk_ServiceResource;
        private GridColumn colAvailStartDateTime;
        private GridColumn colResAvailNum;
        private GridEx gridStaffActivity;
        private GridView gridView5;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlItem layoutControlItem13;
        private BindingSource bsStaffActivity;
        private GridColumn colStaffName;
        private GridColumn colOption1;
        private GridColumn colCount;
        private DevExpress.XtraEditors.SimpleButton btnSaveAircraftConfig;
        private LayoutControlItem layoutControlItem14;
        private MemoEx txtNote;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlGroup layoutGroupAirPlane;
        private TextEx txtFuelLbs;
        private LayoutControlItem layoutControlItem16;
        private TextEx txtCheckPax;
        private LayoutControlItem layoutControlItem17;
        private GridColumn colDeparture;
        private NxWebBrowser webSummary;
        private SplitterItem splitterItem1;
        private LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private LayoutControlItem layoutControlItem19;
        private EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// Designer layout. Each grid is bound to its BindingSource, and the five buttons get their
        /// Click handlers here. The departures grid shows each Note as a preview line under its
        /// row. The aircraft grid groups by zone and merges equal Ref cells, so people sharing a
        /// Ref appear as one block. The unallocated grid groups by Departure. Drag and drop,
        /// selection and fuel handlers are attached elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            layoutControl1 = new LayoutControl();
            btnExport = new DevExpress.XtraEditors.SimpleButton();
            webSummary = new NxWebBrowser();
            txtCheckPax = new TextEx();
            txtFuelLbs = new TextEx();
            txtNote = new MemoEx();
            btnSaveAircraftConfig = new DevExpress.XtraEditors.SimpleButton();
            gridStaffActivity = new GridEx();
            bsStaffActivity = new BindingSource(components);
            gridView5 = new GridView();
            colStaffName = new GridColumn();
            colOption1 = new GridColumn();
            colCount = new GridColumn();
            gridServiceResource = new GridEx();
            bsServiceResource = new BindingSource(components);
            gridView4 = new GridView();
            colResourceID = new GridColumn();
            colFk_Product = new GridColumn();
            colFk_Service = new GridColumn();
            colServiceID = new GridColumn();
            colActive = new GridColumn();
            colDisplayGroup = new GridColumn();
            colGkProdCode = new GridColumn();
            colIsResManager = new GridColumn();
            colResGroup = new GridColumn();
            colResName = new GridColumn();
            colResNoteTxt = new GridColumn();
            colUseOrder = new GridColumn();
            colPrimaryKey = new GridColumn();
            colClosingTime = new GridColumn();
            colOpeningTime = new GridColumn();
            colWriteTime = new GridColumn();
            btnDetails = new DevExpress.XtraEditors.SimpleButton();
            txtCheckWeight = new TextEx();
            txtCheckFuel = new TextEx();
            txtCheckCOG = new TextEx();
            txtFuelKg = new TextEx();
            btnSetPlane = new DevExpress.XtraEditors.SimpleButton();
            btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            dteWorkingDate = new DateEx();
            gridServiceResAvail = new GridEx();
            bsServiceResAvail = new BindingSource(components);
            gridView3 = new GridView();
            colPk_ServiceResAvail1 = new GridColumn();
            colPk_ServiceResource = new GridColumn();
            colAvailStartDateTime = new GridColumn();
            colResAvailNum = new GridColumn();
            gridAircraft = new GridEx();
            bsAircraft = new BindingSource(components);
            gridView2 = new GridView();
            colID = new GridColumn();
            colZoneID = new GridColumn();
            colReference = new GridColumn();
            colDetail = new GridColumn();
            colCustomerName = new GridColumn();
            colCustomerWeight = new GridColumn();
            colResourceName = new GridColumn();
            colResourceWeight = new GridColumn();
            colTotalWeight = new GridColumn();
            gridUnAllocated = new GridEx();
            bsUnAllocated = new BindingSource(components);
            gridView1 = new GridView();
            colPk_TourBooking = new GridColumn();
            colPk_TourBookPerson = new GridColumn();
            colPk_ServiceResAvail = new GridColumn();
            colRef = new GridColumn();
            colName = new GridColumn();
            colOption = new GridColumn();
            colNote = new GridColumn();
            colDeparture = new GridColumn();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            emptySpaceItem2 = new EmptySpaceItem();
            layoutControlItem5 = new LayoutControlItem();
            tabbedControlGroup1 = new TabbedControlGroup();
            layoutControlGroup2 = new LayoutControlGroup();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            emptySpaceItem3 = new EmptySpaceItem();
            layoutControlGroup3 = new LayoutControlGroup();
            layoutControlItem12 = new LayoutControlItem();
            layoutControlGroup4 = new LayoutControlGroup();
            layoutControlItem13 = new LayoutControlItem();
            layoutGroupAirPlane = new LayoutControlGroup();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem15 = new LayoutControlItem();
            layoutControlItem7 = new LayoutControlItem();
            layoutControlItem14 = new LayoutControlItem();
            layoutControlItem11 = new LayoutControlItem();
            layoutControlItem8 = new LayoutControlItem();
            layoutControlItem9 = new LayoutControlItem();
            layoutControlItem10 = new LayoutControlItem();
            layoutControlItem16 = new LayoutControlItem();
            layoutControlItem17 = new LayoutControlItem();
            splitterItem1 = new SplitterItem();
            layoutControlItem18 = new LayoutControlItem();
            layoutControlItem19 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)txtCheckPax.Properties).BeginInit();
            ((ISupportInitialize)txtFuelLbs.Properties).BeginInit();
            ((ISupportInitialize)txtNote.Properties).BeginInit();
            ((ISupportInitialize)gridStaffActivity).BeginInit();
            ((ISupportInitialize)bsStaffActivity).BeginInit();
            ((ISupportInitialize)gridView5).BeginInit();
            ((ISupportInitialize)gridServiceResource).BeginInit();
            ((ISupportInitialize)bsServiceResource).BeginInit();
            ((ISupportInitialize)gridView4).BeginInit();
            ((ISupportInitialize)txtCheckWeight.Properties).BeginInit();
            ((ISupportInitialize)txtCheckFuel.Properties).BeginInit();
            ((ISupportInitialize)txtCheckCOG.Properties).BeginInit();
            ((ISupportInitialize)txtFuelKg.Properties).BeginInit();
            ((ISupportInitialize)dteWorkingDate.Properties.CalendarTimeProperties).BeginInit();
            ((ISupportInitialize)dteWorkingDate.Properties).BeginInit();
            ((ISupportInitialize)gridServiceResAvail).BeginInit();
            ((ISupportInitialize)bsServiceResAvail).BeginInit();
            ((ISupportInitialize)gridView3).BeginInit();
            ((ISupportInitialize)gridAircraft).BeginInit();
            ((ISupportInitialize)bsAircraft).BeginInit();
            ((ISupportInitialize)gridView2).BeginInit();
            ((ISupportInitialize)gridUnAllocated).BeginInit();
            ((ISupportInitialize)bsUnAllocated).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)tabbedControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlGroup2).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)emptySpaceItem3).BeginInit();
            ((ISupportInitialize)layoutControlGroup3).BeginInit();
            ((ISupportInitialize)layoutControlItem12).BeginInit();
            ((ISupportInitialize)layoutControlGroup4).BeginInit();
            ((ISupportInitialize)layoutControlItem13).BeginInit();
            ((ISupportInitialize)layoutGroupAirPlane).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem15).BeginInit();
            ((ISupportInitialize)layoutControlItem7).BeginInit();
            ((ISupportInitialize)layoutControlItem14).BeginInit();
            ((ISupportInitialize)layoutControlItem11).BeginInit();
            ((ISupportInitialize)layoutControlItem8).BeginInit();
            ((ISupportInitialize)layoutControlItem9).BeginInit();
            ((ISupportInitialize)layoutControlItem10).BeginInit();
            ((ISupportInitialize)layoutControlItem16).BeginInit();
            ((ISupportInitialize)layoutControlItem17).BeginInit();
            ((ISupportInitialize)splitterItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem18).BeginInit();
            ((ISupportInitialize)layoutControlItem19).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(btnExport);
            layoutControl1.Controls.Add(webSummary);
            layoutControl1.Controls.Add(txtCheckPax);
            layoutControl1.Controls.Add(txtFuelLbs);
            layoutControl1.Controls.Add(txtNote);
            layoutControl1.Controls.Add(btnSaveAircraftConfig);
            layoutControl1.Controls.Add(gridStaffActivity);
            layoutControl1.Controls.Add(gridServiceResource);
            layoutControl1.Controls.Add(btnDetails);
            layoutControl1.Controls.Add(txtCheckWeight);
            layoutControl1.Controls.Add(txtCheckFuel);
            layoutControl1.Controls.Add(txtCheckCOG);
            layoutControl1.Controls.Add(txtFuelKg);
            layoutControl1.Controls.Add(btnSetPlane);
            layoutControl1.Controls.Add(btnRefresh);
            layoutControl1.Controls.Add(dteWorkingDate);
            layoutControl1.Controls.Add(gridServiceResAvail);
            layoutControl1.Controls.Add(gridAircraft);
            layoutControl1.Controls.Add(gridUnAllocated);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(833, 176, 441, 592);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(1087, 604);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // btnExport
            // 
            btnExport.Location = new Point(725, 4);
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(76, 22);
            btnExport.StyleController = layoutControl1;
            btnExport.TabIndex = 23;
            btnExport.Text = "Export";
            btnExport.Click += btnExport_Click;
            // 
            // webSummary
            // 
            webSummary.Location = new Point(4, 513);
            webSummary.MinimumSize = new Size(20, 20);
            webSummary.Name = "webSummary";
            webSummary.Size = new Size(1079, 87);
            webSummary.TabIndex = 22;
            // 
            // txtCheckPax
            // 
            txtCheckPax._NoHighLight = false;
            txtCheckPax._SetStyle = TextEx.StyleE.Select_Style;
            txtCheckPax.Location = new Point(438, 478);
            txtCheckPax.Name = "txtCheckPax";
            txtCheckPax.Size = new Size(360, 20);
            txtCheckPax.StyleController = layoutControl1;
            txtCheckPax.TabIndex = 21;
            // 
            // txtFuelLbs
            // 
            txtFuelLbs._NoHighLight = false;
            txtFuelLbs._SetStyle = TextEx.StyleE.Select_Style;
            txtFuelLbs.Location = new Point(560, 380);
            txtFuelLbs.Name = "txtFuelLbs";
            txtFuelLbs.Properties.Appearance.Options.UseTextOptions = true;
            txtFuelLbs.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtFuelLbs.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            txtFuelLbs.Properties.Mask.EditMask = "f0";
            txtFuelLbs.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtFuelLbs.Size = new Size(68, 20);
            txtFuelLbs.StyleController = layoutControl1;
            txtFuelLbs.TabIndex = 20;
            // 
            // txtNote
            // 
            txtNote.HighlightIfFocused = true;
            txtNote.Location = new Point(352, 360);
            txtNote.Name = "txtNote";
            txtNote.Size = new Size(446, 16);
            txtNote.StyleController = layoutControl1;
            txtNote.TabIndex = 19;
            // 
            // btnSaveAircraftConfig
            // 
            btnSaveAircraftConfig.Location = new Point(632, 380);
            btnSaveAircraftConfig.Name = "btnSaveAircraftConfig";
            btnSaveAircraftConfig.Size = new Size(82, 22);
            btnSaveAircraftConfig.StyleController = layoutControl1;
            btnSaveAircraftConfig.TabIndex = 18;
            btnSaveAircraftConfig.Text = "Save";
            btnSaveAircraftConfig.Click += btnSaveAircraftConfig_Click;
            // 
            // gridStaffActivity
            // 
            gridStaffActivity._AllowDelete = false;
            gridStaffActivity._AllowFillSelected = true;
            gridStaffActivity._AllowMerge = true;
            gridStaffActivity._Editable = true;
            gridStaffActivity._EditableWhite = true;
            gridStaffActivity._HideGroupCaptionHeader = null;
            gridStaffActivity._HightlightEditableColumns = false;
            gridStaffActivity._IbisLayout = IbisLayouts.Select;
            gridStaffActivity._ShowExpandButton = false;
            gridStaffActivity._SummariesInGroupingRow = false;
            gridStaffActivity._ViewExpanded = false;
            gridStaffActivity.DataSource = bsStaffActivity;
            gridStaffActivity.HighlightIfFocused = false;
            gridStaffActivity.Location = new Point(811, 57);
            gridStaffActivity.MainView = gridView5;
            gridStaffActivity.Name = "gridStaffActivity";
            gridStaffActivity.Size = new Size(266, 438);
            gridStaffActivity.TabIndex = 17;
            gridStaffActivity.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView5 });
            // 
            // bsStaffActivity
            // 
            bsStaffActivity.DataSource = typeof(StaffActivity);
            // 
            // gridView5
            // 
            gridView5.Columns.AddRange(new GridColumn[] { colStaffName, colOption1, colCount });
            gridView5.GridControl = gridStaffActivity;
            gridView5.Name = "gridView5";
            gridView5.OptionsBehavior.Editable = false;
            gridView5.OptionsView.ShowGroupPanel = false;
            gridView5.OptionsView.ShowIndicator = false;
            gridView5.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colStaffName
            // 
            colStaffName.FieldName = "StaffName";
            colStaffName.Name = "colStaffName";
            colStaffName.Visible = true;
            colStaffName.VisibleIndex = 0;
            colStaffName.Width = 121;
            // 
            // colOption1
            // 
            colOption1.FieldName = "Option";
            colOption1.Name = "colOption1";
            colOption1.Visible = true;
            colOption1.VisibleIndex = 1;
            colOption1.Width = 85;
            // 
            // colCount
            // 
            colCount.AppearanceCell.Options.UseTextOptions = true;
            colCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colCount.AppearanceHeader.Options.UseTextOptions = true;
            colCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colCount.FieldName = "Count";
            colCount.Name = "colCount";
            colCount.Visible = true;
            colCount.VisibleIndex = 2;
            colCount.Width = 52;
            // 
            // gridServiceResource
            // 
            gridServiceResource._AllowDelete = false;
            gridServiceResource._AllowFillSelected = true;
            gridServiceResource._AllowMerge = true;
            gridServiceResource._Editable = true;
            gridServiceResource._EditableWhite = true;
            gridServiceResource._HideGroupCaptionHeader = null;
            gridServiceResource._HightlightEditableColumns = false;
            gridServiceResource._IbisLayout = IbisLayouts.Select;
            gridServiceResource._ShowExpandButton = false;
            gridServiceResource._SummariesInGroupingRow = false;
            gridServiceResource._ViewExpanded = false;
            gridServiceResource.DataSource = bsServiceResource;
            gridServiceResource.HighlightIfFocused = false;
            gridServiceResource.Location = new Point(811, 57);
            gridServiceResource.MainView = gridView4;
            gridServiceResource.Name = "gridServiceResource";
            gridServiceResource.Size = new Size(266, 438);
            gridServiceResource.TabIndex = 16;
            gridServiceResource.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView4 });
            // 
            // bsServiceResource
            // 
            bsServiceResource.DataSource = typeof(ServiceResource);
            // 
            // gridView4
            // 
            gridView4.Columns.AddRange(new GridColumn[] {
                colResourceID, colFk_Product, colFk_Service, colServiceID, colActive, colDisplayGroup,
                colGkProdCode, colIsResManager, colResGroup, colResName, colResNoteTxt, colUseOrder,
                colPrimaryKey, colClosingTime, colOpeningTime, colWriteTime });
            gridView4.GridControl = gridServiceResource;
            gridView4.GroupCount = 1;
            gridView4.Name = "gridView4";
            gridView4.OptionsBehavior.AutoExpandAllGroups = true;
            gridView4.OptionsView.ShowIndicator = false;
            gridView4.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(colResGroup, DevExpress.Data.ColumnSortOrder.Ascending) });
            // 
            // colResourceID
            // 
            colResourceID.FieldName = "ResourceID";
            colResourceID.Name = "colResourceID";
            // 
            // colFk_Product
            // 
            colFk_Product.FieldName = "Fk_Product";
            colFk_Product.Name = "colFk_Product";
            // 
            // colFk_Service
            // 
            colFk_Service.FieldName = "Fk_Service";
            colFk_Service.Name = "colFk_Service";
            // 
            // colServiceID
            // 
            colServiceID.FieldName = "ServiceID";
            colServiceID.Name = "colServiceID";
            // 
            // colActive
            // 
            colActive.FieldName = "Active";
            colActive.Name = "colActive";
            // 
            // colDisplayGroup
            // 
            colDisplayGroup.FieldName = "DisplayGroup";
            colDisplayGroup.Name = "colDisplayGroup";
            // 
            // colGkProdCode
            // 
            colGkProdCode.FieldName = "GkProdCode";
            colGkProdCode.Name = "colGkProdCode";
            // 
            // colIsResManager
            // 
            colIsResManager.FieldName = "IsResManager";
            colIsResManager.Name = "colIsResManager";
            // 
            // colResGroup
            // 
            colResGroup.FieldName = "ResGroup";
            colResGroup.Name = "colResGroup";
            colResGroup.Visible = true;
            colResGroup.VisibleIndex = 0;
            // 
            // colResName
            // 
            colResName.FieldName = "ResName";
            colResName.Name = "colResName";
            colResName.Visible = true;
            colResName.VisibleIndex = 0;
            // 
            // colResNoteTxt
            // 
            colResNoteTxt.FieldName = "ResNoteTxt";
            colResNoteTxt.Name = "colResNoteTxt";
            colResNoteTxt.Visible = true;
            colResNoteTxt.VisibleIndex = 1;
            // 
            // colUseOrder
            // 
            colUseOrder.FieldName = "UseOrder";
            colUseOrder.Name = "colUseOrder";
            // 
            // colPrimaryKey
            // 
            colPrimaryKey.FieldName = "PrimaryKey";
            colPrimaryKey.Name = "colPrimaryKey";
            // 
            // colClosingTime
            // 
            colClosingTime.FieldName = "ClosingTime";
            colClosingTime.Name = "colClosingTime";
            // 
            // colOpeningTime
            // 
            colOpeningTime.FieldName = "OpeningTime";
            colOpeningTime.Name = "colOpeningTime";
            // 
            // colWriteTime
            // 
            colWriteTime.FieldName = "WriteTime";
            colWriteTime.Name = "colWriteTime";
            // 
            // btnDetails
            // 
            btnDetails.Location = new Point(718, 380);
            btnDetails.Name = "btnDetails";
            btnDetails.Size = new Size(80, 22);
            btnDetails.StyleController = layoutControl1;
            btnDetails.TabIndex = 15;
            btnDetails.Text = "Details";
            btnDetails.Click += btnDetails_Click;
            // 
            // txtCheckWeight
            // 
            txtCheckWeight._NoHighLight = false;
            txtCheckWeight._SetStyle = TextEx.StyleE.Select_Style;
            txtCheckWeight.Location = new Point(438, 406);
            txtCheckWeight.Name = "txtCheckWeight";
            txtCheckWeight.Size = new Size(360, 20);
            txtCheckWeight.StyleController = layoutControl1;
            txtCheckWeight.TabIndex = 14;
            // 
            // txtCheckFuel
            // 
            txtCheckFuel._NoHighLight = false;
            txtCheckFuel._SetStyle = TextEx.StyleE.Select_Style;
            txtCheckFuel.Location = new Point(438, 430);
            txtCheckFuel.Name = "txtCheckFuel";
            txtCheckFuel.Size = new Size(360, 20);
            txtCheckFuel.StyleController = layoutControl1;
            txtCheckFuel.TabIndex = 13;
            // 
            // txtCheckCOG
            // 
            txtCheckCOG._NoHighLight = false;
            txtCheckCOG._SetStyle = TextEx.StyleE.Select_Style;
            txtCheckCOG.Location = new Point(438, 454);
            txtCheckCOG.Name = "txtCheckCOG";
            txtCheckCOG.Size = new Size(360, 20);
            txtCheckCOG.StyleController = layoutControl1;
            txtCheckCOG.TabIndex = 12;
            // 
            // txtFuelKg
            // 
            txtFuelKg._NoHighLight = false;
            txtFuelKg._SetStyle = TextEx.StyleE.Select_Style;
            txtFuelKg.Location = new Point(438, 380);
            txtFuelKg.Name = "txtFuelKg";
            txtFuelKg.Properties.Mask.EditMask = "f0";
            txtFuelKg.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtFuelKg.Size = new Size(80, 20);
            txtFuelKg.StyleController = layoutControl1;
            txtFuelKg.TabIndex = 10;
            // 
            // btnSetPlane
            // 
            btnSetPlane.Location = new Point(991, 473);
            btnSetPlane.Name = "btnSetPlane";
            btnSetPlane.Size = new Size(86, 22);
            btnSetPlane.StyleController = layoutControl1;
            btnSetPlane.TabIndex = 9;
            btnSetPlane.Text = "Add departure";
            btnSetPlane.Click += btnSetPlane_Click;
            // 
            // btnRefresh
            // 
            btnRefresh.Location = new Point(1000, 4);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(83, 22);
            btnRefresh.StyleController = layoutControl1;
            btnRefresh.TabIndex = 8;
            btnRefresh.Text = "Refresh";
            btnRefresh.Click += btnRefresh_Click;
            // 
            // dteWorkingDate
            // 
            dteWorkingDate.EditValue = null;
            dteWorkingDate.HighlightIfFocused = true;
            dteWorkingDate.Location = new Point(90, 4);
            dteWorkingDate.Name = "dteWorkingDate";
            dteWorkingDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dteWorkingDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dteWorkingDate.Properties.DisplayFormat.FormatString = "ddd  d MMM yyyy";
            dteWorkingDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dteWorkingDate.Size = new Size(255, 20);
            dteWorkingDate.StyleController = layoutControl1;
            dteWorkingDate.TabIndex = 7;
            // 
            // gridServiceResAvail
            // 
            gridServiceResAvail._AllowDelete = false;
            gridServiceResAvail._AllowFillSelected = true;
            gridServiceResAvail._AllowMerge = true;
            gridServiceResAvail._Editable = true;
            gridServiceResAvail._EditableWhite = true;
            gridServiceResAvail._HideGroupCaptionHeader = null;
            gridServiceResAvail._HightlightEditableColumns = false;
            gridServiceResAvail._IbisLayout = IbisLayouts.Select;
            gridServiceResAvail._ShowExpandButton = false;
            gridServiceResAvail._SummariesInGroupingRow = false;
            gridServiceResAvail._ViewExpanded = false;
            gridServiceResAvail.DataSource = bsServiceResAvail;
            gridServiceResAvail.HighlightIfFocused = false;
            gridServiceResAvail.Location = new Point(811, 57);
            gridServiceResAvail.MainView = gridView3;
            gridServiceResAvail.Name = "gridServiceResAvail";
            gridServiceResAvail.Size = new Size(266, 412);
            gridServiceResAvail.TabIndex = 6;
            gridServiceResAvail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView3 });
            // 
            // bsServiceResAvail
            // 
            bsServiceResAvail.DataSource = typeof(ServiceResAvail);
            // 
            // gridView3
            // 
            gridView3.Columns.AddRange(new GridColumn[] { colPk_ServiceResAvail1, colPk_ServiceResource, colAvailStartDateTime, colResAvailNum });
            gridView3.GridControl = gridServiceResAvail;
            gridView3.Name = "gridView3";
            gridView3.OptionsBehavior.Editable = false;
            gridView3.OptionsView.AutoCalcPreviewLineCount = true;
            gridView3.OptionsView.ShowGroupPanel = false;
            gridView3.OptionsView.ShowIndicator = false;
            gridView3.OptionsView.ShowPreview = true;
            gridView3.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            gridView3.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            gridView3.PreviewFieldName = "Note";
            // 
            // colPk_ServiceResAvail1
            // 
            colPk_ServiceResAvail1.Caption = "ServiceResAvail ID";
            colPk_ServiceResAvail1.FieldName = "Pk_ServiceResAvail";
            colPk_ServiceResAvail1.Name = "colPk_ServiceResAvail1";
            // 
            // colPk_ServiceResource
            // 
            colPk_ServiceResource.Caption = "Resource";
            colPk_ServiceResource.FieldName = "Pk_ServiceResource";
            colPk_ServiceResource.Name = "colPk_ServiceResource";
            colPk_ServiceResource.Visible = true;
            colPk_ServiceResource.VisibleIndex = 2;
            colPk_ServiceResource.Width = 147;
            // 
            // colAvailStartDateTime
            // 
            colAvailStartDateTime.Caption = "Time";
            colAvailStartDateTime.DisplayFormat.FormatString = "t";
            colAvailStartDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colAvailStartDateTime.FieldName = "AvailStartDateTime";
            colAvailStartDateTime.Name = "colAvailStartDateTime";
            colAvailStartDateTime.Visible = true;
            colAvailStartDateTime.VisibleIndex = 1;
            colAvailStartDateTime.Width = 67;
            // 
            // colResAvailNum
            // 
            colResAvailNum.AppearanceCell.Options.UseTextOptions = true;
            colResAvailNum.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colResAvailNum.AppearanceHeader.Options.UseTextOptions = true;
            colResAvailNum.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colResAvailNum.Caption = "Num";
            colResAvailNum.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colResAvailNum.FieldName = "ListOrder";
            colResAvailNum.Name = "colResAvailNum";
            colResAvailNum.Visible = true;
            colResAvailNum.VisibleIndex = 0;
            colResAvailNum.Width = 44;
            // 
            // gridAircraft
            // 
            gridAircraft._AllowDelete = false;
            gridAircraft._AllowFillSelected = true;
            gridAircraft._AllowMerge = true;
            gridAircraft._Editable = true;
            gridAircraft._EditableWhite = true;
            gridAircraft._HideGroupCaptionHeader = null;
            gridAircraft._HightlightEditableColumns = false;
            gridAircraft._IbisLayout = IbisLayouts.Select;
            gridAircraft._ShowExpandButton = false;
            gridAircraft._SummariesInGroupingRow = false;
            gridAircraft._ViewExpanded = false;
            gridAircraft.DataSource = bsAircraft;
            gridAircraft.HighlightIfFocused = false;
            gridAircraft.Location = new Point(352, 33);
            gridAircraft.MainView = gridView2;
            gridAircraft.Name = "gridAircraft";
            gridAircraft.Size = new Size(446, 323);
            gridAircraft.TabIndex = 5;
            gridAircraft.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView2 });
            // 
            // bsAircraft
            // 
            bsAircraft.DataSource = typeof(ZoneItem);
            // 
            // gridView2
            // 
            gridView2.Columns.AddRange(new GridColumn[] {
                colID, colZoneID, colReference, colDetail, colCustomerName, colCustomerWeight,
                colResourceName, colResourceWeight, colTotalWeight });
            gridView2.GridControl = gridAircraft;
            gridView2.GroupCount = 1;
            gridView2.Name = "gridView2";
            gridView2.OptionsBehavior.AutoExpandAllGroups = true;
            gridView2.OptionsView.AllowCellMerge = true;
            gridView2.OptionsView.ShowGroupPanel = false;
            gridView2.OptionsView.ShowIndicator = false;
            gridView2.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            gridView2.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(colZoneID, DevExpress.Data.ColumnSortOrder.Ascending),
                new GridColumnSortInfo(colReference, DevExpress.Data.ColumnSortOrder.Ascending) });
            // 
            // colID
            // 
            colID.FieldName = "ID";
            colID.Name = "colID";
            // 
            // colZoneID
            // 
            colZoneID.Caption = "Zone";
            colZoneID.FieldName = "ZoneNum";
            colZoneID.Name = "colZoneID";
            colZoneID.Visible = true;
            colZoneID.VisibleIndex = 0;
            // 
            // colReference
            // 
            colReference.AppearanceCell.Options.UseTextOptions = true;
            colReference.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colReference.AppearanceHeader.Options.UseTextOptions = true;
            colReference.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colReference.Caption = "Ref";
            colReference.FieldName = "Reference";
            colReference.Name = "colReference";
            colReference.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            colReference.OptionsColumn.FixedWidth = true;
            colReference.Visible = true;
            colReference.VisibleIndex = 0;
            colReference.Width = 50;
            // 
            // colDetail
            // 
            colDetail.AppearanceCell.Options.UseTextOptions = true;
            colDetail.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            colDetail.AppearanceHeader.Options.UseTextOptions = true;
            colDetail.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            colDetail.FieldName = "Detail";
            colDetail.Name = "colDetail";
            colDetail.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colDetail.OptionsColumn.FixedWidth = true;
            colDetail.Visible = true;
            colDetail.VisibleIndex = 1;
            colDetail.Width = 59;
            // 
            // colCustomerName
            // 
            colCustomerName.FieldName = "PersonName";
            colCustomerName.Name = "colCustomerName";
            colCustomerName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colCustomerName.Visible = true;
            colCustomerName.VisibleIndex = 2;
            colCustomerName.Width = 67;
            // 
            // colCustomerWeight
            // 
            colCustomerWeight.AppearanceCell.Options.UseTextOptions = true;
            colCustomerWeight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colCustomerWeight.AppearanceHeader.Options.UseTextOptions = true;
            colCustomerWeight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colCustomerWeight.Caption = "Weight";
            colCustomerWeight.FieldName = "PersonWeight";
            colCustomerWeight.Name = "colCustomerWeight";
            colCustomerWeight.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colCustomerWeight.OptionsColumn.FixedWidth = true;
            colCustomerWeight.Visible = true;
            colCustomerWeight.VisibleIndex = 3;
            colCustomerWeight.Width = 55;
            // 
            // colResourceName
            // 
            colResourceName.Caption = "Staff";
            colResourceName.FieldName = "ResourceName";
            colResourceName.Name = "colResourceName";
            colResourceName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colResourceName.Visible = true;
            colResourceName.VisibleIndex = 4;
            colResourceName.Width = 67;
            // 
            // colResourceWeight
            // 
            colResourceWeight.AppearanceCell.Options.UseTextOptions = true;
            colResourceWeight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colResourceWeight.AppearanceHeader.Options.UseTextOptions = true;
            colResourceWeight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colResourceWeight.Caption = "Weight";
            colResourceWeight.FieldName = "JumpMasterWeight";
            colResourceWeight.Name = "colResourceWeight";
            colResourceWeight.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colResourceWeight.OptionsColumn.FixedWidth = true;
            colResourceWeight.Visible = true;
            colResourceWeight.VisibleIndex = 5;
            colResourceWeight.Width = 71;
            // 
            // colTotalWeight
            // 
            colTotalWeight.Caption = "Total Kg";
            colTotalWeight.FieldName = "TotalWeight";
            colTotalWeight.Name = "colTotalWeight";
            colTotalWeight.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            colTotalWeight.OptionsColumn.FixedWidth = true;
            colTotalWeight.OptionsColumn.ReadOnly = true;
            colTotalWeight.Visible = true;
            colTotalWeight.VisibleIndex = 6;
            colTotalWeight.Width = 66;
            // 
            // gridUnAllocated
            // 
            gridUnAllocated._AllowDelete = false;
            gridUnAllocated._AllowFillSelected = true;
            gridUnAllocated._AllowMerge = true;
            gridUnAllocated._Editable = true;
            gridUnAllocated._EditableWhite = true;
            gridUnAllocated._HideGroupCaptionHeader = null;
            gridUnAllocated._HightlightEditableColumns = false;
            gridUnAllocated._IbisLayout = IbisLayouts.Select;
            gridUnAllocated._ShowExpandButton = false;
            gridUnAllocated._SummariesInGroupingRow = false;
            gridUnAllocated._ViewExpanded = false;
            gridUnAllocated.DataSource = bsUnAllocated;
            gridUnAllocated.HighlightIfFocused = false;
            gridUnAllocated.Location = new Point(4, 30);
            gridUnAllocated.MainView = gridView1;
            gridUnAllocated.Name = "gridUnAllocated";
            gridUnAllocated.Size = new Size(341, 471);
            gridUnAllocated.TabIndex = 4;
            gridUnAllocated.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // bsUnAllocated
            // 
            bsUnAllocated.DataSource = typeof(BookPersonObj);
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new GridColumn[] {
                colPk_TourBooking, colPk_TourBookPerson, colPk_ServiceResAvail, colRef,
                colName, colOption, colNote, colDeparture });
            gridView1.GridControl = gridUnAllocated;
            gridView1.GroupCount = 1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.AutoExpandAllGroups = true;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            gridView1.SortInfo.AddRange(new GridColumnSortInfo[] {
                new GridColumnSortInfo(colDeparture, DevExpress.Data.ColumnSortOrder.Ascending) });
            // 
            // colPk_TourBooking
            // 
            colPk_TourBooking.Caption = "Book #";
            colPk_TourBooking.FieldName = "Pk_TourBooking";
            colPk_TourBooking.Name = "colPk_TourBooking";
            colPk_TourBooking.OptionsColumn.FixedWidth = true;
            colPk_TourBooking.Visible = true;
            colPk_TourBooking.VisibleIndex = 0;
            colPk_TourBooking.Width = 64;
            // 
            // colPk_TourBookPerson
            // 
            colPk_TourBookPerson.FieldName = "Pk_TourBookPerson";
            colPk_TourBookPerson.Name = "colPk_TourBookPerson";
            // 
            // colPk_ServiceResAvail
            // 
            colPk_ServiceResAvail.FieldName = "Pk_ServiceResAvail";
            colPk_ServiceResAvail.Name = "colPk_ServiceResAvail";
            // 
            // colRef
            // 
            colRef.FieldName = "Ref";
            colRef.Name = "colRef";
            // 
            // colName
            // 
            colName.Caption = "Name";
            colName.FieldName = "PersonName";
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 1;
            colName.Width = 89;
            // 
            // colOption
            // 
            colOption.Caption = "Option";
            colOption.FieldName = "OptionCode";
            colOption.Name = "colOption";
            colOption.Visible = true;
            colOption.VisibleIndex = 2;
            colOption.Width = 89;
            // 
            // colNote
            // 
            colNote.Caption = "Note";
            colNote.FieldName = "ResNote";
            colNote.Name = "colNote";
            colNote.Visible = true;
            colNote.VisibleIndex = 3;
            colNote.Width = 90;
            // 
            // colDeparture
            // 
            colDeparture.Caption = "Departure";
            colDeparture.FieldName = "Departure";
            colDeparture.Name = "colDeparture";
            colDeparture.Visible = true;
            colDeparture.VisibleIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem1, layoutControlItem4, emptySpaceItem2, layoutControlItem5, tabbedControlGroup1,
                layoutGroupAirPlane, splitterItem1, layoutControlItem18, layoutControlItem19, emptySpaceItem1 });
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup1.Size = new Size(1087, 604);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridUnAllocated;
            layoutControlItem1.Location = new Point(0, 26);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(345, 475);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = dteWorkingDate;
            layoutControlItem4.Location = new Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new Size(345, 26);
            layoutControlItem4.Text = "Date";
            layoutControlItem4.TextSize = new Size(83, 13);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(801, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(195, 26);
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = btnRefresh;
            layoutControlItem5.Location = new Point(996, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(87, 26);
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            tabbedControlGroup1.Location = new Point(801, 26);
            tabbedControlGroup1.Name = "tabbedControlGroup1";
            tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            tabbedControlGroup1.SelectedTabPage = layoutControlGroup2;
            tabbedControlGroup1.SelectedTabPageIndex = 0;
            tabbedControlGroup1.Size = new Size(282, 475);
            tabbedControlGroup1.TabPages.AddRange(new BaseLayoutItem[] { layoutControlGroup2, layoutControlGroup3, layoutControlGroup4 });
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem3, layoutControlItem6, emptySpaceItem3 });
            layoutControlGroup2.Location = new Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            layoutControlGroup2.Size = new Size(270, 442);
            layoutControlGroup2.Text = "Departures";
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = gridServiceResAvail;
            layoutControlItem3.Location = new Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new Size(270, 416);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = btnSetPlane;
            layoutControlItem6.Location = new Point(180, 416);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(90, 26);
            layoutControlItem6.TextSize = new Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new Point(0, 416);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new Size(180, 26);
            emptySpaceItem3.TextSize = new Size(0, 0);
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] { layoutControlItem12 });
            layoutControlGroup3.Location = new Point(0, 0);
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Size = new Size(270, 442);
            layoutControlGroup3.Text = "All staff";
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = gridServiceResource;
            layoutControlItem12.Location = new Point(0, 0);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new Size(270, 442);
            layoutControlItem12.TextSize = new Size(0, 0);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.Items.AddRange(new BaseLayoutItem[] { layoutControlItem13 });
            layoutControlGroup4.Location = new Point(0, 0);
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Size = new Size(270, 442);
            layoutControlGroup4.Text = "Staff activity";
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = gridStaffActivity;
            layoutControlItem13.Location = new Point(0, 0);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new Size(270, 442);
            layoutControlItem13.TextSize = new Size(0, 0);
            layoutControlItem13.TextVisible = false;
            // 
            // layoutGroupAirPlane
            // 
            layoutGroupAirPlane.Items.AddRange(new BaseLayoutItem[] {
                layoutControlItem2, layoutControlItem15, layoutControlItem7, layoutControlItem14, layoutControlItem11,
                layoutControlItem8, layoutControlItem9, layoutControlItem10, layoutControlItem16, layoutControlItem17 });
            layoutGroupAirPlane.Location = new Point(345, 26);
            layoutGroupAirPlane.Name = "layoutGroupAirPlane";
            layoutGroupAirPlane.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutGroupAirPlane.Size = new Size(456, 475);
            layoutGroupAirPlane.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = gridAircraft;
            layoutControlItem2.Location = new Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(450, 327);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = txtNote;
            layoutControlItem15.Location = new Point(0, 327);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new Size(450, 20);
            layoutControlItem15.TextSize = new Size(0, 0);
            layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = txtFuelKg;
            layoutControlItem7.Location = new Point(0, 347);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new Size(170, 26);
            layoutControlItem7.Text = "Fuel           Kg";
            layoutControlItem7.TextSize = new Size(83, 13);
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = btnSaveAircraftConfig;
            layoutControlItem14.Location = new Point(280, 347);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new Size(86, 26);
            layoutControlItem14.TextSize = new Size(0, 0);
            layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = btnDetails;
            layoutControlItem11.Location = new Point(366, 347);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new Size(84, 26);
            layoutControlItem11.TextSize = new Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = txtCheckWeight;
            layoutControlItem8.Location = new Point(0, 373);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new Size(450, 24);
            layoutControlItem8.Text = "Max weight";
            layoutControlItem8.TextSize = new Size(83, 13);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = txtCheckFuel;
            layoutControlItem9.Location = new Point(0, 397);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new Size(450, 24);
            layoutControlItem9.Text = "Fuel check";
            layoutControlItem9.TextSize = new Size(83, 13);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = txtCheckCOG;
            layoutControlItem10.Location = new Point(0, 421);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new Size(450, 24);
            layoutControlItem10.Text = "Centre of gravity";
            layoutControlItem10.TextSize = new Size(83, 13);
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = txtFuelLbs;
            layoutControlItem16.Location = new Point(170, 347);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            layoutControlItem16.Size = new Size(110, 26);
            layoutControlItem16.Text = "Lbs";
            layoutControlItem16.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem16.TextSize = new Size(20, 13);
            layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = txtCheckPax;
            layoutControlItem17.Location = new Point(0, 445);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new Size(450, 24);
            layoutControlItem17.Text = "Pax";
            layoutControlItem17.TextSize = new Size(83, 13);
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new Point(0, 501);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new Size(1083, 8);
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = webSummary;
            layoutControlItem18.Location = new Point(0, 509);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new Size(1083, 91);
            layoutControlItem18.TextSize = new Size(0, 0);
            layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = btnExport;
            layoutControlItem19.Location = new Point(721, 0);
            layoutControlItem19.MaxSize = new Size(80, 26);
            layoutControlItem19.MinSize = new Size(80, 26);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new Size(80, 26);
            layoutControlItem19.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem19.TextSize = new Size(0, 0);
            layoutControlItem19.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(345, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(376, 26);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // ResourcePlanner2
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1087, 604);
            Controls.Add(layoutControl1);
            Name = "ResourcePlanner2";
            Text = "ResourcePlanner2";
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)txtCheckPax.Properties).EndInit();
            ((ISupportInitialize)txtFuelLbs.Properties).EndInit();
            ((ISupportInitialize)txtNote.Properties).EndInit();
            ((ISupportInitialize)gridStaffActivity).EndInit();
            ((ISupportInitialize)bsStaffActivity).EndInit();
            ((ISupportInitialize)gridView5).EndInit();
            ((ISupportInitialize)gridServiceResource).EndInit();
            ((ISupportInitialize)bsServiceResource).EndInit();
            ((ISupportInitialize)gridView4).EndInit();
            ((ISupportInitialize)txtCheckWeight.Properties).EndInit();
            ((ISupportInitialize)txtCheckFuel.Properties).EndInit();
            ((ISupportInitialize)txtCheckCOG.Properties).EndInit();
            ((ISupportInitialize)txtFuelKg.Properties).EndInit();
            ((ISupportInitialize)dteWorkingDate.Properties.CalendarTimeProperties).EndInit();
            ((ISupportInitialize)dteWorkingDate.Properties).EndInit();
            ((ISupportInitialize)gridServiceResAvail).EndInit();
            ((ISupportInitialize)bsServiceResAvail).EndInit();
            ((ISupportInitialize)gridView3).EndInit();
            ((ISupportInitialize)gridAircraft).EndInit();
            ((ISupportInitialize)bsAircraft).EndInit();
            ((ISupportInitialize)gridView2).EndInit();
            ((ISupportInitialize)gridUnAllocated).EndInit();
            ((ISupportInitialize)bsUnAllocated).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)tabbedControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlGroup2).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)emptySpaceItem3).EndInit();
            ((ISupportInitialize)layoutControlGroup3).EndInit();
            ((ISupportInitialize)layoutControlItem12).EndInit();
            ((ISupportInitialize)layoutControlGroup4).EndInit();
            ((ISupportInitialize)layoutControlItem13).EndInit();
            ((ISupportInitialize)layoutGroupAirPlane).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem15).EndInit();
            ((ISupportInitialize)layoutControlItem7).EndInit();
            ((ISupportInitialize)layoutControlItem14).EndInit();
            ((ISupportInitialize)layoutControlItem11).EndInit();
            ((ISupportInitialize)layoutControlItem8).EndInit();
            ((ISupportInitialize)layoutControlItem9).EndInit();
            ((ISupportInitialize)layoutControlItem10).EndInit();
            ((ISupportInitialize)layoutControlItem16).EndInit();
            ((ISupportInitialize)layoutControlItem17).EndInit();
            ((ISupportInitialize)splitterItem1).EndInit();
            ((ISupportInitialize)layoutControlItem18).EndInit();
            ((ISupportInitialize)layoutControlItem19).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }
    }
}
