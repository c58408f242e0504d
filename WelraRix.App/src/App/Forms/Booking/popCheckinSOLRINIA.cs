/*
 * Checks in one booked person in a modal dialog, using the internal check-in API for all reads and
 * writes. ShowAsDialogue stores the person key and opens the form. On Shown, the scales are opened
 * first if automatic weighing is on, then the record is loaded, validated and displayed. The
 * loaded record is shared through bsOnsiteCheckin and _OnsiteCheckin, the weight limits through
 * _MinWeight and _MaxWeight, and the weight result through _WeightValid, which also enables OK. OK
 * validates, asks for a PIN once, writes the edited fields, gets a check-in code, reloads, prints
 * the pass and video reports, then closes.
 */
using AutoMapper;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Reports;
using WelraRix.Base.Extensions;
using WelraRix.Base.Helpers;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.CheckinBO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using App = WelraRix.App.Session.App_Session;

namespace WelraRix.App.Forms.Booking
{
    /// <summary>
    /// All state is held in instance fields and keyed by the person passed to ShowAsDialogue, so
    /// each instance serves one booked person.
    /// </summary>
    public class popCheckinSOLRINIA : WelraRix.App.Forms.Shell.NxForm
    {
        /// <summary>
        /// Built once per form from the session's shared HTTP client. Every load, save and code
        /// request in this form goes through it.
        /// </summary>
        private WelraRix.InternalAPI.CheckinAPI _CheckinAPI = new WelraRix.InternalAPI.CheckinAPI(WelraRix.App.Session.App_Session.HttpClientApi);

        /// <summary>
        /// Fetched only when still null, so a repeat call to SetUpControls reuses the first result.
        /// </summary>
        private CheckinMeta _checkinMeta;
        /// <summary>
        /// Set only by GetCurrentUser after a PIN is accepted. SaveData passes its UserCode with
        /// each write, and it stays set until the form closes.
        /// </summary>
        private WelraRix.Server.Database.BusinessObjects.StaffBO.TillUser _User;
        private bool RFIDWorking { get; set; }

        private bool _LogToFile { get; set; }

        /// <summary>
        /// Inclusive limits in whole kilograms, filled by SetUpControls. Both stay 0 until then,
        /// and a maximum of 0 makes HighlightWeight accept any weight.
        /// </summary>
        private int _MinWeight;
        private int _MaxWeight;


        /// <summary>
        /// InitializeComponent runs first, so the designer's Shown handler is already attached when
        /// the second Shown handler is added below.
        /// </summary>
        public popCheckinSOLRINIA()
        {
            InitializeComponent();
            // Auto tab order is turned off so tabbing follows the controls' own TabIndex values.
            layoutControlMain.OptionsFocus.EnableAutoTabOrder = false;
            layoutControlMain.OptionsFocus.AllowFocusTabbedGroups = false; 
            // The designer gives both weight editors the text "199". Clearing them here means no
            // weight shows until a reading or the bound record supplies one.
            TxtWeighInput.EditValue = null;
            TxtWeight.EditValue = null;
            // Hooked in code rather than by the designer, so the bolding in
            // LstMedicalConditions_DrawItem applies from the first paint.
            LstMedicalConditions.DrawItem += LstMedicalConditions_DrawItem;
            this.Shown += PopCheckinSOLRINIA_Shown;
        }

        /// <summary>
        /// Runs alongside the designer-wired Shown handler, which subscribes first in
        /// InitializeComponent and so opens the scales first. This one loads the check-in record
        /// before anything reads _OnsiteCheckin, so the order of the steps below matters.
        /// </summary>
        private async void PopCheckinSOLRINIA_Shown(object sender, EventArgs e)
        {
            // Every later step dereferences _OnsiteCheckin, so it must be loaded before the
            // validation rules, controls or display are set up.
            _OnsiteCheckin = await _CheckinAPI.Get_OnsiteCheckin(_Fk_TourBookPerson);
            // This runs after the await, so it clears any reading the scales handler showed when
            // the form opened. Later WeightRead events fill the box again.
            TxtWeighInput.EditValue = "";
            SetValidationRules();
            // SetUpControls has to come before RefreshDisplay. It builds the age lookup that
            // RefreshDisplay's empty-age check depends on, and it sets the weight limits.
            await SetUpControls();
            await RefreshDisplay();
            // HighlightWeight runs last because it needs both the limits from SetUpControls and
            // the weight bound by RefreshDisplay.
            HighlightWeight();
            // Subscribed only after setup so that an Enter press cannot copy a weight before the
            // weight limits are known.
            TxtWeighInput.KeyPress += TxtWeighInput_KeyPress;
        }

        private void TxtWeighInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. It records the weight, and focus moves to OK only when the
            // weight is within limits.
            if (e.KeyChar == (char)13)
            {
                // CopyAndCheckWeight ends by calling HighlightWeight, so the _WeightValid test
                // below reads the result for this weight.
                CopyAndCheckWeight();
                if (_WeightValid)
                {
                    btnOK.Focus();
                }
            }
        }

