/*
 * Handles how the scheduler's bookings and time cells look and what happens when bookings are
 * changed or selected. ValidateBookingChange compares a booking with its proposed date, time,
 * duration, product, manager and resource, and asks the user to confirm. Two drawing handlers
 * colour appointments from SchedulerItem fields and from form state (_highlightAppointments,
 * _focusAppointment, _CheckinCode_Highlight). The time-cell handler layers colours from _ShowXld,
 * _highlightProductTimes, _managersTimes and _ResourceAvailability through two helpers. The
 * selection handler sets _CheckinCode_Highlight and fills the booking details panel, so the next
 * repaint picks the new highlight up.
 */
using AutoMapper;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Internal;
using DevExpress.Utils.Text.Internal;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using WelraRix.App.Forms.Shell;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using static WelraRix.Server.Database.BusinessObjects.PersonBO;
using static WelraRix.Server.Database.BusinessObjects.SchedulerBO;
using static WelraRix.Server.Database.BusinessObjects.SchedulerSetupBO;
using WelraRix.Utility;
using Ionic.Zip;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Resource = WelraRix.Server.Database.BusinessObjects.SchedulerBO.Resource;
using Manager = WelraRix.Server.Database.BusinessObjects.SchedulerBO.Manager;
using Product = WelraRix.Server.Database.BusinessObjects.SchedulerBO.Product;

namespace WelraRix.App.Forms.Scheduler
{
    public partial class SchedulerForm : NxForm
    {
        /// <summary>
        /// Returns false without prompting when nothing differs, and true only when the user
        /// answers Yes. The caller therefore cannot tell "no change" apart from "user declined".
        /// </summary>
        bool ValidateBookingChange(SchedulerItem booking, DateTime newDateTime, int fk_Manager, int fk_Resource, int newProductID, DateTime? newEndTime = null)
        {
            // Starts as null so that the check further down can detect that no difference was
            // found. In C#, concatenating onto null treats it as an empty string.
            string message = null;

            // A date change and a time change are tested separately, so moving a booking to
            // another day at another time adds both lines.
            if (!booking.Start.SameDate(newDateTime))
                message += string.Format("Date {0:ddd d MMMM yyyy}  =>  {1:ddd d MMMM yyyy}\r\n",
                    booking.Start, newDateTime);
            if (DateTimeEx.TimeDiffSignificant(newDateTime, booking.Start))
                message += string.Format("Time:    {0:t}  =>  {1:t}\r\n", booking.Start, newDateTime);

            if (newEndTime.HasValue)
            {
                    // Durations are whole minutes, truncated by the int cast. A difference of only
                    // one minute is ignored. For example, 10:00–11:00 (60) moved to 10:30–11:32
                    // (62) differs by 2, so the line is added.
                    int oldDuration = (int)(booking.End - booking.Start).TotalMinutes;
                int newDuration = (int)(newEndTime.GetValueOrDefault() - newDateTime).TotalMinutes;
                if(Math.Abs(newDuration - oldDuration) > 1)
                    message += string.Format("Duration:    {0}  =>  {1} minutes\r\n", oldDuration, newDuration);
            }

            // A product ID of zero or less means the product is not being changed.
            if (newProductID > 0 && newProductID != booking.Fk_Product)
            {
                Product oldProduct = _productsAll.Where(p => p.Fk_Product == booking.Fk_Product).FirstOrDefault();
                Product newProduct = _productsAll.Where(p => p.Fk_Product == newProductID).FirstOrDefault();
                // A line is only added when the new product exists in _productsAll. A missing old
                // product prints as an empty name.
                if (newProduct != null)
                {
                    message += string.Format("Product: {0}  =>  {1}\r\n", 
                        oldProduct?.Name, newProduct.Name);
                }
            }

            // Unlike the product check, this has no zero guard. Any differing manager ID is looked
            // up, but it is only reported if found in _managersAll.
            if (booking.Fk_SysUser != fk_Manager)
            {
                var oldManager = _managersAll.Where(p => p.Fk_SysUser == booking.Fk_SysUser).FirstOrDefault();
                var newManager = _managersAll.Where(p => p.Fk_SysUser == fk_Manager).FirstOrDefault();
                if (newManager != null)
                {
                    message += string.Format("Manager: {0}  =>  {1}\r\n",
                        oldManager?.Name, newManager.Name);
                }
            }

            // Same pattern as the manager check, using _resourcesAll.
            if (booking.Fk_Resource != fk_Resource)
            {
                var oldResource = _resourcesAll.Where(p => p.Fk_Resource == booking.Fk_Resource).FirstOrDefault();
                var newResource = _resourcesAll.Where(p => p.Fk_Resource == fk_Resource).FirstOrDefault();
                if (newResource != null)
                {
                    message += string.Format("Resource: {0}  =>  {1}\r\n",
                        oldResource?.Name, newResource.Name);
                }
            }

            if (message == null)
                return false;

            // The header is prepended only after at least one change line exists, so an unchanged
            // booking never shows a dialog.
            message = string.Format("Change booking '{0}'    B#{1}\r\n \r\n",
                booking.FullName, booking.Fk_Booking) + message;
            return this.YesNo(message + "\r\nDo you want to continue ?",
                "Change the booking ?", true) == DialogResult.Yes;
        }


