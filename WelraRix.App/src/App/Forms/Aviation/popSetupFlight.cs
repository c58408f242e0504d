/*
 * A modal editor for one aviation Flight: ShowAsDialogue stores the flight, wraps the two time
 * boxes in TimeEditHelper objects kept in their Tag, shows the form, and afterwards copies times
 * and fuel back. The Shown handler loads aircraft, staff, aerodromes and drop zones through the
 * AviationAPI, fills every drop list, then attaches the flight to FlightBS so the bindings set up
 * in the constructor take effect. Flight status decides which fields are editable. For fuel, only
 * the box in the selected aircraft's unit can be edited, and each edit is converted to kilograms
 * in FuelWeight and echoed into the other two boxes.
 */
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Windows.Forms;
using WelraRix.Base.Extensions;
using static WelraRix.Server.Database.Flight;
using static WelraRix.Server.Database.Aircraft;
using eFlightStatus = WelraRix.Server.Database.Flight.eFlightStatus;
using static WelraRix.Server.Database.BusinessObjects.AviationBO;
using WelraRix.App.Helpers;
using WelraRix.InternalAPI;
using WelraRix.Components.Classes;

namespace WelraRix.App.Forms.Aviation
{
    public partial class popSetupFlight : Components.PopupForm2
    {
        private InternalAPI.AviationAPI _AviationAPI = null;
        private Server.Database.BusinessObjects.AviationBO.Flight _Flight = null;
        /// <summary>
        /// Replaced by the constructor; it also decides whether staff are limited to those at work.
        /// </summary>
        private DateTime _WorkingDate = DateTime.Today;
        private int _ManifestLocationID = 0;
        /// <summary>
        /// When true, btnSave_Click refuses a fuel weight below 1 kg.
        /// </summary>
        private bool _FuelRequired = false;

        public popSetupFlight(AviationAPI api, DateTime workingDate, int manifestLocationID, bool fuelRequired = false)
        {
            InitializeComponent();
            this._AviationAPI = api; 

            this._WorkingDate = workingDate;
            this._ManifestLocationID = manifestLocationID;
            this._FuelRequired = fuelRequired;

            // Bindings point at FlightBS while it holds no flight yet; the flight is attached only
            // at the end of the Shown handler.
            this.SetBindings();
            Shown += PopAddFlight_Shown;

            FuelKgText.EditValueChanged += FuelKgText_EditValueChanged;
            FuelLbsText.EditValueChanged += FuelLbsText_EditValueChanged;
            FuelLitreText.EditValueChanged += FuelLitreText_EditValueChanged;

            AircraftList.EditValueChanged += AircraftList_EditValueChanged;
        }

        /// <summary>
        /// Expects a non-null flight. The Reset button state set here is set again from the flight
        /// status by EnableControls once the form is shown.
        /// </summary>
        public void ShowAsDialogue(Server.Database.BusinessObjects.AviationBO.Flight flight)
        {
            _Flight = flight;
            ResetButton.Enabled = _Flight.Fk_Flight > 0;

            TimeTakeoffText.Tag = new TimeEditHelper(TimeTakeoffText, _Flight.TakeOffDateTime);
            TimeLandingText.Tag = new TimeEditHelper(TimeLandingText, _Flight.LandingDateTime, _Flight.TakeOffDateTime);

            // ShowDialog blocks until the form closes, so the copy-back below runs after both OK
            // and Cancel.
            ShowDialog(App.Forms.MdiParent);

            _Flight.TakeOffDateTime = ((TimeEditHelper)TimeTakeoffText.Tag).DateTime;
            _Flight.LandingDateTime = ((TimeEditHelper)TimeLandingText.Tag).DateTime;
            // The kg box holds kilograms whatever the aircraft's unit, because CalcFuel writes the
            // converted weight into it.
            _Flight.FuelWeight = FuelKgText.EditValue.Val();
        }

