/*
 * Gift vouchers are searched and listed in a grid. Typing in the voucher, purchaser or recipient
 * box, clicking their buttons or pressing Refresh switches on a 500 ms timer. Each tick switches
 * the timer off, runs one API search and binds the result list to the grid's binding source.
 * Clicking certain cells of a result row opens another form for that voucher. A version counter
 * makes sure that only the newest search can replace the grid's contents.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.Definitions;
using WelraRix.Eftpos.Base;
using WelraRix.Eftpos.SmartConnect;
using WelraRix.InternalAPI;
using WelraRix.Server.Database.BusinessObjects;
using WelraRix.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Image = System.Drawing.Image;


namespace WelraRix.App.Forms.Pos
{
    public partial class GiftVoucher2Form : WelraRix.App.Forms.Shell.NxForm
    {
        readonly GiftVoucherAPI _GiftVoucherAPI = new GiftVoucherAPI(App_Session.HttpClientApi);
        private GridHelper_Hyperlink hyperlinkVoucher;
        private GridHelper_Hyperlink hyperlinkNote;
        private GridHelper_Hyperlink hyperlinkBalance;
        private int _searchVersion;

        public GiftVoucher2Form()
            : base()
        {
            // InitializeComponent has to run first, because every following line uses controls
            // that it creates.
            InitializeComponent();
            hyperlinkVoucher = new GridHelper_Hyperlink(this.GridViewVouchers, this.colVoucherReference);
            hyperlinkNote = new GridHelper_Hyperlink(this.GridViewVouchers, this.ColPrivateNote);
            UiHelper.AddClearButton(TxtVoucher);
            UiHelper.AddClearButton(TxtPurchaser);
            UiHelper.AddClearButton(TxtRecipient);
            GridViewVouchers.RowClick += GridViewVouchers_RowClick;
            SavePosition += Form_SavePosition;
            TxtVoucher.EditValue = null;
            TxtPurchaser.EditValue = null;
            TxtRecipient.EditValue = null;
            // Starting the timer here makes the form run one search with all filters empty about
            // half a second after it is built.
            TimerRefresh.Interval = 500;
            TimerRefresh.Enabled = true;
            // Every keystroke or editor button click, including the clear buttons added above,
            // only switches the timer on, so a search waits for the next tick instead of running
            // on each key.
            TxtVoucher.KeyUp += EnableTimer_Click;
            TxtVoucher.ButtonClick += EnableTimer_Click;
            TxtPurchaser.KeyUp += EnableTimer_Click;
            TxtPurchaser.ButtonClick += EnableTimer_Click;
            TxtRecipient.KeyUp += EnableTimer_Click;
            TxtRecipient.ButtonClick += EnableTimer_Click;
        }

        /// <summary>
        /// the grid was clicked
        /// </summary>
        private async void GridViewVouchers_RowClick(object sender, RowClickEventArgs e)
        {
            GridView view = sender as GridView;
            GridHitInfo hi = view.CalcHitInfo(e.X, e.Y);
            // Clicks that do not land on a data row, such as on the header or empty space, give a
            // negative handle and are ignored.
            if (hi.RowHandle < 0)
            {
                return;
            }
            GiftVoucherBO.Search gvObj = view.GetRow(hi.RowHandle) as GiftVoucherBO.Search;
            if (gvObj != null)
            {
                // The voucher and note columns both open the detail form, keyed by the voucher's
                // ID.
                if (hi.Column == colVoucherReference || hi.Column == ColPrivateNote)
                {

                    var f = new GiftVoucherDetailForm.Poke_GiftVoucher()
                    {
                        Fk_GiftVoucher = gvObj.Fk_GiftVoucher
                    };
                    await App.Forms.PokeFormAsync(this, eNxForms.GiftVoucherDetail, f, null, true, false);
                }
                else if (hi.Column == colBalance)
                {
                    // The balance column hands the voucher reference and its current balance to
                    // the POS form.
                    var f = new PosForm.Poke_RedeemTransItem()
                    {
                        VoucherRef = gvObj.VoucherReference,
                        GiftVoucherBalance = gvObj.Balance
                    };
                    App.Forms.PokeForm(this, eNxForms.NxPos, f, null, true, false);
                }
                else if (hi.Column == colFk_PosKeyList)
                {
                    var f = new FindSaleForm.Poke_Find()
                    {
                        SearchFor = PosBO.eTransactionSelection.CsvList
                    };
                    // Fk_PosKeyList is passed unchanged as the comma-separated list of transaction
                    // IDs that FindSale searches for.
                    f.Csv_PosTransactionID = gvObj.Fk_PosKeyList;
                    await App.Forms.PokeFormAsync(this, eNxForms.FindSale, f, null, true, false);
                }

            }
        }


        private void Form_SavePosition(object sender, EventArgs e)
        {
            App.Session.SaveFormPosition(this, true);
        }

        private async void TimerRefresh_Tick(object sender, EventArgs e)
        {
            if (!TimerRefresh.Enabled) return;
            // Each tick takes a new number. For example, tick 1 gets 1, then a keystroke re-arms
            // the timer and tick 2 gets 2. If tick 1's reply comes back after that, its 1 no
            // longer equals 2.
            int version = ++_searchVersion;
            List<GiftVoucherBO.Search> list;
            if (this.TxtVoucher.Text._HasValue())
            {
                // a voucher reference is given, so ignore the purchaser and recipient
                TxtPurchaser.EditValue = null;
                TxtRecipient.EditValue = null;
                // The timer is switched off before the await, so one burst of typing leads to a
                // single request rather than one per tick.
                this.TimerRefresh.Enabled = false;
                list = await _GiftVoucherAPI.Get_VoucherSearch(TxtVoucher.Text);
            }
            else
            {
                this.TimerRefresh.Enabled = false;
                // Purchaser and recipient text are trimmed, and the closed checkbox is applied
                // only on this branch.
                list = await _GiftVoucherAPI.Get_Search(TxtPurchaser.Text._Trim(), TxtRecipient.Text._Trim(), chkSearchClosed.Checked);
            }
            // A reply from an older search is dropped once a newer search has started.
            if (version != _searchVersion) return;
            BsGiftVoucher.DataSource = list;

        }

        private void EnableTimer_Click(object sender, EventArgs e)
        {
            TimerRefresh.Enabled = true;
        }

        private void GridVouchers_Click(object sender, EventArgs e)
        {

        }

        public class FilterItem
        {
            public int PrimaryKey { get; set; }
            public int MonthID { get; set; }
            public string Display { get; set; }
        }
    }
}
