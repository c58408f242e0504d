/*
 * Shows gift vouchers in a grid bound to BsGiftVoucher and lets staff edit, redeem and print them.
 * Loading runs only in TimerRefresh_Tick. The constructor, a filter change and the Refresh button
 * just enable the timer, and each tick disables it again. The button editors in the grid cells
 * prompt for a new value, send it through PosAPI, and write the returned value back to both the
 * bound object and the cell. Clicks on the POS number or redeem cells poke the POS form, and the
 * current row's transaction item key is copied into txtID, which both print paths read.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Reports;
using WelraRix.App.Session;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.Components.GUI;
using WelraRix.DTO.Application;
using static WelraRix.Server.Database.BusinessObjects.PosBO;
using WelraRix.InternalAPI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace WelraRix.App.Forms.Pos
{
    public partial class GiftVoucherForm : NxForm
    { 
        /// <summary>
        /// One API client built from the session's HTTP client, shared by the load and all four
        /// edit handlers.
        /// </summary>
        PosAPI _PosAPI = new PosAPI(App_Session.HttpClientApi);
        /// <summary>
        /// Row handle under the pointer in the redeem column, or -1 when the pointer is there but
        /// not over a data cell.
        /// </summary>
        int _currentRowHandle = -1;
        /// <summary>
        /// Incremented as each load starts, so a load can tell whether a newer one began while it
        /// awaited the server.
        /// </summary>
        int _loadVersion = 0;

        public GiftVoucherForm()
        {
            InitializeComponent();
            // Runs before DlbFilter_EditValueChanged is attached, so selecting the default entry
            // here does not trigger a load; the first load comes from enabling the timer at the
            // end.
            SetFilterList();

            GridVouchers._Initialise();
            GridVouchers._SetColCurrency(colValue);
            GridVouchers._SetColKeyHyperlink(colFk_PosTransaction);
            GridViewVouchers.CustomDrawCell += GridViewVouchers_CustomDrawCell;
            GridViewVouchers.MouseMove += GridViewVouchers_MouseMove;

            // Blue underlined text makes redeem cells look like links; MouseMove adds the hand
            // cursor and RowClick handles the click.
            colRedeemedBySale.AppearanceCell.ForeColor = Color.Blue;
            colRedeemedBySale.AppearanceCell.Font = new Font(colRedeemedBySale.AppearanceCell.Font, FontStyle.Underline);

            Dynamic.Helpers.DynamicGridHelper.Stylise(GridVouchers, false);

            dlbPrinters._ListPrinters();

            NoteButtonEdit.ButtonClick += NoteButtonEdit_ButtonClick;
            MessageButtonEdit.ButtonClick += MessageButtonEdit_ButtonClick;
            RecipientButtonEdit.ButtonClick += RecipientButtonEdit_ButtonClick;
            ExpiryButtonEdit.ButtonClick += ExpiryButtonEdit_ButtonClick;

            GridViewVouchers.RowClick += GridViewVouchers_RowClick;
            SavePosition += Form_SavePosition;
            dlbFilter.EditValueChanged += DlbFilter_EditValueChanged;
            BsGiftVoucher.CurrentChanged += BsGiftVoucher_CurrentChanged;
            // Schedules the first load; the tick switches the timer off again.
            TimerRefresh.Enabled = true;
        }

        /// <summary>
        /// Keeps txtID in step with the selected row so the print button prints that voucher; with
        /// no current row txtID keeps its old value.
        /// </summary>
        private void BsGiftVoucher_CurrentChanged(object sender, EventArgs e)
        {
            GiftVoucher gv = BsGiftVoucher.Current as GiftVoucher;

            if (gv != null)
            {
                txtID.EditValue = gv.Fk_PosTransItem; 
            }
        }

        private void DlbFilter_EditValueChanged(object sender, EventArgs e)
        {
            // Only re-arms the timer, so several changes before the next tick cause a single load.
            TimerRefresh.Enabled = true;
        }

        private async void NoteButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GiftVoucher gv = BsGiftVoucher.Current as GiftVoucher;

            if (gv != null)
            {
                // The prompt is prefilled with the current note; on cancel nothing is sent or
                // changed.
                var res = WelraRix.Components.GUI.InputBox.Show("Private note", "Note", gv.Note);

                if (res.OK)
                {
                    using (HourGlassII hg = new HourGlassII())
                    {
                        // Send result back to database
                        gv.Note = await _PosAPI.Put_GiftVoucher_Note(gv.Fk_PosTransItem, res.Text);
                        ((sender as ButtonEdit).EditValue) = gv.Note;
                    }
                }
            }
        }

        private async void RecipientButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GiftVoucher gv = BsGiftVoucher.Current as GiftVoucher;

            if (gv != null)
            {
                InputBoxResult res = InputBox.Show("Gift voucher recipient", "Recipient", gv.CustomerName);

                if (res.OK)
                {
                    using (HourGlassII hg = new HourGlassII())
                    {
                        // Stores the value returned by the server rather than the typed text, so
                        // the row shows what was saved.
                        gv.CustomerName = await _PosAPI.Put_GiftVoucher_Recipient(gv.Fk_PosTransItem, res.Text); ;
                        ((sender as ButtonEdit).EditValue) = gv.CustomerName;
                    }
                }
            }
        }

        private async void MessageButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GiftVoucher gv = BsGiftVoucher.Current as GiftVoucher;

            if (gv != null)
            {
                InputBoxResult res = InputBox.Show("Gift voucher message", "message", gv.VoucherMessage);

                if (res.OK)
                {
                    using (HourGlassII hg = new HourGlassII())
                    {
                        // As with the recipient, the cell shows the server's returned message.
                        gv.VoucherMessage = await _PosAPI.Put_GiftVoucher_Message(gv.Fk_PosTransItem, res.Text);
                        ((sender as ButtonEdit).EditValue) = gv.VoucherMessage;
                    }
                }
            }
        }

        private async void ExpiryButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GiftVoucher gv = BsGiftVoucher.Current as GiftVoucher;

            if (gv != null)
            {
                using (popDate frm = new popDate())
                {
                    frm.ShowAsDialogue(gv.ExpiryDate, "Select date"); 
 
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        // The chosen date is sent as an ISO date-only string, and the returned
                        // string is parsed back so the grid holds the stored expiry.
                        string newExpiryDate = frm.SelectedDate._ToIsoFormatDateOnly();
                        string  storedExpiryDate =  await _PosAPI.Put_GiftVoucher_Expiry(gv.Fk_PosTransItem, newExpiryDate);
                        gv.ExpiryDate = storedExpiryDate.FromIsoString();
                        ((sender as ButtonEdit).EditValue) = gv.ExpiryDate;
                    }
                }
            }
        } 

        private void GridViewVouchers_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            GridView view = sender as GridView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit = view.CalcHitInfo(e.X, e.Y);

            // Negative handles cover group rows and clicks outside data rows, which have no
            // voucher behind them.
            if (hit.RowHandle < 0)
                return;

                GiftVoucher gv = view.GetRow(hit.RowHandle) as GiftVoucher;
            if (gv != null)
            {
                if (hit.Column == colFk_PosTransaction)
                {
                    PosForm.Poke_OpenSale p = new PosForm.Poke_OpenSale { PK_PosTransaction = gv.Fk_PosTransaction};
                    App.Forms.PokeForm(this, eNxForms.NxPos, p, null, true);
                }
                else if(hit.Column == colRedeemedBySale)
                {
                    // Zero means not yet redeemed, so the POS form is asked to redeem it with the
                    // voucher reference and current balance; otherwise the value is the redeeming
                    // sale's key and that sale is opened.
                    if(gv.RedeemedBySale == 0)
                    {
                        PosForm.Poke_RedeemTransItem p = new PosForm.Poke_RedeemTransItem { PK_PosTransaction = gv.Fk_PosTransaction, PK_PosTransItem = gv.Fk_PosTransItem, VoucherRef = gv.Voucher, GiftVoucherBalance = gv.Balance };
                        App.Forms.PokeForm(this, eNxForms.NxPos, p, null, true);
                    }
                    else
                    {
                        PosForm.Poke_OpenSale p = new PosForm.Poke_OpenSale { PK_PosTransaction = gv.RedeemedBySale };
                        App.Forms.PokeForm(this, eNxForms.NxPos, p, null, true);
                    }
                }
            }
        } 
       

        private void Form_SavePosition(object sender, EventArgs e)
        {
            App.Session.SaveFormPosition(this);  
        }

        private void GridViewVouchers_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = (sender as GridView);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));

            if (hitInfo.Column == colRedeemedBySale)
            {
                // The hand cursor also shows over this column's header, but the stored handle is
                // -1 there.
                _currentRowHandle = hitInfo.InRowCell ? hitInfo.RowHandle : -1;
                GridVouchers.Cursor = Cursors.Hand;
            }
            else
            {
                GridVouchers.Cursor = Cursors.Default;
            }
        }

        private void GridViewVouchers_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column == colRedeemedBySale)
            {
                // Matches the default text of an unredeemed value of 0, which is shown as the link
                // word "Redeem"; a sale key is drawn greyed instead.
                if(e.DisplayText != "0")
                {
                    e.Appearance.ForeColor = Color.DarkGray;
                }
                else
                {
                    e.DisplayText = "Redeem";
                }
            }
        }

        private void btnSuperSale_Click(object sender, EventArgs e)
        {
            // Sends the txtID item key through the app request route that sets a gift voucher
            // inactive, then prints the returned details. For example, PosTransID 123 gives the
            // voucher ID "/V123".
            GiftVoucherDTO dto = (GiftVoucherDTO)App.Communication.PopulateAppDTO(new GiftVoucherDTO());
            dto.PosTransItemID = txtID.Text._Int();
            dto = (GiftVoucherDTO)App.Communication.DoAppRequest(dto, (AppRoutes.Pos_SetGiftVoucherInActive)).ResponseDTO;

            SuperSaleVoucherReport.ReportData rd = new SuperSaleVoucherReport.ReportData
            {
                VoucherForName = dto.VoucherForName,
                VoucherID = "/V{0}".FormatEx(dto.PosTransID),
                ExpiryDate = dto.ExpiryDate,
                ItemName = dto.ItemName
            };

            SuperSaleVoucherReport r = new SuperSaleVoucherReport();
            r.PrintEx(dlbPrinters._String, rd);
        }

        /// <summary>
        /// PrimaryKey is the lookup key shown in dlbFilter; MonthID is the value passed to the load
        /// call.
        /// </summary>
        public class FilterItem
        {
            public int PrimaryKey { get; set; }
            public int MonthID { get; set; }
            public string Display { get; set; }
        }

        private void SetFilterList()
        {
            // Key 0 with MonthID 0 is the "All Active" choice.
            FilterItem fi = new FilterItem { PrimaryKey = 0, MonthID = 0, Display = "--- All Active ---" };
            List<FilterItem> fl = new List<FilterItem>();
            fl.Add(fi);

            DateTime d = DateTime.Today;

            // Adds 35 entries: key 1 is the current month, key 2 the month before, down to key 35,
            // which is 34 months back.
            for (int i = 1; i < 36; i++)
            {
                fl.Add(new FilterItem { PrimaryKey = i, MonthID = d.MonthID(), Display = d.ToString("MMMM yyyy") });
                d = d.AddMonths(-1);
            }                   

            dlbFilter._SetPrimaryKeyLookup(fl, "Display");
            // Selects the "All Active" entry by default.
            dlbFilter.EditValue = 0;
        }

        private async void TimerRefresh_Tick(object sender, EventArgs e)
        {
            // Turned off first so each enable produces exactly one load attempt; with no filter
            // selected the tick does nothing.
            TimerRefresh.Enabled = false;
            FilterItem fi = dlbFilter._Selected as FilterItem;            
            if (fi != null)
            {
               // If a second tick starts load 2 while load 1 is awaiting, load 1 no longer matches
               // _loadVersion and its result is dropped.
               int version = ++_loadVersion;
               var vouchers = await _PosAPI.Get_GiftVouchers(fi.MonthID);
               // Only the most recently started load may replace the grid data.
               if (version == _loadVersion)
               {
                   BsGiftVoucher.DataSource = vouchers;
               }
            }
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads with the current filter on the next tick.
            TimerRefresh.Enabled = true;
        }

        private void BtnVoucher_Click(object sender, EventArgs e)
        {
            // Prints the voucher whose item key is in txtID, on the printer chosen in dlbPrinters.
            GiftVoucherHelper.PrintGiftVoucher(txtID.Text._Int(), dlbPrinters._String);
        }
    }
}