        /// <summary>
        /// Bolds each condition already saved in the summary. Any exception is swallowed so one bad
        /// item cannot stop the list from drawing.
        /// </summary>
        private void LstMedicalConditions_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            try
            {
                // The summary comes from the loaded record, not from the current ticks, so bold
                // marks what was stored at the last load or save. The null check covers paints
                // that happen before the Shown handler finishes loading.
                if (_OnsiteCheckin != null && StringEx.Split(_OnsiteCheckin.MedicalSummary, '|').Any(p => p._SameTim(e.Item.ToString())))
                {
                    // A new bold font is built from the item's current font, so the size and
                    // family are kept.
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Only the person key is taken from bookPerson. Every other field is fetched from the
        /// server once the form is shown.
        /// </summary>
        public void ShowAsDialogue(WelraRix.Server.Database.BusinessObjects.CheckinBO.BookingPersonEx bookPerson, bool logToFile)
        {
            _LogToFile = logToFile;
            _Fk_TourBookPerson = bookPerson.Fk_TourBookPerson;
            RegisterEvents();
            // Modal with the MDI parent as owner, so the call returns only after the form closes.
            this.ShowDialog(App.Forms.MdiParent);
        }

        private void RegisterEvents()
        {
        }

        /// <summary>
        /// The scales helper may raise this off the UI thread, so the update is marshalled onto the
        /// control's thread before the editor is touched.
        /// </summary>
        private void ScalesHelper_WeightRead(object sender, WeightReadArgs e)
        {
            if (TxtWeighInput.InvokeRequired)
            {
                // BeginInvoke queues the update and returns at once, so the scales helper's thread
                // does not wait for the UI.
                TxtWeighInput.BeginInvoke((MethodInvoker)delegate
                {
                    UpdateWeightDisplay(e.WeightString);
                });
            }
            else
            {
                UpdateWeightDisplay(e.WeightString);
            }
        }

        /// <summary>
        /// Keeps one decimal place for display, for example "72.46" becomes 72.5. Whole kilograms
        /// are applied only when the weight is recorded.
        /// </summary>
        private void UpdateWeightDisplay(string weight)
        {
            decimal val = weight.Val();
            // Math.Round on a decimal uses midpoint-to-even by default, so 72.45 shows as 72.4 and
            // 72.55 as 72.6.
            TxtWeighInput.EditValue = Math.Round(val, 1);
        }

        /// <summary>
        /// Works out the age only when none is stored (null or 0 or less). A date of birth wins
        /// over an AgeAt value.
        /// </summary>
        private async Task RefreshDisplay()
        {
            // The tint and tooltip are reset on every refresh, so a warning from an earlier load
            // does not stay after the reload that follows a save.
            dlbAge.BackColor = Color.White;
            dlbAge.ToolTip = null;
            // A null age counts as 0 here, so both null and non-positive ages are recalculated.
            if ((_OnsiteCheckin.Age ?? 0) <= 0)
            {
                //try by age at
                if (_OnsiteCheckin.DateOfBirth != null)
                {
                    _OnsiteCheckin.Age = _OnsiteCheckin.DateOfBirth.Value.Age();
                }
                else if (_OnsiteCheckin.AgeAt.HasValue())
                {
                    _OnsiteCheckin.Age = AgeAtHelper.Age(_OnsiteCheckin.AgeAt);
                    var refDate = AgeAtHelper.ReferenceDate(_OnsiteCheckin.AgeAt);
                    // An age taken from an earlier check-in may now be out of date, so the field
                    // is tinted and given a tooltip for staff to confirm it.
                    if (refDate < DateTime.Today)
                    {
                        //they were age ck'd in last time and the age needs updating
                        dlbAge.BackColor = Color.MistyRose;
                        dlbAge.ToolTip = string.Format(
@"Person's age was recorded before today. 

Please check it is correct
Check-in completed on {0:d MMM yyyy}", refDate);
                    }
                }
            }
            // Binding pushes the record into every bound editor: names, age, notes, weight and
            // check-in code. It comes after the age calculation so the age editor gets the
            // computed value.
            bsOnsiteCheckin.DataSource = _OnsiteCheckin;
            // After binding, empty text means the age is not one of the lookup entries built in
            // SetUpControls. The value is cleared so NotEmpty validation blocks saving.
            if (StringEx.Empty(dlbAge.Text))
            {
                MessageBox.Show(string.Format(
@"The customer's age could not be matched for this product. They might be too young.

Their age recorded at check-in is: {0}", _OnsiteCheckin.Age), "Incorrect age");
                dlbAge.EditValue = null;
            }
            // Items are only ever ticked here, never unticked. After a save the reload ticks
            // exactly the stored conditions, because the list was built from the same ticks.
            if (!string.IsNullOrWhiteSpace(_OnsiteCheckin.MedicalSummary))
            {
                List<string> splits;
                // A summary can be '|'-separated, as SaveData writes it, or newline-separated.
                // Both forms are accepted.
                if (_OnsiteCheckin.MedicalSummary.Contains("|"))
                {
                    splits = StringEx.Split(_OnsiteCheckin.MedicalSummary, '|');
                }
                else
                {
                    splits = StringEx.Split(_OnsiteCheckin.MedicalSummary, '\n');
                }

                foreach (string med in splits)
                {
                    // A result of -1 means no listed condition matched, and that entry is skipped.
                    var found = LstMedicalConditions.FindString(med);
                    if (found >= 0)
                    {
                        LstMedicalConditions.SetItemChecked(found, true);
                        LstMedicalConditions.SelectedIndex = found;
                    }
                }
                // Selects the first checked item so the list scrolls to it.
                foreach (var item in LstMedicalConditions.CheckedIndices)
                {
                    LstMedicalConditions.SelectedIndex = (int)item;
                    break;
                }
            }
        }

        private void SetValidationRules()
        {
            // Manual mode overrides the designer's Auto setting, so the rules are checked only
            // when Validate() is called on save.
            ValidationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Manual;
            var questions = _OnsiteCheckin.CheckinQuestionsStandard.SplitCsv();
            ValidatorHelper.NotEmpty(ValidationProvider, txtFirstName);
            // The last name needs at least two characters, so a lone initial blocks the save.
            ValidatorHelper.MinLength(ValidationProvider, txtLastName, 2);
            ValidatorHelper.NotEmpty(ValidationProvider, dlbAge);
        }
        

        /// <summary>
        /// Returns false after showing feedback. At least one medical condition must be ticked for
        /// a save to go ahead.
        /// </summary>
        private bool ValidateFormData()
        {
            // Runs every rule registered in SetValidationRules and marks the failing editors. The
            // medical check below is reached only when all of them pass.
            if (!ValidationProvider.Validate())
            {
                return false;
            }
            
            if (LstMedicalConditions.CheckedItemsCount == 0)
            {
                MessageBox.Show("A medical condition must be selected");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a list of the number values contained within a formatted string.
        /// The string format is "Start_value-End_value"
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        private List<KeyValuePair<int, string>> ListFromIntRange(string range)
        {
            // "8-70" gives keys 8 to 70 with matching text. Input with no '-' yields a single
            // entry with key 0, and a start above the end yields an empty list.
            var result = new List<KeyValuePair<int, string>>();
            // "8-70" splits into "8" and "70". For "8-70-90", only the first two parts are used.
            string[] splits = range.Split('-');
            if (splits.Count() < 2)
            {
                // With this entry, SetUpControls reads a first and last key of 0, and the title
                // shows "Age range: 0-0".
                result.Add(new KeyValuePair<int, string>(0, "Range format invalid"));
                return result;
            }
            var start = splits[0]._Int();
            var end = splits[1]._Int();
            // Both ends are inclusive, so "8-70" yields 63 entries.
            for (int i = start; i <= end; i++)
            {
                result.Add(new KeyValuePair<int, string>(i, i.ToString()));
            }
            return result;
        }

        private async Task SetUpControls()
        {
            if (_checkinMeta == null)
            {
                _checkinMeta = await _CheckinAPI.Get_CheckinMeta();
            }

            // A MaxWeight above 0 on the check-in takes priority over the machine weight settings.
            if(_OnsiteCheckin.MaxWeight > 0)
            {
                //weight settings are on the ck'd in code not the check-in product
                this._MinWeight = _OnsiteCheckin.MinWeight;
                this._MaxWeight = _OnsiteCheckin.MaxWeight;
            }
            else
            {
                var settings = new WeightSettingHelper();
                string error;
                if(settings.IsRangeValid(out error))
                {
                    this._MinWeight = settings.MinWeight;
                    this._MaxWeight = settings.MaxWeight;
                }
                else
                {
                    // The limits stay at 0 in this case, and a MaxWeight of 0 is treated elsewhere
                    // as "weight not required".
                    NxDialogExtra.Critical(this, error, "Invalid Setting");
                }
            }
            int start = 0, end = 0;

            var ages = new List<KeyValuePair<int, string>>();
            // When the product has a MaxAge, its inclusive range is used. For example, MinAge 12
            // and MaxAge 15 give the entries 12, 13, 14 and 15.
            if (_OnsiteCheckin.MaxAge > 0)
            {
                for (int i = _OnsiteCheckin.MinAge; i <= _OnsiteCheckin.MaxAge; i++) ages.Add(new KeyValuePair<int, string>(i, i.ToString()));
                dlbAge._SetLookup(ages);
            }
            else
            {
                // Without a product age range, the system-wide range string from the session
                // settings is used.
                ages = ListFromIntRange(App.Session.SysSettings.Checkin_AgeRange);
                dlbAge._SetLookup(ages);
            }
            // The title shows the first and last ages of whichever lookup list was built.
            start = ages.First().Key;
            // First and Last need at least one entry. A product with MinAge above MaxAge builds an
            // empty list, and First throws on it.
            end = ages.Last().Key;
            // For product "X", ages 8 to 70 and weights 40 to 120, the title ends "Age range: 8-70
            // Weight range: 40-120".
            this.Text = String.Format("Check-in      {0}      Age range: {1}-{2}     ",
                _OnsiteCheckin.ProductName, start, end);
            if(_MaxWeight == 0)
            {
                this.Text += "Weight not required";
            }
            else
            {
                this.Text += string.Format("Weight range: {0}-{1}", _MinWeight, _MaxWeight);
            }
            // The list items come from the system medical list split on '|'. They must be in place
            // before RefreshDisplay looks up and ticks the saved conditions.
            var sourceTbl = StringEx.Split(App.Session.SysSettings.Checkin_MedicalList, '|');
            LstMedicalConditions.DataSource = sourceTbl;
            // Both printer lists are built the same way, using the PrintingDisabled text for the
            // no-printer case.
            dlbPAndVPrinter._ListPrinters(false, false, null, PrintingDisabled);//allow none
            dlbPassPrinter._ListPrinters(false, false, null, PrintingDisabled);

            // The clear buttons let staff empty a printer choice. Each print method checks its
            // list's selection before printing.
            UiHelper.AddClearButton(dlbPAndVPrinter, null);
            UiHelper.AddClearButton(dlbPassPrinter, null);

            // Each machine keeps its own pass printer and video printer in its settings, and these
            // preselect the two lists.
            dlbPassPrinter.EditValue = App.Session.SettingsMachine.SOLRINIACheckin_PassPrinter;
            dlbPAndVPrinter.EditValue = App.Session.SettingsMachine.SOLRINIACheckin_VideoPrinter;
            // _PrintOnExit decides both the button caption and whether PrintPass and PrintVideo
            // produce anything.
            btnOK.Text = (_PrintOnExit) ? "Save && Print" : "Save && exit";
        }

        private bool InMedicalConditionsItemCheck { get; set; }
        
        /// <summary>
        /// Order matters here: validate, get a PIN user, write the fields to the server, assign the
        /// check-in code, then reload. The screen therefore always shows the server's state after a
        /// save.
        /// </summary>
        private async Task<bool> SaveData(bool setPersonCheckedIn)
        {

            if (!ValidateFormData())
            {
                return false;
            }
            // The PIN is asked for only once per form. The same user is reused for later saves and
            // reprints.
            if (_User == null)
            {
                // The null check below decides whether to continue, not this call's return value.
                // A cancelled PIN dialog leaves _User null.
                GetCurrentUser();
                if (_User == null)
                {
                    MessageBox.Show("No user found with PIN number");
                    return false;
                }
            }
            string medicalSummary = "";
            foreach (string item in LstMedicalConditions.CheckedItems)
            {
                medicalSummary = StringEx.Append(medicalSummary, "|", item);
            }
            // EndEdit pushes any pending edits from the bound controls into the bound object
            // before it is read.
            bsOnsiteCheckin.EndEdit();
            // RefreshDisplay bound _OnsiteCheckin itself, so this is the same object the editors
            // and CopyAndCheckWeight have written to.
            var localCopy = bsOnsiteCheckin.DataSource as OnsiteCheckin;
            // A fresh server copy is fetched and only the fields edited here are overwritten, so
            // other server-side fields on the record are sent back as the server holds them.
            var remote = await _CheckinAPI.Get_OnsiteCheckin(_OnsiteCheckin.Fk_TourBookPerson);
            remote.FirstName = localCopy.FirstName;
            remote.LastName = localCopy.LastName;
            remote.MarketingRegion = localCopy.MarketingRegion;
            remote.Gender = localCopy.Gender;
            remote.PhotoRef = localCopy.PhotoRef;
            // Only the checked conditions are kept, joined with '|', for example "A|B". This
            // replaces the loaded summary.
            remote.MedicalSummary = medicalSummary;
            remote.MedicalNote = localCopy.MedicalNote;
            // Age comes from the bound age editor. Weight holds whatever CopyAndCheckWeight last
            // recorded.
            remote.Age = localCopy.Age;
            remote.Weight = localCopy.Weight;
            // The write is attributed to the PIN user's code.
            await _CheckinAPI.Put_OnsiteCheckin(remote, _User.UserCode);
            //now update the seq num
            string refreshedCode = await _CheckinAPI.Method_SetSOLRINIACheckinCode(_OnsiteCheckin.Fk_TourBookPerson);
            // The returned code is shown straight away, and the reload below binds the stored
            // value over it.
            txtCheckInCode.EditValue = refreshedCode;
            // The record is reloaded so the printed passes use the stored values and the new
            // check-in code.
            this._OnsiteCheckin = await _CheckinAPI.Get_OnsiteCheckin(_OnsiteCheckin.Fk_TourBookPerson);
            await RefreshDisplay();
            return true;
        }

        /// <summary>
        /// Nothing is printed when no pass printer is selected. saveNow is true for the reprint
        /// button, so edits are saved first and printing is abandoned if the save fails.
        /// </summary>
        private async Task PrintPass(bool saveNow)
        {
            {
                if (dlbPassPrinter._Selected != null)
                {
                    bool ok = true;
                    if (saveNow)
                    {
                        // A reprint save goes through the same validation and PIN steps as OK.
                        ok = await SaveData(false);
                    }
                    if (!ok)
                    {
                        return;
                    }
                    if (_PrintOnExit)
                    {
                        var reportData = new SOLRINIAPassReport.ReportData();
                        // The name is taken from the editors, which hold the reloaded record after
                        // a save. Trim removes the stray space when one of the names is empty.
                        reportData.CustomerName = string.Format("{0} {1}", txtFirstName.Text, txtLastName.Text).Trim();
                        reportData.Country = _OnsiteCheckin.MarketingRegion;
                        reportData.UniqueID = _OnsiteCheckin.Fk_TourBookPerson;
                        reportData.BookingID = _OnsiteCheckin.Fk_TourBooking;
                        reportData.ProductName = _OnsiteCheckin.ProductName;
                        // The product date is the date part alone, and the product time is the
                        // full timestamp.
                        reportData.ProductDate = _OnsiteCheckin.ProductDateTime.Date;
                        reportData.ProductTime = _OnsiteCheckin.ProductDateTime;
                        reportData.Gender = _OnsiteCheckin.Gender;
                        // Built from the saved '|'-joined summary, so it lists the stored
                        // conditions.
                        reportData.MedicalConditionCode = SimplifyMedicalSummary(_OnsiteCheckin.MedicalSummary);
                        // A missing age or weight prints as 0.
                        reportData.Age = _OnsiteCheckin.Age ?? 0;
                        reportData.WeightKg = _OnsiteCheckin.Weight ?? 0;
                        // For example, a check-in code of "AB123XY" prints 123.
                        reportData.BookingSequenceNum = GetBookingSequenceNumFromCheckinCode(_OnsiteCheckin.CheckinCode);
                        reportData.OptionSummary = _OnsiteCheckin.OptionSummary;
                        // The report is disposed as soon as the print call returns.
                        using (var report = new SOLRINIAPassReport())
                        {
                            report.PrintEx(dlbPassPrinter.Text, reportData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the text between ':' and '-' of each entry. For example "Heart: H - note|Asthma: A
        /// - x" gives "H,A". An empty result becomes "None".
        /// </summary>
        private string SimplifyMedicalSummary(string medicalSummary)
        {
            var splits = StringEx.Split(medicalSummary, '|');
            string result = "";
            foreach(var split in splits)
            {
                string code = split.TextBetween(":", "-").Trim();
                // Codes are appended in summary order, joined by commas.
                result = result._Append(code, ",");
            }
            if(StringEx.Empty(result))
            {
                result = "None";
            }
            return result;
        }

        /// <summary>
        /// Follows the same steps as PrintPass but for the video printer. It adds the operator note
        /// as BookNote and carries no medical code.
        /// </summary>
        private async Task PrintVideo(bool saveNow)
        {
            {
                if (dlbPAndVPrinter._Selected != null)
                {
                    bool ok = true;
                    if (saveNow)
                    {
                        ok = await SaveData(false);
                    }
                    if (!ok)
                    {
                        return;
                    }
                    if (_PrintOnExit)
                    {
                        var reportData = new SOLRINIAVideoReport.ReportData();
                        reportData.CustomerName = string.Format("{0} {1}", txtFirstName.Text, txtLastName.Text).Trim();
                        reportData.Country = _OnsiteCheckin.MarketingRegion;
                        reportData.UniqueID = _OnsiteCheckin.Fk_TourBookPerson;
                        reportData.BookingID = _OnsiteCheckin.Fk_TourBooking;
                        reportData.ProductName = _OnsiteCheckin.ProductName;
                        reportData.ProductDate = _OnsiteCheckin.ProductDateTime.Date;
                        reportData.ProductTime = _OnsiteCheckin.ProductDateTime;
                        reportData.Gender = _OnsiteCheckin.Gender;
                        reportData.Age = _OnsiteCheckin.Age ?? 0;
                        reportData.WeightKg = _OnsiteCheckin.Weight ?? 0;
                        reportData.BookingSequenceNum = GetBookingSequenceNumFromCheckinCode(_OnsiteCheckin.CheckinCode);
                        reportData.OptionSummary = _OnsiteCheckin.OptionSummary;
                        // Only the video report carries the operator note.
                        reportData.BookNote = _OnsiteCheckin.OperatorNote;
                        using (var report = new SOLRINIAVideoReport())
                        {
                            report.PrintEx(dlbPAndVPrinter.Text, reportData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the three characters from index 2, so "AB123XY" gives "123". Codes that are null
        /// or shorter than 5 characters give "0".
        /// </summary>
        private string GetBookingSequenceNumFromCheckinCode(string checkinCode)
        {
            if (checkinCode == null || checkinCode.Length < 5) return "0";
            return checkinCode.Substring(2, 3);
        }

        /// <summary>
        /// SaveData(true) has already saved, so both print calls pass false to avoid a second save.
        /// The form stays open if the save fails.
        /// </summary>
        private async void btnOK_Click(object sender, EventArgs e)
        {
            if (await SaveData(true))
            {
                await PrintPass(false);
                await PrintVideo(false);
                // Closing raises FormClosed, which releases the scales reader.
                this.Close();
            }
        }

        private async void btnReprintPass_Click(object sender, EventArgs e)
        {
            // If validation fails or no PIN is given, nothing is printed.
            await PrintPass(true);
        }

        private void btnReprintVideo_Click(object sender, EventArgs e)
        {
            // Runs the same save-then-print sequence as the pass reprint, for the video printer.
            PrintVideo(true);
        }

        private void popCheckinSOLRINIA_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attached by the designer before the async Shown handler, so the scales are opened before
        /// the record is loaded.
        /// </summary>
        private void popCheckinSOLRINIA_Shown(object sender, EventArgs e)
        {
            CheckScales();
        }

        /// <summary>
        /// When automatic weighing is on and the port opens, manual entry is locked so the value
        /// comes only from the scales. Otherwise the field stays typeable.
        /// </summary>
        private void CheckScales()
        {
            bool success = false;
            if (App.Session.SettingsMachine.SOLRINIACheckin_AutomaticWeight)
            {
                success = ResetScales();
                if (success)
                {
                    // The current reading is shown at once instead of waiting for the next
                    // WeightRead event.
                    UpdateWeightDisplay(_ScalesHelper.CurrentWeight);
                }
                else
                {
                    var sb = new StringBuilder("The machine has been set to read weight automatically, but the system cannot communicate with the scales.").AppendLine();
                    sb.AppendLine("Check the COM port setting in the Machine Settings screen.");
                    // The helper's last error text is added so staff can see why the port failed.
                    sb.AppendFormat("Error returned :{0}", _ScalesHelper.LastError);
                    NxDialogExtra.Critical(this, sb.ToString(), "Error Reading Scales");
                }

            }
            // The input is read-only only while the scales answer; a failed Reset scales frees it.
            TxtWeighInput.ReadOnly = success;
            if (success)
            {
                // When the scales answer, focus goes to Record Weight so one press records the
                // reading. Otherwise it goes to the input box for typing.
                btnRecordWeigh.Focus();
            }
            else
            {
                TxtWeighInput.Focus();
            }
        }

        private void popCheckinSOLRINIA_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the port and the event handler when the dialog closes, including when OK
            // closes it.
            DisposeScalesReader();
        }

        /// <summary>
        /// The handler is removed before Dispose so that a reading arriving late is not sent to
        /// this form.
        /// </summary>
        private void DisposeScalesReader()
        {
            if (_ScalesHelper != null)
            {
                _ScalesHelper.WeightRead -= ScalesHelper_WeightRead;
                _ScalesHelper.Dispose();
            }
        }

        /// <summary>
        /// Null until the async Shown handler loads it. It is replaced by a fresh server copy after
        /// every save.
        /// </summary>
        private OnsiteCheckin _OnsiteCheckin;

        /// <summary>
        /// Null until CheckScales opens the scales with automatic weighing on. Each reset replaces
        /// it with a new reader.
        /// </summary>
        private ScalesReaderHelper _ScalesHelper { get; set; }

        /// <summary>
        /// The previous reader is released first so its event handler and port are let go before a
        /// new reader opens the port from the machine settings.
        /// </summary>
        private bool ResetScales()
        {
            DisposeScalesReader();
            // The COM port and the logging switch both come from the machine settings.
            _ScalesHelper = new ScalesReaderHelper(App.Session.SettingsMachine.ScalesReaderCOMPort, App.Session.SettingsMachine.ScalesTurnLoggingOn);
            _ScalesHelper.WeightRead += ScalesHelper_WeightRead;
            // The result of OpenPort is what CheckScales uses to decide on read-only input and
            // focus.
            return _ScalesHelper.OpenPort();
        }

        private void btnResetScales_Click(object sender, EventArgs e)
        {
            CheckScales();
        }

        /// <summary>
        /// Tab from Record Weight jumps straight to OK.
        /// </summary>
        private void btnRecordWeight_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                btnOK.Focus();
            }
        }

        private void btnRecordWeigh_Click(object sender, EventArgs e)
        {
            CopyAndCheckWeight();
        }

        /// <summary>
        /// Rounds to whole kilograms with the default midpoint rule, so 72.5 gives 72 and 73.5
        /// gives 74. A value of zero or below leaves the previous weight in place but still
        /// re-checks the limits.
        /// </summary>
        private void CopyAndCheckWeight()
        {
            var val = (int)Math.Round(TxtWeighInput.Text.Val(), 0);
            if (val > 0)
            {
                // The weight is written both to the editor and to the record, so SaveData sees it
                // even before the binding pushes the value back.
                TxtWeight.EditValue = val;
                _OnsiteCheckin.Weight = val;
            }
            HighlightWeight();
            // EndEdit commits the pending binding edit, so the record and the editors agree.
            bsOnsiteCheckin.EndEdit();
        }

        /// <summary>
        /// The person key taken from ShowAsDialogue. Only the first load uses it, and later calls
        /// use the loaded record's own key.
        /// </summary>
        private int _Fk_TourBookPerson;
        /// <summary>
        /// A MaxWeight of 0 accepts any weight. Otherwise the weight must lie within MinWeight to
        /// MaxWeight inclusive, and OK is enabled only while it does.
        /// </summary>
        private void HighlightWeight()
        {
            // Reads the recorded weight, not the raw input box.
            int weight = TxtWeight.Text._Int();
            // With limits 40 to 120, a weight of 35 turns OrangeRed, 130 turns Tomato, and 80
            // turns LightGreen. The first two disable OK.
            if (_MaxWeight == 0)
            {
                TxtWeight.BackColor = Color.LightGreen;
                _WeightValid = true;
            }
            else if (weight < _MinWeight)
            {
                TxtWeight.BackColor = Color.OrangeRed;
                _WeightValid = false;
            }
            else if (weight > _MaxWeight)
            {
                TxtWeight.BackColor = Color.Tomato;
                _WeightValid = false;
            }
            else
            {
                TxtWeight.BackColor = Color.LightGreen;
                _WeightValid = true;
            }
            btnOK.Enabled = _WeightValid;
            // The caption colour follows the weight colour, so the "kg" label shows the same
            // state.
            LayoutWeightSelected.AppearanceItemCaption.BackColor = TxtWeight.BackColor;
        }
        /// <summary>
        /// Written only by HighlightWeight and read by the Enter handler. It is false until the
        /// first HighlightWeight call in the Shown handler.
        /// </summary>
        private bool _WeightValid;

        /// <summary>
        /// Show the "popUserPIN" dialogue form and retrieve the till user
        /// relating to the PIN number supplied.
        /// </summary>
        /// <returns>True if a user was returned. False if the form was left without one.</returns>
        private bool GetCurrentUser()
        {
            // The using block disposes the PIN form, but only after TillUser has been read.
            using (var pinForm = new popUserPIN(false))
            {
                // Modal over this form, so DialogResult is set by the time this call returns.
                pinForm.ShowAsDialogue(this);
                if (pinForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this._User = pinForm.TillUser;
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Only the designer's component container is disposed here. The scales reader is released
        /// in FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(popCheckinSOLRINIA));
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.TxtWeighInput = new DevExpress.XtraEditors.TextEdit();
            this.TxtWeight = new DevExpress.XtraEditors.TextEdit();
            this.bsOnsiteCheckin = new System.Windows.Forms.BindingSource(this.components);
            this.btnRecordWeigh = new DevExpress.XtraEditors.SimpleButton();
            this.btnResetScales = new DevExpress.XtraEditors.SimpleButton();
            this.dlbPAndVPrinter = new WelraRix.App.UiControls.DropListEx();
            this.dlbPassPrinter = new WelraRix.App.UiControls.DropListEx();
            this.btnReprintVideo = new DevExpress.XtraEditors.SimpleButton();
            this.btnReprintPass = new DevExpress.XtraEditors.SimpleButton();
            this.txtMedicalNotes = new WelraRix.App.UiControls.MemoEx();
            this.LstMedicalConditions = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.txtCheckInCode = new WelraRix.App.UiControls.TextEx();
            this.dlbAge = new WelraRix.App.UiControls.DropListEx();
            this.txtLastName = new WelraRix.App.UiControls.TextEx();
            this.txtFirstName = new WelraRix.App.UiControls.TextEx();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControlRFID = new DevExpress.XtraEditors.XtraScrollableControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.LayoutWeightSelected = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtWeighInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOnsiteCheckin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbPAndVPrinter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbPassPrinter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMedicalNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LstMedicalConditions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckInCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbAge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutWeightSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.TxtWeighInput);
            this.layoutControlMain.Controls.Add(this.TxtWeight);
            this.layoutControlMain.Controls.Add(this.btnRecordWeigh);
            this.layoutControlMain.Controls.Add(this.btnResetScales);
            this.layoutControlMain.Controls.Add(this.dlbPAndVPrinter);
            this.layoutControlMain.Controls.Add(this.dlbPassPrinter);
            this.layoutControlMain.Controls.Add(this.btnReprintVideo);
            this.layoutControlMain.Controls.Add(this.btnReprintPass);
            this.layoutControlMain.Controls.Add(this.txtMedicalNotes);
            this.layoutControlMain.Controls.Add(this.LstMedicalConditions);
            this.layoutControlMain.Controls.Add(this.txtCheckInCode);
            this.layoutControlMain.Controls.Add(this.dlbAge);
            this.layoutControlMain.Controls.Add(this.txtLastName);
            this.layoutControlMain.Controls.Add(this.txtFirstName);
            this.layoutControlMain.Controls.Add(this.btnOK);
            this.layoutControlMain.Controls.Add(this.xtraScrollableControlRFID);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2225, 376, 594, 863);
            this.layoutControlMain.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(814, 704);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControl1";
            // 
            // TxtWeighInput
            // 
            this.TxtWeighInput.EditValue = "199";
            this.TxtWeighInput.Location = new System.Drawing.Point(591, 301);
            this.TxtWeighInput.Margin = new System.Windows.Forms.Padding(0);
            this.TxtWeighInput.Name = "TxtWeighInput";
            this.TxtWeighInput.Properties.Appearance.BackColor = System.Drawing.Color.Gainsboro;
            this.TxtWeighInput.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtWeighInput.Properties.Appearance.Options.UseBackColor = true;
            this.TxtWeighInput.Properties.Appearance.Options.UseFont = true;
            this.TxtWeighInput.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtWeighInput.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TxtWeighInput.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.TxtWeighInput.Properties.DisplayFormat.FormatString = "#.0";
            this.TxtWeighInput.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtWeighInput.Properties.EditFormat.FormatString = "#.0";
            this.TxtWeighInput.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtWeighInput.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.TxtWeighInput.Properties.MaskSettings.Set("mask", "n1");
            this.TxtWeighInput.Size = new System.Drawing.Size(113, 52);
            this.TxtWeighInput.StyleController = this.layoutControlMain;
            this.TxtWeighInput.TabIndex = 112;
            // 
            // TxtWeight
            // 
            this.TxtWeight.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOnsiteCheckin, "Weight", true));
            this.TxtWeight.EditValue = "199";
            this.TxtWeight.Location = new System.Drawing.Point(442, 109);
            this.TxtWeight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TxtWeight.Name = "TxtWeight";
            this.TxtWeight.Properties.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.TxtWeight.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 80F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtWeight.Properties.Appearance.Options.UseBackColor = true;
            this.TxtWeight.Properties.Appearance.Options.UseFont = true;
            this.TxtWeight.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtWeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TxtWeight.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.TxtWeight.Properties.ReadOnly = true;
            this.TxtWeight.Size = new System.Drawing.Size(263, 156);
            this.TxtWeight.StyleController = this.layoutControlMain;
            this.TxtWeight.TabIndex = 111;
            // 
            // bsOnsiteCheckin
            // 
            this.bsOnsiteCheckin.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.CheckinBO.OnsiteCheckin);
            // 
            // btnRecordWeigh
            // 
            this.btnRecordWeigh.Location = new System.Drawing.Point(688, 269);
            this.btnRecordWeigh.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnRecordWeigh.Name = "btnRecordWeigh";
            this.btnRecordWeigh.Size = new System.Drawing.Size(116, 28);
            this.btnRecordWeigh.StyleController = this.layoutControlMain;
            this.btnRecordWeigh.TabIndex = 107;
            this.btnRecordWeigh.Text = "Record Weight";
            this.btnRecordWeigh.Click += new System.EventHandler(this.btnRecordWeigh_Click);
            this.btnRecordWeigh.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnRecordWeight_PreviewKeyDown);
            // 
            // btnResetScales
            // 
            this.btnResetScales.Location = new System.Drawing.Point(442, 269);
            this.btnResetScales.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnResetScales.Name = "btnResetScales";
            this.btnResetScales.Size = new System.Drawing.Size(121, 28);
            this.btnResetScales.StyleController = this.layoutControlMain;
            this.btnResetScales.TabIndex = 106;
            this.btnResetScales.Text = "Reset scales";
            this.btnResetScales.Click += new System.EventHandler(this.btnResetScales_Click);
            // 
            // dlbPAndVPrinter
            // 
            this.dlbPAndVPrinter._AddButton = false;
            this.dlbPAndVPrinter._ClearButton = false;
            this.dlbPAndVPrinter._MoreButton = false;
            this.dlbPAndVPrinter._ValidateOnCloseup = false;
            this.dlbPAndVPrinter.HighlightIfFocused = true;
            this.dlbPAndVPrinter.Location = new System.Drawing.Point(536, 528);
            this.dlbPAndVPrinter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dlbPAndVPrinter.Name = "dlbPAndVPrinter";
            this.dlbPAndVPrinter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbPAndVPrinter.Size = new System.Drawing.Size(186, 22);
            this.dlbPAndVPrinter.StyleController = this.layoutControlMain;
            this.dlbPAndVPrinter.TabIndex = 105;
            // 
            // dlbPassPrinter
            // 
            this.dlbPassPrinter._AddButton = false;
            this.dlbPassPrinter._ClearButton = false;
            this.dlbPassPrinter._MoreButton = false;
            this.dlbPassPrinter._ValidateOnCloseup = false;
            this.dlbPassPrinter.HighlightIfFocused = true;
            this.dlbPassPrinter.Location = new System.Drawing.Point(536, 496);
            this.dlbPassPrinter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dlbPassPrinter.Name = "dlbPassPrinter";
            this.dlbPassPrinter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbPassPrinter.Size = new System.Drawing.Size(186, 22);
            this.dlbPassPrinter.StyleController = this.layoutControlMain;
            this.dlbPassPrinter.TabIndex = 104;
            // 
            // btnReprintVideo
            // 
            this.btnReprintVideo.Location = new System.Drawing.Point(726, 528);
            this.btnReprintVideo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnReprintVideo.Name = "btnReprintVideo";
            this.btnReprintVideo.Size = new System.Drawing.Size(78, 28);
            this.btnReprintVideo.StyleController = this.layoutControlMain;
            this.btnReprintVideo.TabIndex = 100;
            this.btnReprintVideo.Text = "Reprint";
            this.btnReprintVideo.Click += new System.EventHandler(this.btnReprintVideo_Click);
            // 
            // btnReprintPass
            // 
            this.btnReprintPass.Location = new System.Drawing.Point(726, 496);
            this.btnReprintPass.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnReprintPass.Name = "btnReprintPass";
            this.btnReprintPass.Size = new System.Drawing.Size(78, 28);
            this.btnReprintPass.StyleController = this.layoutControlMain;
            this.btnReprintPass.TabIndex = 99;
            this.btnReprintPass.Text = "Reprint";
            this.btnReprintPass.Click += new System.EventHandler(this.btnReprintPass_Click);
            // 
            // txtMedicalNotes
            // 
            this.txtMedicalNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOnsiteCheckin, "MedicalNote", true));
            this.txtMedicalNotes.HighlightIfFocused = true;
            this.txtMedicalNotes.Location = new System.Drawing.Point(10, 572);
            this.txtMedicalNotes.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtMedicalNotes.Name = "txtMedicalNotes";
            this.txtMedicalNotes.Size = new System.Drawing.Size(416, 130);
            this.txtMedicalNotes.StyleController = this.layoutControlMain;
            this.txtMedicalNotes.TabIndex = 93;
            // 
            // LstMedicalConditions
            // 
            this.LstMedicalConditions.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.LstMedicalConditions.CheckOnClick = true;
            this.LstMedicalConditions.Location = new System.Drawing.Point(10, 63);
            this.LstMedicalConditions.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.LstMedicalConditions.MultiColumn = true;
            this.LstMedicalConditions.Name = "LstMedicalConditions";
            this.LstMedicalConditions.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.LstMedicalConditions.Size = new System.Drawing.Size(416, 505);
            this.LstMedicalConditions.StyleController = this.layoutControlMain;
            this.LstMedicalConditions.TabIndex = 92;
            // 
            // txtCheckInCode
            // 
            this.txtCheckInCode._NoHighLight = false;
            this.txtCheckInCode._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtCheckInCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOnsiteCheckin, "CheckinCode", true));
            this.txtCheckInCode.Location = new System.Drawing.Point(536, 37);
            this.txtCheckInCode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtCheckInCode.Name = "txtCheckInCode";
            this.txtCheckInCode.Properties.ReadOnly = true;
            this.txtCheckInCode.Size = new System.Drawing.Size(268, 22);
            this.txtCheckInCode.StyleController = this.layoutControlMain;
            this.txtCheckInCode.TabIndex = 91;
            // 
            // dlbAge
            // 
            this.dlbAge._AddButton = false;
            this.dlbAge._ClearButton = false;
            this.dlbAge._MoreButton = false;
            this.dlbAge._ValidateOnCloseup = false;
            this.dlbAge.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOnsiteCheckin, "Age", true));
            this.dlbAge.HighlightIfFocused = true;
            this.dlbAge.Location = new System.Drawing.Point(104, 37);
            this.dlbAge.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dlbAge.Name = "dlbAge";
            this.dlbAge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dlbAge.Properties.NullText = "";
            this.dlbAge.Size = new System.Drawing.Size(322, 22);
            this.dlbAge.StyleController = this.layoutControlMain;
            this.dlbAge.TabIndex = 90;
            // 
            // txtLastName
            // 
            this.txtLastName._NoHighLight = false;
            this.txtLastName._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtLastName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOnsiteCheckin, "LastName", true));
            this.txtLastName.Location = new System.Drawing.Point(536, 11);
            this.txtLastName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(268, 22);
            this.txtLastName.StyleController = this.layoutControlMain;
            this.txtLastName.TabIndex = 85;
            // 
            // txtFirstName
            // 
            this.txtFirstName._NoHighLight = false;
            this.txtFirstName._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.txtFirstName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsOnsiteCheckin, "FirstName", true));
            this.txtFirstName.Location = new System.Drawing.Point(104, 11);
            this.txtFirstName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(322, 22);
            this.txtFirstName.StyleController = this.layoutControlMain;
            this.txtFirstName.TabIndex = 84;
            // 
            // btnOK
            // 
            this.btnOK.ImageOptions.Image = global::WelraRix.App.Properties.Resources.tick;
            this.btnOK.Location = new System.Drawing.Point(680, 662);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(124, 40);
            this.btnOK.StyleController = this.layoutControlMain;
            this.btnOK.TabIndex = 30;
            this.btnOK.Text = "Save and Print";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // xtraScrollableControlRFID
            // 
            this.xtraScrollableControlRFID.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControlRFID.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraScrollableControlRFID.Name = "xtraScrollableControlRFID";
            this.xtraScrollableControlRFID.Size = new System.Drawing.Size(0, 0);
            this.xtraScrollableControlRFID.TabIndex = 83;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlItem20,
            this.emptySpaceItem6,
            this.emptySpaceItem4});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 9, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(814, 704);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(420, 651);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(250, 44);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.btnOK;
            this.layoutControlItem20.Location = new System.Drawing.Point(670, 651);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(128, 44);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(128, 44);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(128, 44);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem34,
            this.layoutControlItem36,
            this.layoutControlItem37});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(420, 695);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.txtFirstName;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(420, 26);
            this.layoutControlItem9.Text = "First name";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(80, 16);
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.dlbAge;
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(420, 26);
            this.layoutControlItem34.Text = "Age";
            this.layoutControlItem34.TextSize = new System.Drawing.Size(80, 16);
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.LstMedicalConditions;
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(420, 509);
            this.layoutControlItem36.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem36.TextVisible = false;
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.txtMedicalNotes;
            this.layoutControlItem37.Location = new System.Drawing.Point(0, 561);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(420, 134);
            this.layoutControlItem37.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem37.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem35,
            this.layoutControlItem11,
            this.layoutControlItem49,
            this.emptySpaceItem2,
            this.layoutControlItem50,
            this.layoutControlGroup5,
            this.splitterItem1,
            this.LayoutWeightSelected,
            this.layoutControlItem5,
            this.emptySpaceItem3,
            this.emptySpaceItem1,
            this.emptySpaceItem5});
            this.layoutControlGroup3.Location = new System.Drawing.Point(420, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.layoutControlGroup3.Size = new System.Drawing.Size(378, 549);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.txtCheckInCode;
            this.layoutControlItem35.Location = new System.Drawing.Point(12, 26);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(366, 26);
            this.layoutControlItem35.Text = "Check-in code";
            this.layoutControlItem35.TextSize = new System.Drawing.Size(80, 16);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.txtLastName;
            this.layoutControlItem11.Location = new System.Drawing.Point(12, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(366, 26);
            this.layoutControlItem11.Text = "Last name";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(80, 16);
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.Control = this.btnResetScales;
            this.layoutControlItem49.Location = new System.Drawing.Point(12, 258);
            this.layoutControlItem49.MaxSize = new System.Drawing.Size(125, 32);
            this.layoutControlItem49.MinSize = new System.Drawing.Size(125, 32);
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Size = new System.Drawing.Size(125, 32);
            this.layoutControlItem49.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem49.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem49.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(137, 258);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(121, 30);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(121, 32);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.btnRecordWeigh;
            this.layoutControlItem50.Location = new System.Drawing.Point(258, 258);
            this.layoutControlItem50.MaxSize = new System.Drawing.Size(120, 32);
            this.layoutControlItem50.MinSize = new System.Drawing.Size(120, 32);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Size = new System.Drawing.Size(120, 32);
            this.layoutControlItem50.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem50.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem50.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem42,
            this.layoutControlItem43,
            this.layoutControlItem47,
            this.layoutControlItem48});
            this.layoutControlGroup5.Location = new System.Drawing.Point(12, 485);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(366, 64);
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.btnReprintPass;
            this.layoutControlItem42.Location = new System.Drawing.Point(284, 0);
            this.layoutControlItem42.MaxSize = new System.Drawing.Size(82, 32);
            this.layoutControlItem42.MinSize = new System.Drawing.Size(82, 32);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(82, 32);
            this.layoutControlItem42.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem42.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem42.TextVisible = false;
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.btnReprintVideo;
            this.layoutControlItem43.Location = new System.Drawing.Point(284, 32);
            this.layoutControlItem43.MaxSize = new System.Drawing.Size(82, 32);
            this.layoutControlItem43.MinSize = new System.Drawing.Size(82, 32);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new System.Drawing.Size(82, 32);
            this.layoutControlItem43.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem43.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem43.TextVisible = false;
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Control = this.dlbPassPrinter;
            this.layoutControlItem47.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Size = new System.Drawing.Size(284, 32);
            this.layoutControlItem47.Text = "Pass printer";
            this.layoutControlItem47.TextSize = new System.Drawing.Size(80, 16);
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Control = this.dlbPAndVPrinter;
            this.layoutControlItem48.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Size = new System.Drawing.Size(284, 32);
            this.layoutControlItem48.Text = "P&&V printer";
            this.layoutControlItem48.TextSize = new System.Drawing.Size(80, 16);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(12, 549);
            // 
            // LayoutWeightSelected
            // 
            this.LayoutWeightSelected.AppearanceItemCaption.BackColor = System.Drawing.Color.LightGreen;
            this.LayoutWeightSelected.AppearanceItemCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LayoutWeightSelected.AppearanceItemCaption.Options.UseBackColor = true;
            this.LayoutWeightSelected.AppearanceItemCaption.Options.UseFont = true;
            this.LayoutWeightSelected.Control = this.TxtWeight;
            this.LayoutWeightSelected.Location = new System.Drawing.Point(12, 98);
            this.LayoutWeightSelected.Name = "LayoutWeightSelected";
            this.LayoutWeightSelected.Size = new System.Drawing.Size(366, 160);
            this.LayoutWeightSelected.Text = "kg";
            this.LayoutWeightSelected.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.LayoutWeightSelected.TextLocation = DevExpress.Utils.Locations.Top;
            this.LayoutWeightSelected.TextSize = new System.Drawing.Size(99, 90);
            this.LayoutWeightSelected.TextToControlDistance = 0;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.BackColor = System.Drawing.Color.Gainsboro;
            this.layoutControlItem5.AppearanceItemCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem5.AppearanceItemCaption.Options.UseBackColor = true;
            this.layoutControlItem5.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem5.Control = this.TxtWeighInput;
            this.layoutControlItem5.Location = new System.Drawing.Point(161, 290);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(217, 57);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(217, 57);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(217, 57);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "kg";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(99, 49);
            this.layoutControlItem5.TextToControlDistance = 1;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(12, 347);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(121, 30);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(366, 138);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(12, 290);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(121, 30);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(149, 57);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ValidationProvider
            // 
            this.ValidationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(420, 549);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(378, 102);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(12, 52);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(366, 46);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // popCheckinSOLRINIA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 713);
            this.Controls.Add(this.layoutControlMain);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("popCheckinSOLRINIA.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "popCheckinSOLRINIA";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 9);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Check-in";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.popCheckinSOLRINIA_FormClosed);
            this.Load += new System.EventHandler(this.popCheckinSOLRINIA_Load);
            this.Shown += new System.EventHandler(this.popCheckinSOLRINIA_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtWeighInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsOnsiteCheckin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbPAndVPrinter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbPassPrinter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMedicalNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LstMedicalConditions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckInCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlbAge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutWeightSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Holds designer-created components such as the binding source and validation provider,
        /// and Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlRFID;
        /// <summary>
        /// The single link between the record and the editors. The designer types it to
        /// OnsiteCheckin, and RefreshDisplay assigns the real record.
        /// </summary>
        private System.Windows.Forms.BindingSource bsOnsiteCheckin;
        private WelraRix.App.UiControls.TextEx txtCheckInCode;
        private WelraRix.App.UiControls.DropListEx dlbAge;
        private WelraRix.App.UiControls.TextEx txtLastName;
        private WelraRix.App.UiControls.TextEx txtFirstName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraEditors.SimpleButton btnReprintVideo;
        private DevExpress.XtraEditors.SimpleButton btnReprintPass;
        private UiControls.MemoEx txtMedicalNotes;
        private DevExpress.XtraEditors.CheckedListBoxControl LstMedicalConditions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private UiControls.DropListEx dlbPAndVPrinter;
        private UiControls.DropListEx dlbPassPrinter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraEditors.SimpleButton btnRecordWeigh;
        private DevExpress.XtraEditors.SimpleButton btnResetScales;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        /// <summary>
        /// Unbound raw input with a one-decimal numeric mask. Both the scales and manual typing
        /// feed it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit TxtWeighInput;
        /// <summary>
        /// Read-only and bound to Weight. It shows the recorded whole-kilogram value that
        /// HighlightWeight colours and checks.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit TxtWeight;
        /// <summary>
        /// HighlightWeight recolours its "kg" caption to match the weight editor.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem LayoutWeightSelected;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        /// <summary>
        /// Registered by SetValidationRules and checked only in ValidateFormData.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider ValidationProvider;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;

        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;

        /// <summary>
        /// This text is passed to both printer lists as the label for having no printer.
        /// </summary>
        private const string PrintingDisabled = "Printing Disabled";
        private const string LayoutNotSet = "Not Set";

        private Color Colour_Error = Color.Maroon;
        private Color Colour_Success = Color.LightGreen;
        /// <summary>
        /// Starts true and is read by SetUpControls and both print methods. If it were false, a
        /// reprint would still save but would print nothing.
        /// </summary>
        private bool _PrintOnExit = true;
    }
}