        #region Event handlers
        /// <summary>
        /// Runs after the form is visible, so the lists are filled while the dialog is already
        /// open. Staff are limited to those flagged AtWork only when the working date is today.
        /// </summary>
        private async void PopAddFlight_Shown(object sender, EventArgs e)
        {
            var aircrafts = await _AviationAPI.Get_Aircraft();
            var staff = await _AviationAPI.Get_StaffWorking(_WorkingDate, _ManifestLocationID);
            if(_WorkingDate.IsToday())
                staff = staff.Where(p => p.AtWork).ToList();
            var aerodromes = (await _AviationAPI.Get_Aerodromes()).OrderBy(p => p.Name).ToList();
            var dropzones = (await _AviationAPI.Get_Dropzones()).OrderBy(p => p.Name).ToList();

            TakeoffList._SetLookup(aerodromes, "Fk_Location", "Name");
            DropZoneList._SetLookup(dropzones, "Fk_Location", "Name");
            LandingList._SetLookup(aerodromes, "Fk_Location", "Name");
            AircraftList._SetLookup(aircrafts, "Fk_Aircraft", "CallSign");

            staff = staff.OrderBy(p => p.FullName).ToList();
            var pilots = staff.Where(p => p.Certifications.InCsvList("PILOT")).ToList();

            // For a flight still in Manifest, a pilot who is assigned but not in the certified
            // list is added as a stub at the top, so the drop list can still show the current
            // pilot's name.
            if ((eFlightStatus)_Flight.StatusE == eFlightStatus.Manifest)
            {
                if (!pilots.Select(p => p.Fk_Staff).ToList().Contains(_Flight.Fk_Staff_Pilot))
                {
                    pilots.Insert(0, new Staff()
                    {
                        Fk_Staff = _Flight.Fk_Staff_Pilot,
                        FullName = _Flight.Pilot
                    });
                }
            }

            PilotList._SetLookup(pilots, "Fk_Staff", "FullName");

            var coPilots = staff.Where(p => p.Certifications.InCsvList("COPILOT")).ToList();
            // A blank entry with key 0 lets the co-pilot be left unset. When the assigned co-pilot
            // is 0 this entry already matches, so no stub is added below.
            coPilots.Insert(0, new Staff() { Fk_Staff = 0});

            if ((eFlightStatus)_Flight.StatusE == eFlightStatus.Manifest)
            {
                if (!coPilots.Select(p => p.Fk_Staff).ToList().Contains(_Flight.Fk_Staff_CoPilot))
                {
                    coPilots.Insert(0, new Staff()
                    {
                        Fk_Staff = _Flight.Fk_Staff_CoPilot,
                        FullName = _Flight.CoPilot
                    });
                }
            }

            CoPilotList._SetLookup(coPilots, "Fk_Staff", "FullName");

            SafetyOfficerList._SetLookup(staff.Where(p => p.Certifications.InCsvList("DZSO")).ToList(), "Fk_Staff", "FullName");
            GroundControlList._SetLookup(staff.Where(p => p.Certifications.InCsvList("GCA")).ToList(), "Fk_Staff", "FullName");
            LoadMasterList._SetLookup(staff.Where(p => p.Certifications.InCsvList("LM")).ToList(), "Fk_Staff", "FullName");
            HeadManifesterList._SetLookup(staff.Where(p => p.Certifications.InCsvList("MANI")).ToList(), "Fk_Staff", "FullName");
            ChiefInstructorList._SetLookup(staff.Where(p => p.Certifications.InCsvList("CI")).ToList(), "Fk_Staff", "FullName");

            // The flight is attached only after every lookup has its items, so the bound keys are
            // written into lists that already hold them.
            FlightBS.DataSource = _Flight;
            // Subscribed after the data source is attached, so loading the initial takeoff value
            // does not run the default-location logic.
            TakeoffList.EditValueChanged += TakeoffList_EditValueChanged;

            EnableControls(_Flight.StatusE);

            // Work-around to calculate the other fuel units on load when the control's value is set
            FuelLbsText.EditValue = FuelKgText.EditValue.Val() * 2.20462m;
            FuelLitreText.EditValue = FuelKgText.EditValue.Val() * 1.25m;
        }

        /// <summary>
        /// Crew, aircraft, takeoff and Reset are editable only in Manifest. Drop zone, landing,
        /// ground control and takeoff time are editable for status 0, OnCall and InProgress.
        /// Landing time is also editable once Landed, and notes can always be edited.
        /// </summary>
        private void EnableControls(int statusE)
        {
            var fs = (eFlightStatus)statusE;

            var on = fs == eFlightStatus.Manifest;
            TakeoffList.Enabled = on;
            AircraftList.Enabled = on;
            PilotList.Enabled = on;
            CoPilotList.Enabled = on;
            LoadMasterList.Enabled = on;
            SafetyOfficerList.Enabled = on;
            HeadManifesterList.Enabled = on;
            ChiefInstructorList.Enabled = on;
            ResetButton.Enabled = on;
            
            var landing = fs == 0 || fs == eFlightStatus.OnCall || fs == eFlightStatus.InProgress;
            DropZoneList.Enabled = landing;
            LandingList.Enabled = landing;
            GroundControlList.Enabled = landing;
            TimeTakeoffText.Enabled = landing;
            TimeLandingText.Enabled = landing || fs == eFlightStatus.Landed;
            NotesText.Enabled = true;
            
            EnableFuelFields();
        }

