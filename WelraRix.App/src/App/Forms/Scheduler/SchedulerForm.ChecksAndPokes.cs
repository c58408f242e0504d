/*
 * Drives the scheduler form's booking search tree, booking-edit locks, user PIN checks and
 * incoming poke messages, plus a few UI setup helpers. Selecting search results fills
 * _highlightAppointments and moves the scheduler to the first selected booking, and a double-click
 * opens that booking for editing. The edit lock and the PIN check both open a popPassword dialog,
 * and their validator handlers cancel the dialog and set a message when the input is rejected.
 * Poke data is stored in _PokeData and processed at once only if _DataLoaded is true; otherwise it
 * stays in that field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;
using WelraRix.Base.Extensions;
using WelraRix.Server.Database;
using WelraRix.Server.Database.BusinessObjects;
using static WelraRix.Server.Database.BusinessObjects.SchedulerBO;
using Product = WelraRix.Server.Database.BusinessObjects.SchedulerBO.Product;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Services;
using DevExpress.XtraEditors.Controls;
using System.Data.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraTreeList;
using WelraRix.App.Forms.Shell;
using DevExpress.Utils;
using WelraRix.Utility;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.Utils.Menu;

namespace WelraRix.App.Forms.Scheduler
{
    public partial class SchedulerForm : NxForm
    {
        private async void TreeSearch_Click(object sender, EventArgs e)
        {
            // Focus and highlight state is reset so that only the bookings in the current
            // selection are highlighted.
            _focusAppointment = null;
            _CheckinCode_Highlight = null;
            _highlightAppointments = new List<int>();
            // With several nodes selected, each node tagged with a BookingSearch adds its booking
            // key, and nodes with other tags are skipped.
            foreach (TreeListNode selectedNode in SearchTree.Selection)
            {
                if (selectedNode.Tag is BookingSearch booking)
                {
                    _highlightAppointments.Add(booking.Fk_Booking);
                }
            }
            // Only the first selected node decides the date to show and whether cancelled bookings
            // are shown.
            if (SearchTree.Selection.FirstOrDefault()?.Tag is BookingSearch bookingShow)
            {
                // Form events are off while _ShowXld and Start change, so the change of Start does
                // not run the form's event handlers; ShowBookings reloads once after they are back
                // on.
                SetFormEvents(false);
                this._ShowXld = BookingIsXld(bookingShow.BookStatusE);
                this.SchedulerControl.Start = bookingShow.StartDateTime;
                SetFormEvents(true);
                await this.ShowBookings(true);
            }
            else if (_highlightAppointments.Count > 0)
            {
                // If the first selected node is not a booking but other selected nodes are, the
                // view is only repainted to show the new highlights.
                this.SchedulerControl.Refresh();
            }
        }

        private async void SearchTree_DoubleClick(object sender, EventArgs e)
        {
            TreeListNode focusedNode = SearchTree.Selection.FirstOrDefault();
            if (focusedNode == null) return;
            // A node whose Tag is not a BookingSearch does nothing.
            BookingSearch dataToPass = focusedNode.Tag as BookingSearch;
            if (dataToPass != null)
            {
                SchedulerItem item = new SchedulerItem { Fk_Booking = dataToPass.Fk_Booking, Fk_Product = dataToPass.Fk_Product };
                await EditBooking(item, null, false);
            }
        }

        private void TxtBookingData_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            App.Forms.MdiParent.ShowWebPage(e.Link);
        }
        
        private void TxtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key presses do not search directly; they only arm _searchTimer with a 200 ms
            // interval.
            _searchTimer.Interval = 200;
            _searchTimer.Enabled = true;
        }

        /// <summary>
        /// The oldest entry goes before the new one is added, and this happens even when the new ID
        /// is already in the list, so the list holds at most 11 IDs: a list of 10 grows to 11, and
        /// a list of 11 drops to 10 and then grows back to 11.
        /// </summary>
        private void AddBookingToRecentList(string nxID_person)
        {
            if (_recentCustomerNxID.Count > 10)
            {
                _recentCustomerNxID.RemoveAt(0);
            }
            if (!_recentCustomerNxID.Contains(nxID_person))
            {
                _recentCustomerNxID.Add(nxID_person);
            }
        }

        private async void chkShowCancelled_CheckedChanged(object sender, EventArgs e)
        {
            await this.ShowBookings(true);
        }

        /// <summary>
        /// With no lock password configured, every booking is editable. Otherwise dates before
        /// today minus Res_LockBookingAfterXDays need the password; with 30 days, a product 31 days
        /// back prompts and one exactly 30 days back does not, because the comparison is strict
        /// against midnight.
        /// </summary>
        private bool CheckingBookingEditabilityIsOk(DateTime productDate)
        {
            DateTime dateThreshold;
            if (App.Session.SysSettings.Res_LockedBookingPwd.Empty())
            {
                return true;
            }
            dateThreshold = DateTime.Today.AddDays(-App.Session.SysSettings.Res_LockBookingAfterXDays);
            if (productDate < dateThreshold)
            {
                using (popPassword frm = new popPassword(false))
                {
                    frm.PasswordValidator += frm_EditHistoricBookingValidator;
                    frm.ShowAsDialogue(null, "Enter the 'Edit locked booking password'");

                    // Only an OK result, reached after the validator accepts the password, allows
                    // the edit.
                    return frm.DialogResult == DialogResult.OK;
                }
            }

            return true;
        }

        private void frm_EditHistoricBookingValidator(object sender, popPassword.PasswordValidatingArgs e)
        {
            // A mismatch cancels the dialog's close and shows the message, so the user can try
            // again or dismiss the dialog.
            if (!App.Session.SysSettings.Res_LockedBookingPwd._Same(e.Password, true))
            {
                e.ReturnMsg = "Password invalid";
                e.Cancel = true;
            }
        }
       
        /// <summary>
        /// A timeout of 0 or ignoreTimeoutSeconds always prompts, and a positive timeout prompts
        /// only when more seconds than that have passed since the last good PIN (timeout 60, last
        /// PIN 90 seconds ago: prompt). A negative timeout overrides both: it never prompts and
        /// uses the session user. The result is true when a user code is set.
        /// </summary>
        private bool CheckUserTimeout(bool ignoreTimeoutSeconds)
        {
            Int32 timeout = App.Session.SysSettings.Scheduler_PromptUserTimeout;
            double secondsSincePreviousCheck = (DateTime.Now - _previousPinPromptCheck).TotalSeconds;
            bool promptUser;
            if (ignoreTimeoutSeconds || timeout == 0)
            {
                promptUser = true;
            }
            else
            {
                promptUser = secondsSincePreviousCheck > timeout;
            }
            if (timeout < 0)
            {
                promptUser = false;
                _currentUserCode = App.Session.User.UserCode;
            }

            if (promptUser)
            {
                _currentUserCode = "";
                CheckCurrentUser();
            }
            return (_currentUserCode != "");
        }

        private void CheckCurrentUser()
        {
            // The code is cleared first, so a cancelled dialog leaves it empty and
            // CheckUserTimeout returns false.
            _currentUserCode = "";
            using (popPassword frm = new popPassword(false))
            {
                frm.PasswordValidator += frm_UserPinValidator;
                frm.ShowAsDialogue(null, "Enter PIN", true);

                if (frm.DialogResult == DialogResult.OK)
                {
                    _currentUserCode = ((SysUser)frm.Tag).UserCode;
                    // Only a successful PIN restarts the timeout clock.
                    _previousPinPromptCheck = DateTime.Now;
                }
            }
        }

        private void frm_UserPinValidator(object sender, popPassword.PasswordValidatingArgs e)
        {
            // Text that gives zero or a negative number through _Int is rejected before any
            // lookup.
            Int32 pin = e.Password._Int();
            if (pin <= 0)
            {
                e.Cancel = true;
                e.ReturnMsg = "Invalid PIN";
                return;
            }

            // The PIN is matched against UserNumber in the cached SysUser table, and the first
            // match is used.
            SysUser user = App.Cache.DB.SysUser.Where(p => p.UserNumber == pin).FirstOrDefault();
            if (user == null)
            {
                e.Cancel = true;
                e.ReturnMsg = "User not found";
                return;
            }

            if (!user.Active)
            {
                e.Cancel = true;
                e.ReturnMsg = "User not Active";
                return;
            }

            ((popPassword)sender).Tag = user;
        }

        public override async Task PokeAsync(Form sender, object data, object result)
        {
            _PokeData = data;
            if (_DataLoaded)
            {
                await ProcessPokeData(_PokeData);
            }
        }

        /// <summary>
        /// Does the same as PokeAsync, but as async void, so callers cannot await it or observe its
        /// exceptions.
        /// </summary>
        public override async void Poke(Form sender, object data, object result)
        {
            _PokeData = data;
            if (_DataLoaded)
            {
                await ProcessPokeData(_PokeData);
            }
        }

        /// <summary>
        /// Poke_Refresh moves the view to its date, and Poke_Open looks up the tour booking; both
        /// then enable _refreshTimer. Any other data type is ignored, but _PokeData is still
        /// cleared.
        /// </summary>
        private async Task ProcessPokeData(object data)
        {
            if (data is Poke_Refresh)
            {
                var dataCast = (Poke_Refresh)data;
                this.SchedulerControl.Start = dataCast.DisplayDate;
                this._refreshTimer.Enabled = true;
            }
            else if (data is Poke_Open)
            {
                var dataCast = (Poke_Open)data;
                await this.FindBooking(dataCast.Fk_TourBooking);
                this._refreshTimer.Enabled = true;
            }
            _PokeData = null;
        }

        private async void ProductsTree_DoubleClick(object sender, EventArgs e)
        {
            Product product = SelectedTreeProduct();
            // New bookings from the product tree are only created in Hire mode, and they start
            // today.
            if (product != null && _screenMode == eScreenMode.Hire)
            {
                NewBookingData data = new NewBookingData
                {
                    Product = product,
                    StartDateTime = DateTime.Today
                };
                await NewBooking(data);
            }
        }

        private void RulerTo24hrFormat()
        {  
            // update the time ruler format to use 24hr clock
            CustomTimeRulerFormatStringService service =
                new CustomTimeRulerFormatStringService(
                    (ITimeRulerFormatStringService)
                    SchedulerControl.GetService(typeof(ITimeRulerFormatStringService)));
            // The old service is removed before the wrapper is added, because a service type is
            // registered only once; the wrapper receives the old service when it is constructed.
            SchedulerControl.RemoveService(typeof(ITimeRulerFormatStringService));
            SchedulerControl.AddService(typeof(ITimeRulerFormatStringService), service);

            // Need to call LayoutChanged in order to show changes to the user. 
            SchedulerControl.ActiveView.LayoutChanged();
        }

        private void FormatResourceSelection()
        {
            // The first item, "All", has an empty value. After it comes one item per distinct
            // non-empty resource group, sorted by name, and resources without a group get no item.
            ResourceRadioGroup.Properties.Items.Clear();
            ResourceRadioGroup.Properties.Items.Add(new RadioGroupItem { Description = "All", Value = "" });
            foreach (var grp in _resourcesAll.Where(p => p.Group._HasValue()).GroupBy(p => p.Group).OrderBy(p => p.Key))
            {
                ResourceRadioGroup.Properties.Items.Add(new RadioGroupItem { Description = grp.Key, Value = grp.Key });
            }
            ResourceRadioGroup.SelectedIndex = 0;
        }

        private void CreateFunctionsMenu()
        {
            DXPopupMenu functionsMenu = new DXPopupMenu();
            // One menu item is made per eRefreshMenu entry, with the entry's key stored in Tag.
            foreach (KeyValuePair<Int32, string> item in EnumEx.ToDictionary<eRefreshMenu>())
            {
                functionsMenu.Items.Add(new DXMenuItem(item.Value, RefreshMenu_Click) { Tag = item.Key });
            }
            btnRefresh.DropDownControl = functionsMenu;
        }

        /// <summary>
        /// Every refresh menu item does the same thing: it turns on cancelled bookings and reloads,
        /// and the item's Tag is not read.
        /// </summary>
        private async void RefreshMenu_Click(object sender, EventArgs e)
        {
            _ShowXld = true;
            await this.ShowBookings(true);
        }


    }
}