        /// <summary>
        /// Runs before each appointment is drawn. Bookings with a negative AppointmentId get fixed
        /// grey with white text. Other bookings use their HTML Colour when one is set.
        /// </summary>
        private void SchedulerControl_AppointmentViewInfoCustomizing(object sender, AppointmentViewInfoCustomizingEventArgs e)
        {
            SchedulerItem item = e.ViewInfo.Appointment.GetSourceObject(SchedulerData) as SchedulerItem;
            if (item != null)
            {
                if (item.AppointmentId < 0)
                {
                    e.ViewInfo.Appearance.BackColor = Color.DarkGray;
                    e.ViewInfo.Appearance.ForeColor = Color.White;
                    e.ViewInfo.Appearance.Options.UseForeColor = true;
                }
                else if (item.Colour._HasValue())
                    e.ViewInfo.Appearance.BackColor = ColorTranslator.FromHtml(item.Colour);
                // A bell is shown whenever the booking has a note.
                e.ViewInfo.ShowBell = item.Note.HasValue();

                // The status strip uses red hatching over yellow for Attention bookings, otherwise
                // over white. The hatch becomes diagonal when BalanceInc is non-zero.
                var col = item.Attention ? Color.Yellow : Color.White;
                HatchBrush stripeBrush = new HatchBrush(HatchStyle.Percent05, Color.Red, col);
                if (item.BalanceInc != 0M)
                     stripeBrush = new HatchBrush(HatchStyle.ForwardDiagonal, Color.Red, col);
                // The custom brush is only applied when Attention is set or a balance is
                // outstanding. Otherwise the default status display is kept.
                if(item.Attention || item.BalanceInc != 0M)
                {
                    e.ViewInfo.StatusDisplayType = AppointmentStatusDisplayType.Solid;            
                    AppointmentStatusExtension.SetBrush(e.ViewInfo.Status, stripeBrush);
                }
            }
        }

        /// <summary>
        /// Draws coloured borders over the default appointment background. Setting Handled after
        /// DrawDefault keeps the default body while preventing it from being painted again over the
        /// border.
        /// </summary>
        private void SchedulerControl_CustomDrawAppointmentBackground(object sender, CustomDrawObjectEventArgs e)
        {
            AppointmentViewInfo appointmentViewInfo = e.ObjectInfo as AppointmentViewInfo;
            if (appointmentViewInfo == null)
                return;
            SchedulerItem item = appointmentViewInfo.Appointment.RowHandle as SchedulerItem;
            if (item == null)
                return;

            // This branch does not return. A highlighted booking that is also the focused one is
            // drawn again below, so the red focus border is the one left on top.
            if (_highlightAppointments != null && _highlightAppointments.Contains(item.Fk_Booking))
            {
                e.DrawDefault();
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Orange, 4))
                {
                    e.Cache.DrawRectangle(pen, e.Bounds);
                }
                e.Handled = true;
            }