        /// <summary>
        /// Fuel can be edited only in Manifest or OnCall, and then only in the box matching the
        /// aircraft's unit. With no aircraft selected the unit is null, so every comparison fails
        /// and all three boxes stay disabled.
        /// </summary>
        private void EnableFuelFields()
        {
            var flightStatus = (eFlightStatus)_Flight.StatusE;
            if (flightStatus == eFlightStatus.Manifest || flightStatus == eFlightStatus.OnCall)
            {
                var unitOfMeasure = FuelUnitOfMeasure();
                // The null check adds nothing beyond the equality test; a null unit already
                // compares unequal.
                FuelKgText.Enabled = unitOfMeasure == eFuelUnit.Kilogram && unitOfMeasure != null;
                FuelLbsText.Enabled = unitOfMeasure == eFuelUnit.Pounds && unitOfMeasure != null;
                FuelLitreText.Enabled = unitOfMeasure == eFuelUnit.Litre && unitOfMeasure != null;
            }
            else
            {
                FuelKgText.Enabled = false;
                FuelLbsText.Enabled = false;
                FuelLitreText.Enabled = false;
            }
        }

        /// <summary>
        /// Only the kilogram box is bound to the flight; the pounds and litres boxes are filled by
        /// CalcFuel and the Shown handler.
        /// </summary>
        private void SetBindings()
        {
            TakeoffList.DataBindings.Add("EditValue", FlightBS, nameof(Server.Database.BusinessObjects.AviationBO.Flight.Fk_Location_Takeoff));
            DropZoneList.DataBindings.Add("EditValue", FlightBS, nameof(Server.Database.BusinessObjects.AviationBO.Flight.Fk_Location_Parachute));
            LandingList.DataBindings.Add("EditValue", FlightBS, nameof(Server.Database.BusinessObjects.AviationBO.Flight.Fk_Location_Landing));

            AircraftList.DataBindings.Add("EditValue", FlightBS, nameof(Server.Database.BusinessObjects.AviationBO.Flight.Fk_Aircraft));
            PilotList.DataBindings.Add("EditValue", FlightBS, nameof(Server.Database.BusinessObjects.AviationBO.Flight.Fk_Staff_Pilot));
            CoPilotList.DataBindings.Add("EditValue", FlightBS, nameof(Server.Database.BusinessObjects.AviationBO.Flight.Fk_Staff_CoPilot));
            GroundControlList.DataBindings.Add("EditValue", FlightBS, nameof(Server.Database.BusinessObjects.AviationBO.Flight.Fk_Staff_GroundControl));
            SafetyOfficerList.DataBindings.Add("EditValue", FlightBS, nameof(Server.Database.BusinessObjects.AviationBO.Flight.Fk_Staff_SafetyOffier));
            LoadMasterList.DataBindings.Add("EditValue", FlightBS, nameof(Server.Database.BusinessObjects.AviationBO.Flight.Fk_Staff_LoadMaster));
            HeadManifesterList.DataBindings.Add("EditValue", FlightBS, nameof(Server.Database.BusinessObjects.AviationBO.Flight.Fk_Staff_HeadManifester));
            ChiefInstructorList.DataBindings.Add("EditValue", FlightBS, nameof(Server.Database.BusinessObjects.AviationBO.Flight.Fk_Staff_ChiefInstructor));
            NotesText.DataBindings.Add("EditValue", FlightBS, nameof(Server.Database.BusinessObjects.AviationBO.Flight.FlightPlan));
            FuelKgText.DataBindings.Add("EditValue", FlightBS, nameof(Server.Database.BusinessObjects.AviationBO.Flight.FuelWeight));
        }

        /// <summary>
        /// Returns null when no aircraft is selected or the selected item is not an Aircraft.
        /// </summary>
        private eFuelUnit? FuelUnitOfMeasure()
        {
            var aircraft = AircraftList._Selected as Server.Database.BusinessObjects.AviationBO.Aircraft;
            return aircraft == null ? null : (eFuelUnit?)aircraft.FuelUnitOfMeasure;
        }

