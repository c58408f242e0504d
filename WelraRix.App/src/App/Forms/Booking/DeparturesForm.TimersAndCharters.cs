/*
 * Form-side event handling for the departures screen: a custom sort for the search grid,
 * charter-aware cell text in the availability grid, and creation of charter services from a
 * product's single component. Control changes, the form being shown and the charter/email actions
 * feed into a shared one-shot System.Timers.Timer that debounces refreshes of the selected tab,
 * after which focus returns to that tab's grid on the UI thread. A separate summaries timer
 * reloads booking summaries and repaints the search grid.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.App.App_API.TextMessage;
using WelraRix.App.Data.Booking;
using WelraRix.App.Forms.Shell;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.Server.Database;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Booking;
using Service = WelraRix.Server.Database.Service;

public partial class DeparturesForm : FormEx
{
    /// <summary>
    /// Only the departure column is sorted here; any other column falls through to the grid's
    /// default sort because Handled stays false.
    /// </summary>
    private void gridViewSearch_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
        GridView gridView = sender as GridView;
        if (e.Column == colSearchDeparture)
        {
            object product1 = gridView.GetListSourceRowCellValue(e.ListSourceRowIndex1, colProductSearch);
            // Each row's key is its formatted departure date-time, a dash, then its product, and
            // the two keys are compared as plain strings, so the date-time text decides the order
            // first and the product text settles rows whose date-time text is the same.
            string sortKey1 = ((DateTime)gridView.GetListSourceRowCellValue(e.ListSourceRowIndex1, colProductDateTimeSearch))._ToIsoFormat() + "-" + product1;
            object product2 = gridView.GetListSourceRowCellValue(e.ListSourceRowIndex2, colProductSearch);
            string sortKey2 = ((DateTime)gridView.GetListSourceRowCellValue(e.ListSourceRowIndex2, colProductDateTimeSearch))._ToIsoFormat() + "-" + product2;
            e.Result = Comparer.Default.Compare(sortKey1, sortKey2);
            e.Handled = true;
        }
    }

    /// <summary>
    /// Repeated calls before the timer fires restart the countdown, so a burst of edits results in
    /// a single refresh once the last call is delayMS old.
    /// </summary>
    private void TriggerDelayedRefresh(int delayMS = 500)
    {
        if (RefreshTimer == null)
        {
            RefreshTimer = new System.Timers.Timer();
            RefreshTimer.Elapsed += RefreshTimer_Elapsed;
        }
        // Disabling before setting Interval and re-enabling restarts the wait from zero instead of
        // continuing an earlier countdown.
        RefreshTimer.Enabled = false;
        // A delay of zero or less becomes 50 ms, so a call with 0 from the Shown handler still
        // refreshes after 50 ms rather than immediately.
        RefreshTimer.Interval = ((delayMS <= 0) ? 50 : delayMS);
        // AutoReset false makes each trigger fire Elapsed exactly once.
        RefreshTimer.AutoReset = false;
        RefreshTimer.Enabled = true;
    }

    /// <summary>
    /// The timer has no synchronizing object set, so this runs off the UI thread; ResetFocus
    /// therefore marshals itself back through Invoke.
    /// </summary>
    private async void RefreshTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
        RefreshTimer.Enabled = false;
        await RefreshSelectedTab();
        ResetFocus();
    }

    private void ResetFocus()
    {
        if (base.InvokeRequired)
        {
            // Re-enters ResetFocus on the UI thread, where the else branches pick the grid of
            // whichever tab is selected; other tabs get no focus change.
            Invoke((Action)delegate
            {
                ResetFocus();
            });
        }
        else if (tabbedControl.SelectedTabPage == tabAvailability)
        {
            gridAvail.Focus();
        }
        else if (tabbedControl.SelectedTabPage == tabSearch)
        {
            grdSearch.Focus();
        }
        else if (tabbedControl.SelectedTabPage == tabCheckin)
        {
            grdCheckin.Focus();
        }
    }

    private void Controls_EditValueChanged(object sender, EventArgs e)
    {
        CheckServiceAvailAndRefresh();
    }

    private void gridViewAvail_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        // For charter departures, capacity and product-date cells read "Charter" and the departure
        // time cell is blank, while the underlying values stay unchanged.
        if (gridViewAvail.GetRow(e.RowHandle) is DepartureObj departureObj && departureObj.IsCharter)
        {
            if (e.Column == colAvailPlaces || e.Column == colProdDate)
            {
                e.DisplayText = "Charter";
            }
            else if (e.Column == colDepartureDateTime)
            {
                e.DisplayText = "";
            }
        }
    }

    /// <summary>
    /// Returns the code produced by BookingController.CreateCharterService, or null when the
    /// product or service is misconfigured or the user cancels; every failure path shows an
    /// exclamation dialog before returning.
    /// </summary>
    private string CreateServiceForProduct(string prodCode, DateTime forDate)
    {
        string serviceCode = null;
        Product product = App.Cache.DB.Product.Where((Product p) => p.ProdCode == prodCode).FirstOrDefault();
        if (product != null)
        {
            // Only the first component of the product is used, and it must carry a zero time
            // offset so the charter runs at the chosen service time.
            ProductComponent productComponent = App.Cache.DB.ProductComponent.Where((ProductComponent p) => p.ProductID == product.ProductID).FirstOrDefault();
            if (productComponent != null)
            {
                if (productComponent.TimeOffset != 0)
                {
                    NxDialogExtra.Exclamation(this, "Component for product {0} ({1}) has a time offset. This is not allowed for charter products".FormatEx(product.ProdName, product.ProdCode), "Charter product not configured properly");
                    return null;
                }
                serviceCode = productComponent.ServiceCode;
            }
        }
        // Also covers a missing product, since serviceCode is then still null.
        if (!serviceCode._HasValue())
        {
            NxDialogExtra.Exclamation(this, "Could not find serviceCode for product with prodCode = '{0}'".FormatEx(prodCode), "Charter product not configured properly");
            return null;
        }
        Service service = App.Cache.DB.Service.Where((Service p) => p.ServiceCode == serviceCode).FirstOrDefault();
        if (service == null)
        {
            NxDialogExtra.Exclamation(this, "Could not find Service with code: '{0}'".FormatEx(serviceCode), "Charter product not configured properly");
        }
        else if (!service.Active)
        {
            NxDialogExtra.Exclamation(this, "Service with code: '{0}' id not active".FormatEx(serviceCode), "Charter product not configured properly");
        }
        else
        {
            using popCharterService popCharterService = new popCharterService();
            popCharterService.ShowAsDialogue(service, forDate);
            if (popCharterService.DialogResult == DialogResult.OK)
            {
                // product is non-null here because a null product leaves serviceCode empty and
                // returns earlier.
                return BookingController.CreateCharterService(service.PrimaryKey, popCharterService.ServicDateTime, popCharterService.Places, popCharterService.Note, product.ProdCode, false);
            }
            return null;
        }
        return null;
    }

    private void btnAutoPost_Click(object sender, EventArgs e)
    {
        RefreshCheckin(autoPostDebtors: true);
    }

    private void bsSearch_CurrentChanged(object sender, EventArgs e)
    {
    }

    private void DeparturesForm_Shown(object sender, EventArgs e)
    {
        TriggerDelayedRefresh(0);
    }

    private void btnEmailText_Click(object sender, EventArgs e)
    {
        List<int> list = new List<int>();
        // Only selected rows bound to a BookingSummaryObj contribute, so group rows and other row
        // types are skipped.
        foreach (int selectedRow in gridViewSearch.GetSelectedRows())
        {
            if (gridViewSearch.GetRow(selectedRow) is BookingSummaryObj bookingSummaryObj)
            {
                list.Add(bookingSummaryObj.Pk_TourBooking);
            }
        }
        // With no bookings collected, the emailer form is not opened.
        if (list.Any())
        {
            App.Forms.PokeForm(this, eNxForms.EmailerAndText, new EmailerAndTextForm.Poke_Bookings(list, TextMessageBO.eTemplateType.BookingConfirmation, WelraRix.App.App_API.Email.EmailMessageBO.eTemplateName.BookingConfirmationEmail), null, true, true);
        }
    }

    private async void TimerGetSummaries_Tick(object sender, EventArgs e)
    {
        // Stopped before the await so it cannot tick again while the summaries load.
        TimerGetSummaries.Enabled = false;
        _BookingSummaries = await _BookingAPI.Get_BookingSummaries(dateAvail.DateStart, dateAvail.DateStart);
        // Repaints the search grid so its cells are drawn again from the newly loaded summaries.
        gridViewSearch.Invalidate();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