            // The focused booking returns here, so the check-in highlight below cannot override
            // its red border.
            if(_focusAppointment != null && item.Fk_Booking == _focusAppointment.Fk_Booking )
            {
                e.DrawDefault();
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Red, 4))
                {
                    e.Cache.DrawRectangle(pen, e.Bounds);
                }
                e.Handled = true;
                return;
            }
            // The Empty check stops bookings with no check-in code from matching when
            // _CheckinCode_Highlight is also empty.
            if (item.CheckinCode._Same(_CheckinCode_Highlight, true) && !item.CheckinCode.Empty())
            {
                e.DrawDefault();
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.OrangeRed, 4))
                {
                    e.Cache.DrawRectangle(pen, e.Bounds);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Picks a background colour for each time cell. The colour comes from one of the XLD,
        /// product, or manager modes, in that priority order. Resource availability, drawn
        /// afterwards, overrides it for resource columns.
        /// </summary>
        private void SchedulerControl_CustomDrawTimeCell(object sender, CustomDrawObjectEventArgs e)
        {
            if (!(e.ObjectInfo is TimeCell))
                return;
            TimeCell cell = (DevExpress.XtraScheduler.Drawing.TimeCell)e.ObjectInfo;
            // Clearing Selected makes the cell draw with the colour assigned here instead of the
            // selection appearance.
            cell.Selected = false;
            // The column's source object decides which highlight applies. It is a Manager or
            // Resource for the matching cases below.
            var columnObj = cell.Resource.GetSourceObject(SchedulerData);
            if (_ShowXld)
            {
                cell.Appearance.BackColor = ColorTranslator.FromHtml("#a1a1a1");
            }
            else if(_highlightProductTimes != null && _highlightProductTimes.Count > 0)
            {
                HighlightProductCell(cell, columnObj, true);
            }
            else if (_managersTimes != null && columnObj is Manager)
            {
                Manager manager = (Manager)columnObj;
                HighlightManagerTime(cell, manager);
            }

            // Availability only applies to resource columns, and is applied after the earlier
            // colouring so it can replace it.
            if (_ResourceAvailability != null && columnObj is Resource)
            {
                Resource resource = (Resource)columnObj;
                // A status block matches only when both the cell's start and its end fall within
                // its range.
                var resourceAv = _ResourceAvailability.Where(p => p.Fk_Resource == resource.Fk_Resource
                && DateTimeEx.DateTimeInRange(p.StartDateTime, p.EndDateTime, cell.Interval.Start) && DateTimeEx.DateTimeInRange(p.StartDateTime, p.EndDateTime, cell.Interval.End) ).FirstOrDefault();
                if (resourceAv != null)
                {
                    Color cellColor = cell.Appearance.BackColor;
                    // Statuses not listed keep the colour already assigned to the cell. Break and
                    // Maintenance share the same colour.
                    switch ((eResourceManagerStatus)resourceAv.StatusE)
                    {
                        case eResourceManagerStatus.Available_online:
                            cellColor = ColorTranslator.FromHtml("#FFC1F49C");
                            break;
                        case eResourceManagerStatus.Available_internal:
                            cellColor = ColorTranslator.FromHtml("#FFCFDB98");
                            break;
                        case eResourceManagerStatus.Break:
                            cellColor = ColorTranslator.FromHtml("#FFFFC2BE");
                            break;
                        case eResourceManagerStatus.Maintenance:
                            cellColor = ColorTranslator.FromHtml("#FFFFC2BE");
                            break;
                        case eResourceManagerStatus.Reserve:
                            cellColor = ColorTranslator.FromHtml("#FFF3E4C7");
                            break;
                        case eResourceManagerStatus.Transit:
                            cellColor = ColorTranslator.FromHtml("#FFA8D5FF");
                            break;
                        case eResourceManagerStatus.Cleaning:
                            cellColor = ColorTranslator.FromHtml("#FFE0CFE9");
                            break;
                    }
                    cell.Appearance.BackColor = cellColor;
                    cell.ToolTipText = resourceAv.Note;
                    // Only the first cell of an availability block gets the separator line and
                    // note text. Setting Handled stops the default drawing from painting over
                    // them, so the product highlighting below is applied to it before it is drawn.
                    if (DateTimeEx.SameTime(resourceAv.StartDateTime, cell.Interval.Start))
                    {
                        System.Drawing.Rectangle cellBounds = e.Bounds;
                        if (_highlightProductTimes != null && _highlightProductTimes.Count > 0)
                        {
                            HighlightProductCell(cell, columnObj, false);
                        }
                        e.DrawDefault();
                        e.Cache.DrawLine(cellBounds.X, cellBounds.Y, cellBounds.X + cellBounds.Width, cellBounds.Y, System.Drawing.Color.DarkGray, 3);
                        if (resourceAv.Note != null)
                        {
                            e.Cache.DrawString(resourceAv.Note, cell.Appearance.Font, e.Cache.GetSolidBrush(Color.Black), cell.Bounds, new StringFormat());
                        }
                        e.Handled = true;
                    }
                }
                // This runs with recolorActive false, so matching product cells keep their
                // availability colour and only non-matching cells are greyed. It also runs when no
                // availability block matched.
                if (_highlightProductTimes != null && _highlightProductTimes.Count > 0)
                {
                    HighlightProductCell(cell, columnObj, false);
                }
            }
        }

        /// <summary>
        /// A cell counts as matching when a product time slot lies entirely inside the cell's
        /// interval and lists this column. Matching cells turn white only when recolorActive is
        /// true. Non-matching cells, including columns that are neither Manager nor Resource, are
        /// greyed.
        /// </summary>
        private void HighlightProductCell(TimeCell cell, object columnObj, bool recolorActive)
        {
            bool found = false;
            var containedTimes = _highlightProductTimes.Where(p => p.StartDateTime >= cell.Interval.Start && p.EndDateTime <= cell.Interval.End).ToList();
            // XLD mode overrides product matching and greys every cell.
            if (_ShowXld)
            {
                cell.Appearance.BackColor = System.Drawing.Color.Gray;
                return;
            }
            else if (columnObj is Manager)
            {
                var manager = columnObj as Manager;
                // A manager matches only when the slot lists that manager and also has at least
                // one resource.
                found = containedTimes.Any(p => p.Fk_Managers.Contains(manager.Fk_SysUser) && p.Fk_Resources.Any());
            }
            else if (columnObj is Resource)
            {
                var resource = columnObj as Resource;
                // For example, a 9:00–9:15 cell in the column for resource 5 matches a 9:00–9:15
                // slot whose Fk_Resources contains 5.
                found = containedTimes.Any(p => p.Fk_Resources.Contains(resource.Fk_Resource));
            }

            if (found)
            {
                if (recolorActive)
                    cell.Appearance.BackColor = System.Drawing.Color.White;
            }
            else
            {
                cell.Appearance.BackColor = ColorTranslator.FromHtml("#DDDDDD");
            }
        }

        /// <summary>
        /// Colours a manager cell when one availability entry covers the whole cell. The colour
        /// depends on whether the entry is internal. Cells not covered by any entry are painted
        /// light grey.
        /// </summary>
        private void HighlightManagerTime(TimeCell cell, Manager manager)
        {
            var availability = _managersTimes.Where(p => cell.Interval.Start >= p.StartDateTime && cell.Interval.End <= p.EndDateTime && p.Fk_Manager == manager.Fk_SysUser).FirstOrDefault();
            if (availability != null)
            {
                string colourhtml = availability.Internal ? "#e7d4ff" : "#d6e9ff";
                cell.Appearance.BackColor = System.Drawing.ColorTranslator.FromHtml(colourhtml);
            }
            else if (_managersTimes != null) 
                cell.Appearance.BackColor = System.Drawing.Color.LightGray;
        }



        /// <summary>
        /// Clears any pending reschedule first. Placeholder items with a non-positive AppointmentId
        /// are selected without setting a highlight or showing details.
        /// </summary>
        async Task SelectSingleAppointment()
        {
            _bookingToReschedule = null;
            var result = SchedulerControl.SelectedAppointments.FirstOrDefault().GetRow(SchedulerData) as SchedulerItem;
            if(result.AppointmentId > 0)
            {
                // The check-in code is stored before details are loaded, so the background handler
                // outlines every booking that shares it.
                _CheckinCode_Highlight = result.CheckinCode;
                await ShowBookingDetails(result);
            }
        }

        /// <summary>
        /// Async void is used because this is an event handler. The highlight is cleared on every
        /// change, including when the selection becomes empty, which leaves the panels as they
        /// were.
        /// </summary>
        private async void SchedulerControl_SelectionChanged(object sender, EventArgs e)
        {
            _CheckinCode_Highlight = null;
            if (SchedulerControl.SelectedAppointments.Count == 1)
            {
                await SelectSingleAppointment();
            }
            else if (SchedulerControl.SelectedAppointments.Count > 1)
            {
                // With several bookings selected, rescheduling is cancelled. The detail panel
                // switches to a summary list with one row per booking and a running balance.
                _bookingToReschedule = null;
                txtProduct.Text = "{0} bookings selected".FormatEx(SchedulerControl.SelectedAppointments.Count);
                decimal balance = 0M;
                // Clearing and appending between BeginUnboundLoad and EndUnboundLoad rebuilds the
                // tree as one batch. Each node carries name, booking number and balance in column
                // order.
                BookingDetailsTree.BeginUnboundLoad();
                BookingDetailsTree.Nodes.Clear();
                foreach (Appointment apt in SchedulerControl.SelectedAppointments)
                {
                    var row = apt.GetRow(SchedulerData) as SchedulerItem;
                    BookingDetailsTree.AppendNode(new object[] { row.FullName, row.Fk_Booking.ToString(), row.BalanceInc.ToString("$0.00") }, null);
                    balance += row.BalanceInc;
                }
                BookingDetailsTree.ExpandAll();
                BookingDetailsTree.EndUnboundLoad();
                // The third column is shown and relabelled as Balance for this view.
                BookingDetailsTree.Columns[2].Visible = true;
                BookingDetailsTree.Columns[2].Caption = "Balance";
                BookingDetailsTree.Columns[0].Width = 100;
                BookingDetailsTree.Columns[1].Width = 40;

                txtDateTime.Text = "Total Balance {0:$0.00}".FormatEx(balance);

                // With several bookings selected, sending to the point of sale stays available but
                // invoicing is disabled.
                btnToPosContainer.Enabled = true;
                btnInvoiceContainer.Enabled = false;

                // The tree replaces the single-booking text area in the layout.
                layoutControl_TreeDetails.Visibility = LayoutVisibility.Always;
                layoutControl_txtBookingData.Visibility = LayoutVisibility.Never;
           }
        }
    }
}