        /// <summary>
        /// Each fuel handler recalculates only when its own box is the aircraft's unit. That stops
        /// the writes CalcFuel makes into the other two boxes from triggering another calculation.
        /// </summary>
        private void FuelKgText_EditValueChanged(object sender, EventArgs e)
        {
            var fuel = FuelUnitOfMeasure();
            if (!fuel.HasValue) return;
            if (fuel == eFuelUnit.Kilogram)
                CalcFuel();
        }
        private void FuelLbsText_EditValueChanged(object sender, EventArgs e)
        {
            var fuel = FuelUnitOfMeasure();
            if (!fuel.HasValue) return;
            if (fuel == eFuelUnit.Pounds)
                CalcFuel();
        }

        private void FuelLitreText_EditValueChanged(object sender, EventArgs e)
        {
            var fuel = FuelUnitOfMeasure();
            if (!fuel.HasValue) return;
            if (fuel == eFuelUnit.Litre)
                CalcFuel();
        }

        /// <summary>
        /// A different aircraft can change the fuel unit, so the editable fuel box is chosen again.
        /// </summary>
        private void AircraftList_EditValueChanged(object sender, EventArgs e)
        {
            EnableFuelFields();
        }
        #endregion

        #region Functions
        /// <summary>
        /// Converts the box in the aircraft's unit into kilograms. Pounds: 220 × 0.453592 = 99.79
        /// kg, shown as 124.74 litres. Litres: 125 × 0.8 = 100 kg, shown as 220.462 lbs. Because
        /// 0.8 and 1.25 are reciprocals, converting litres to kilograms and back gives the same
        /// litres.
        /// </summary>
        private void CalcFuel()
        {
            var fuel = FuelUnitOfMeasure();
            if (fuel == eFuelUnit.Kilogram)
            {
                // Writes the flight directly as well as through the bound kilogram box, so
                // FuelWeight is current even before the binding pushes the value.
                _Flight.FuelWeight = FuelKgText.EditValue.Val();
                FuelLbsText.EditValue = _Flight.FuelWeight * 2.20462m;
                FuelLitreText.EditValue = _Flight.FuelWeight * 1.25m;
            }
            else if (fuel == eFuelUnit.Pounds)
            {
                _Flight.FuelWeight = FuelLbsText.EditValue.Val() * 0.453592m;
                FuelKgText.EditValue = _Flight.FuelWeight;
                FuelLitreText.EditValue = _Flight.FuelWeight * 1.25m;
            }
            else if (fuel == eFuelUnit.Litre)
            {
                _Flight.FuelWeight = FuelLitreText.EditValue.Val() * 0.8m;
                FuelKgText.EditValue = _Flight.FuelWeight;
                FuelLbsText.EditValue = _Flight.FuelWeight * 2.20462m;
            }
        }
        #endregion

        /// <summary>
        /// Fills in the drop zone and landing location from the takeoff location only while they
        /// are still 0; a location already chosen is kept.
        /// </summary>
        private void TakeoffList_EditValueChanged(object sender, EventArgs e)
        {
            if (_Flight.Fk_Location_Parachute == 0)
                _Flight.Fk_Location_Parachute = _Flight.Fk_Location_Takeoff;

            if (_Flight.Fk_Location_Landing == 0)
                _Flight.Fk_Location_Landing = _Flight.Fk_Location_Takeoff;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Pushes pending bound edits into the flight before it is checked.
            FlightBS.EndEdit();
            if (_Flight.Fk_Staff_Pilot <= 0)
            {
                NxDialogExtra.Critical(this, "A pilot must be specified for all flights", "Missing pilot");
                return;
            }
            // The check uses the kilogram box because every unit ends up converted there. Focus
            // goes to whichever fuel box is enabled; when none is, only the message is shown.
            if (_FuelRequired && FuelKgText.EditValue.Val() < 1)
            {
                if (FuelLbsText.Enabled) SetFocus(FuelLbsText);
                if (FuelKgText.Enabled) SetFocus(FuelKgText);
                if (FuelLitreText.Enabled) SetFocus(FuelLitreText);
                NxDialogExtra.Critical(this, "Fuel weight has not been set.", "No fuel set");
                return;
            }
            // Setting DialogResult on a modal form closes it and returns control to
            // ShowAsDialogue.
            DialogResult = DialogResult.OK;
        }

        private void SetFocus(TextEdit txt)
        {
            // Selects all the text so the next keystroke replaces the value.
            txt.SelectionStart = 0;
            txt.SelectionLength = txt.Text.Length;
            txt.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Sends the reset request for this flight's id; the form does not reload the flight
        /// afterwards.
        /// </summary>
        private async void ResetButton_Click(object sender, EventArgs e)
        {
            await _AviationAPI.Post_FlightReset(_Flight.Fk_Flight);
        }
    }
}
