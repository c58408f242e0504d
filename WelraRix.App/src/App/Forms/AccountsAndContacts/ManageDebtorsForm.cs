/*
 * Fills two trees for the current business unit from an invoicing API, one to pick items to bill
 * and one to browse invoices already made. On the "Generate invoices" tab, LoadPendingTree fetches
 * debtor or creditor items up to a cut-off date and builds an account group → account → booking
 * tree. The checked booking nodes then become an InvoiceBatch for Put_Invoices. On the "Manage"
 * tab, LoadInvoiceList builds a date → batch → invoice tree. Selecting an invoice loads its PDF
 * for viewing, printing or emailing. The summary footer switches between plain sums and custom
 * totals of the checked rows, which RowClick stores in three shared fields.
 */
using DevExpress.XtraTreeList.Columns;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using WelraRix.App.UiControls;
using WelraRix.Base.Classes;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.InvoicingBO;
using System.Threading.Tasks;
using G = WelraRix.Components.GUI;
using WelraRix.Components.GUI;
using WelraRix.App.Forms.Shell;

namespace WelraRix.App.Forms.AccountsAndContacts
{
    public partial class ManageDebtorsForm : NxForm
    {
        /// <summary>
        /// One API client is created per form instance, and every load, generate and email call
        /// goes through it.
        /// </summary>
        private InvoicingAPI _InvoicingAPI = new InvoicingAPI(App_Session.HttpClientApi);
        /// <summary>
        /// Custom footer totals. RowClick fills them and GetCustomSummaryValue reads them while the
        /// footer is in Custom mode.
        /// </summary>
        private decimal _totalAmount;
        private decimal _totalComm;
        private decimal _totalPending;
        /// <summary>
        /// Items whose LineTypeE is in this list are counted as commission. All other items are
        /// counted as debtor amount at every tree level.
        /// </summary>
        private List<int> _commissionLineTypes = new List<int> { 41, 43 };

        public ManageDebtorsForm()
        {
            InitializeComponent();

            // Selects the generate tab before any handlers are attached, so the invoice list is
            // not loaded while the form is built.
            TabGroup.SelectedTabPage = TabGenerateInvoice;

            // Fills and selects the month list before ListMonth_EditValueChanged is subscribed, so
            // no invoice load runs from the constructor.
            ListMonths();

            // This is set before DateSelection_EditValueChanged is attached, so the first pending
            // load happens in the Shown handler, not here.
            DateSelection.EditValue = DateTime.Today;
            // The due date depends on the day of the month. Up to the 10th it is 20 days after
            // MonthStart of today, and later it is 20 days after MonthEnd.
            if (DateTime.Today.Day <= 10)
            {
                DateDue.EditValue = DateTime.Today.MonthStart().AddDays(20);
            }
            else
            {
                DateDue.EditValue = DateTime.Today.MonthEnd().AddDays(20);
            }

            TreeListInvoices.Appearance.FocusedRow.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFE1A1");
            TreeListInvoices.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            TreeListInvoices.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            TreeListInvoices.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;


            // These handlers are wired in code after the initial values are set. The designer
            // wires only the button, checkbox, toggle, row click and summary events.
            this.Shown += ManageDebtorsForm_Shown;
            TreeGenerateInvoices.CustomDrawNodeCell += TreeList_CustomDrawNodeCell;
            TreeListInvoices.CustomDrawNodeCell += TreeListInvoices_CustomDrawNodeCell;

            DateSelection.EditValueChanged += DateSelection_EditValueChanged;
            bsInvoice.CurrentChanged += BsInvoice_CurrentChanged;
            TabGroup.SelectedPageChanged += TabGroup_SelectedPageChanged;
            ListMonth.EditValueChanged += ListMonth_EditValueChanged;
        }

        /// <summary>
        /// Fills the month drop-down from DateTime.Today.MonthList(-24) and selects the first
        /// entry. LoadInvoiceList casts that value to int.
        /// </summary>
        private void ListMonths()
        {
            var items = DateTime.Today.MonthList(-24);
            ListMonth._SetNameValuePair(items);
            this.ListMonth.EditValue = items[0].Value;
        }

        /// <summary>
        /// The invoice list is loaded each time the "Manage" tab is shown, so it reflects batches
        /// made on the other tab.
        /// </summary>
        private async void TabGroup_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
        {
            if (TabGroup.SelectedTabPage == TabInvoices)
            {
                await LoadInvoiceList();
            }
        }

        /// <summary>
        /// Keeps the email button in step with the selected invoice row. Rows with a Fk_Invoice
        /// email one invoice. Rows with only a BatchID email the whole batch. Date rows set
        /// neither, so the button stays disabled.
        /// </summary>
        private async void BsInvoice_CurrentChanged(object sender, EventArgs e)
        {
            var curInvoice = bsInvoice.Current as InvoiceTreeNode;
            // Resets the button first, so a row that matches neither case leaves it disabled with
            // the default caption.
            BtnSendEmail.Text = "Send email";
            ContainerBtnSendEmail.Enabled = false;
            if (curInvoice != null)
            {
                if (curInvoice.Fk_Invoice > 0)
                {
                    BtnSendEmail.Text = "Send email for invoice: " + curInvoice.Fk_Invoice;
                    ContainerBtnSendEmail.Enabled = true;
                }
                else if (curInvoice.BatchID > 0)
                {
                    BtnSendEmail.Text = "Send emails for batch #" + curInvoice.BatchID;
                    ContainerBtnSendEmail.Enabled = true;
                }

                // Only invoice rows have a PDF to show. Batch and date rows leave the viewer
                // showing the last loaded document.
                if (curInvoice.Fk_Invoice > 0)
                {
                    await ShowInvoicePDF(curInvoice.Fk_Invoice);
                }
            }
        }

        /// <summary>
        /// Shows the caption in bold for rows with Fk_Invoice of 0, that is the date and batch rows
        /// built by LoadInvoiceList.
        /// </summary>
        private void TreeListInvoices_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            var node = TreeListInvoices.GetDataRecordByNode(e.Node) as InvoiceTreeNode;
            if (node != null)
            {
                if (node.Fk_Invoice == 0)
                {
                    if (e.Column == colCaption3)
                    {
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
        }

        private async void DateSelection_EditValueChanged(object sender, EventArgs e)
        {
            await LoadPendingTree();
        }

        /// <summary>
        /// Account group rows get a light blue background and a bold font. Account rows are bold
        /// only, and booking rows keep the default look.
        /// </summary>
        private void TreeList_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            var node = TreeGenerateInvoices.GetDataRecordByNode(e.Node) as DebtorTreeNode;
            if (node != null)
            {
                if (node.NodeType == DebtorTreeNode.eNodeType.AccountGroup)
                {
                    e.Appearance.BackColor = Color.AliceBlue;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
                else if (node.NodeType == DebtorTreeNode.eNodeType.Account)
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// Adds the business unit name, code and key to the caption, then does the first load of
        /// the pending tree.
        /// </summary>
        private async void ManageDebtorsForm_Shown(object sender, EventArgs e)
        {
            Text +=  $" | {App.Session.BusinessUnit.Name} ({App.Session.BusinessUnit.Code}/{App.Session.BusinessUnit.Fk_BusinessUnit})";
            await LoadPendingTree();
        }

        private async void BtnRefresh_Click(object sender, EventArgs e)
        {
            await LoadPendingTree();
        }

        /// <summary>
        /// Rebuilds the pending tree from the API as a flat list of DebtorTreeNode. ID and ParentID
        /// nest the nodes at three levels: "Grp:group", "Acc:code" and "Acc:code-ledgerGroup".
        /// Every node starts unchecked, so earlier ticks are lost on each reload.
        /// </summary>
        private async Task LoadPendingTree()
        {
            using (new HourGlassII())
            {
                // The cut-off is the start of the "Select until" date. With "Include forward"
                // checked, it moves to ten years after today instead.
                DateTime startDate = DateSelection.DateStart;
                if (this.ChkIncludeForward.Checked)
                {
                    startDate = DateTime.Today.AddYears(10);
                }
                var items = new List<InvoiceItem>();
                // The toggle picks the data source. When it is on, creditor items are loaded, and
                // when it is off, debtor items are loaded. Both calls take the cut-off and the
                // business unit key as a string.
                if (this.ChkCreditors.IsOn)
                {
                    // get creditors
                    items = await this._InvoicingAPI.Get_CreditorItems(startDate, App.Session.BusinessUnit.Fk_BusinessUnit.ToString());

                }
                else
                {
                    // get debtors
                    items = await this._InvoicingAPI.Get_DebtorItems2(startDate, App.Session.BusinessUnit.Fk_BusinessUnit.ToString());
                }

                var treeItems = new List<DebtorTreeNode>();
                // Items are sorted and grouped by InvoiceGroup, giving one top-level node per
                // group.
                foreach (var accountGroup in items.OrderBy(p => p.InvoiceGroup).GroupBy(p => p.InvoiceGroup))
                {
                    // Amounts split by line type. For example, lines of 100 and 20 of other types
                    // plus one line of -15 with a listed commission type give a DebtorAmount of
                    // 120 and a Commission of 15, because the commission sum is negated.
                    var groupNode = new DebtorTreeNode() { ID = "Grp:" + accountGroup.Key
                    , Caption = StringEx.FirstWithValue(new[] { accountGroup.Key, "Other accounts" })
                    , DebtorAmount = accountGroup.Where(p => !this._commissionLineTypes.Contains(p.LineTypeE)).Sum(p => p.Amount)
                    , Commission = -accountGroup.Where(p => this._commissionLineTypes.Contains(p.LineTypeE)).Sum(p => p.Amount)
                    , Details = $"{accountGroup.GroupBy(p => p.Fk_Tourbooking).Count()} bookings"
                    , NodeType = DebtorTreeNode.eNodeType.AccountGroup, CheckedState = false };

                    treeItems.Add(groupNode);

                    // Accounts are sorted by name and then grouped by AccountCode. The caption
                    // name and key come from the first item of each account.
                    foreach (var account in accountGroup.OrderBy(p => p.AccountName).GroupBy(p => p.AccountCode))
                    {
                        var firstSubItem = account.First();
                        var accountNode = new DebtorTreeNode()
                        {
                            ID = "Acc:" + account.Key,
                            ParentID = "Grp:" + accountGroup.Key,
                            Caption = $"{firstSubItem.AccountName}   ({account.Key})",
                            DebtorAmount = account.Where(p => !this._commissionLineTypes.Contains(p.LineTypeE)).Sum(p => p.Amount)
                    , Commission = -account.Where(p => this._commissionLineTypes.Contains(p.LineTypeE)).Sum(p => p.Amount)
                    , Details = $"{account.GroupBy(p => p.Fk_Tourbooking).Count()} bookings",
                            NodeType = DebtorTreeNode.eNodeType.Account, CheckedState = false
                        };
                        treeItems.Add(accountNode);

                        // Each LedgerItemGroup becomes one checkable booking leaf. Its Items holds
                        // all of that group's lines, and the keys, voucher, summary preview and
                        // details come from its first line.
                        foreach (var booking in account.OrderBy(p => p.LedgerItemGroup).GroupBy(p => p.LedgerItemGroup))
                        {
                            var firstBookingItem = booking.First();
                            var bookingNode = new DebtorTreeNode()
                            {
                                ID = $"Acc:{account.Key}-{booking.Key}",
                                ParentID = "Acc:" + account.Key,
                                Caption = $"{booking.Key} {firstBookingItem.ItemName}",
                                DebtorAmount = booking.Where(p => !this._commissionLineTypes.Contains(p.LineTypeE)).Sum(p => p.Amount)
                    , Commission = -booking.Where(p => this._commissionLineTypes.Contains(p.LineTypeE)).Sum(p => p.Amount),
                                Details = $"{firstBookingItem.ProdName} - {firstBookingItem.DateTime: ddd d MMM yy} {firstBookingItem.DateTime: HH:mm}",
                                VoucherRef = firstBookingItem.VoucherRef,
                                Preview = firstBookingItem.Summary,
                                Items = booking.ToList(),
                                NodeType = DebtorTreeNode.eNodeType.Booking,
                                CheckedState = false,
                                Fk_Account = firstBookingItem.Fk_Account,
                                Fk_TourBooking = firstBookingItem.Fk_Tourbooking,
                                Fk_PosTransaction = firstBookingItem.Fk_PosTransaction,
                                AccountName = $"{firstSubItem.AccountName} ({account.Key})"

                            };
                            treeItems.Add(bookingNode);
                        }
                    }



                }
                // Replacing the binding source's data rebuilds the tree. ExpandToLevel(0) then
                // opens the group level, so accounts are visible.
                this.bsDebtorTree.DataSource = treeItems;
                this.TreeGenerateInvoices.ExpandToLevel(0);

                // A fresh tree has nothing checked, so the footer goes back to plain sums.
                SetSummaryFooterType(DevExpress.XtraTreeList.SummaryItemType.Sum);
            }
        }

        /// <summary>
        /// Builds one InvoiceBatch from the form's dates, note and creditor toggle. It adds one
        /// request per account that has checked booking leaves, asks for confirmation, then sends
        /// the batch.
        /// </summary>
        private async void BtnGenerateInvoice_Click(object sender, EventArgs e)
        {
            using (new HourGlassII())
            {
                // Works on the list last bound by LoadPendingTree. If the binding source holds
                // anything else, the click does nothing.
                var treeItems = this.bsDebtorTree.DataSource as List<DebtorTreeNode>;
                if (treeItems != null)
                {
                    var batch = new InvoiceBatch();
                    batch.DueDate = this.DateDue.DateStart;
                    batch.InvoiceDate = this.DateSelection.DateStart;
                    batch.InvoiceNote = this.MemoNote.Text;
                    batch.Fk_BusinessUnit = App.Session.BusinessUnit.Fk_BusinessUnit;
                    // When the creditor toggle is on, the batch is flagged as a credit invoice,
                    // matching the creditor items loaded into the tree.
                    batch.AsCreditInvoice = this.ChkCreditors.IsOn;

                    var requestList = new List<string>();
                    // Only checked booking nodes are used. Group and account nodes are skipped
                    // even when checked, because their checkbox only cascades to the leaves.
                    foreach (var accountInvoice in treeItems.Where(p => p.NodeType == DebtorTreeNode.eNodeType.Booking && p.CheckedState == true).ToList().GroupBy(p=> p.Fk_Account))
                    {
                        // Keys of zero or less are dropped and duplicates are removed. For
                        // example, two checked leaves with booking 5 and POS transaction 0 give
                        // the tour booking list [5] and an empty POS list.
                        var bookingIds = accountInvoice.Select(p => p.Fk_TourBooking).Where(p => p > 0).Distinct().ToList();
                        var posIds = accountInvoice.Select(p => p.Fk_PosTransaction).Where(p => p > 0).Distinct().ToList();

                        batch.InvoiceRequests.Add(new InvoiceRequest()
                        {
                            Fk_Account = accountInvoice.Key,
                            Fk_TourBookIDs = bookingIds,
                            Fk_PosTransactions = posIds

                        });
                        var first = accountInvoice.First();
                        // Confirmation text per account, such as "1x Name (CODE)", using the count
                        // of distinct booking and POS keys.
                        requestList.Add(string.Format("{0}x {1}", bookingIds.Count + posIds.Count, first.AccountName));
                    }

                    if (NxDialog.YesNo(this, "Generate invoices for these accounts:\r\n\r\n" + requestList._Join("\r\n"), "Confirm invoice creation") ==
                     DialogResult.Yes)
                    {
                        var batchID = await this._InvoicingAPI.Put_Invoices(batch);
                        MessageBox.Show(string.Format("Invoices included in Batch {0}", batchID));

                        // The tree is unbound before the reload, so invoiced items cannot be
                        // picked again while the new data is fetched.
                        bsDebtorTree.DataSource = null;
                        await LoadPendingTree();
                    }
                }
            }
        }
        private async void ListMonth_EditValueChanged(object sender, EventArgs e)
        {
            await LoadInvoiceList();
        }

        /// <summary>
        /// Builds the invoice tree as date → batch → invoice from the invoices for the months
        /// chosen in ListMonth. IDs "Date:", "Batch:" and "Inv:" link children through ParentID.
        /// </summary>
        private async Task LoadInvoiceList()
        {
            using (new HourGlassII())
            {

                int months = (int)this.ListMonth.EditValue;
                var items = await this._InvoicingAPI.Get_InvoiceList(months, App.Session.BusinessUnit.Fk_BusinessUnit.ToString());

                var treeItems = new List<InvoiceTreeNode>();

                // Invoices are grouped by the date part of InvoiceDate. Each date node's Amount is
                // the total of all its invoices.
                foreach (var dateGroup in items.OrderBy(p => p.InvoiceDate).GroupBy(p => p.InvoiceDate.Date))
                {
                    var dateNode = new InvoiceTreeNode()
                    {
                        ID = "Date:" + dateGroup.Key,
                        Amount = dateGroup.Sum(p => p.Amount),
                        Caption = $"{dateGroup.Key:ddd d MMM yyyy}"
                    };
                    treeItems.Add(dateNode);

                    // Batch nodes carry only BatchID. BsInvoice_CurrentChanged uses this to offer
                    // sending the whole batch.
                    foreach (var batchGroup in dateGroup.OrderBy(p => p.BatchID).GroupBy(p => p.BatchID))
                    {
                        var batchNode = new InvoiceTreeNode()
                        {
                            ID = "Batch:" + batchGroup.Key,
                            ParentID = "Date:" + dateGroup.Key,
                            Amount = batchGroup.Sum(p => p.Amount),
                            Caption = $"Batch #{batchGroup.Key}",
                            BatchID = batchGroup.Key
                        };
                        treeItems.Add(batchNode);

                        // Invoice leaves carry the email address and account name that
                        // BtnSendEmail_Click uses for its prompt and batch list.
                        foreach (var invoice in batchGroup.OrderBy(p => p.Fk_Invoice))
                        {
                            var invoiceNode = new InvoiceTreeNode()
                            {
                                ID = "Inv:" + invoice.Fk_Invoice,
                                ParentID = "Batch:" + batchGroup.Key,
                                Amount = invoice.Amount,
                                Caption = $"{invoice.Fk_Invoice} {invoice.AccountName}",
                                EmailAddress = invoice.EmailAddress,
                                AccountName = invoice.AccountName,
                                Fk_Invoice = invoice.Fk_Invoice,
                                BatchID = invoice.BatchID
                            };
                            treeItems.Add(invoiceNode);
                        }


                    }
                }
                // Rebinding replaces the whole list and moves the current row. The CurrentChanged
                // handler runs again to refresh the email button.
                this.bsInvoice.DataSource = treeItems;
                this.TreeListInvoices.ExpandToLevel(0);
            }
        }

        /// <summary>
        /// Fetches the invoice's PDF as Base64, decodes it into a memory stream and loads it into
        /// the viewer.
        /// </summary>
        private async Task ShowInvoicePDF(int fk_Invoice)
        {
            using (new HourGlassII())
            {
                var invoice = await this._InvoicingAPI.Get_InvoicePDF(fk_Invoice);

                var ms = new MemoryStream(Convert.FromBase64String(invoice.PDF_Base64));
                // With this flag the viewer lets go of the stream after loading, so the stream can
                // be closed on the next lines.
                PdfViewer.DetachStreamAfterLoadComplete = true;
                PdfViewer.LoadDocument(ms);
                ms.Close();
            }
        }

        /// <summary>
        /// Prints whatever document the viewer last loaded.
        /// </summary>
        private void BtnPrintInvoice_Click(object sender, EventArgs e)
        {
            PdfViewer.Print();
        }

        /// <summary>
        /// Shows or hides each node's preview line, which is bound to the Preview field and filled
        /// from the booking's first Summary.
        /// </summary>
        private void ChkShowDetail_CheckedChanged(object sender, EventArgs e)
        {
            TreeGenerateInvoices.OptionsView.ShowPreview = this.ChkShowDetail.Checked;
        }

        private async void ChkIncludeForward_CheckedChanged(object sender, EventArgs e)
        {
            await LoadPendingTree();
        }

        /// <summary>
        /// Recomputes the footer totals from the checked nodes. Any click on a row runs this,
        /// including a click that toggles a checkbox.
        /// </summary>
        private void TreeGenerateInvoices_RowClick(object sender, DevExpress.XtraTreeList.RowClickEventArgs e)
        {
            var checkedNodes = this.TreeGenerateInvoices.GetAllCheckedNodes();
            // The totals are reset on every click, so they always match the current checks and
            // never add up across clicks.
            _totalAmount = _totalComm = _totalPending = 0;
            if (checkedNodes.Count > 0)
            {
                foreach (var dataRow in checkedNodes)
                {
                    // Only leaf nodes are summed. Group and account nodes already hold their
                    // children's totals and would count them twice.
                    if (!dataRow.HasChildren)
                    {
                        // The indexes follow the designer's column order: 2 is DebtorAmount, 3 is
                        // Commission and 4 is Pending. Reordering the columns there changes which
                        // values are summed.
                        _totalAmount += Convert.ToDecimal(dataRow[2]);
                        _totalComm += Convert.ToDecimal(dataRow[3]);
                        _totalPending += Convert.ToDecimal(dataRow[4]);
                    }
                }

                SetSummaryFooterType(DevExpress.XtraTreeList.SummaryItemType.Custom);
                // Forces a redraw so the footer asks GetCustomSummaryValue again for the new
                // totals.
                this.TreeGenerateInvoices.LayoutChanged();
            }
            else

            {
                // With nothing checked, the footer shows plain sums again.
                SetSummaryFooterType(DevExpress.XtraTreeList.SummaryItemType.Sum);
            }
        }

        /// <summary>
        /// Feeds the stored checked-row totals into the three footer columns while they are in
        /// Custom mode. Other columns are left unchanged.
        /// </summary>
        private void TreeGenerateInvoices_GetCustomSummaryValue(object sender,
            DevExpress.XtraTreeList.GetCustomSummaryValueEventArgs e)
        {
            var columnName = e.Column.FieldName;
            switch (columnName)
            {
                case "DebtorAmount":
                    e.CustomValue = _totalAmount;
                    break;
                case "Commission":
                    e.CustomValue = _totalComm;
                    break;
                case "Pending":
                    e.CustomValue = _totalPending;
                    break;
            }
        }

        /// <summary>
        /// Sets the same mode and "$0.00" format on the three amount columns.
        /// </summary>
        private void SetSummaryFooterType(DevExpress.XtraTreeList.SummaryItemType summaryItemType)
        {
            DevExpress.XtraTreeList.Columns.TreeListColumn debitColumn = TreeGenerateInvoices.Columns["DebtorAmount"];
            // With AllNodesSummary off, the footer covers only root nodes. Their amounts already
            // include the accounts and bookings beneath them, so nothing is counted twice.
            debitColumn.AllNodesSummary = false;
            debitColumn.SummaryFooterStrFormat = "{0:$0.00}";
            debitColumn.SummaryFooter = summaryItemType;

            var commColumn = TreeGenerateInvoices.Columns["Commission"];
            commColumn.AllNodesSummary = false;
            commColumn.SummaryFooterStrFormat = "{0:$0.00}";
            commColumn.SummaryFooter = summaryItemType;

            var pendingColumn = TreeGenerateInvoices.Columns["Pending"];
            pendingColumn.AllNodesSummary = false;
            pendingColumn.SummaryFooterStrFormat = "{0:$0.00}";
            pendingColumn.SummaryFooter = summaryItemType;

        }

        /// <summary>
        /// Resends one invoice or a whole batch, based on the current invoice row. A single invoice
        /// asks for an address, and a batch asks to confirm the list of recipients.
        /// </summary>
        private async void BtnSendEmail_Click(object sender, EventArgs e)
        {
            var invoice = bsInvoice.Current as InvoiceTreeNode;
            if (invoice != null)
            {
                if (invoice.BatchID > 0 || invoice.Fk_Invoice > 0)
                {
                    // BatchID is passed only for batch rows. Invoice rows send a BatchID of 0 with
                    // their Fk_Invoice, and that 0 picks the single-invoice path below.
                    var model = new DoEmail()
                    {
                        BatchID = invoice.Fk_Invoice == 0 ? invoice.BatchID : 0,
                        Fk_Invoice = invoice.Fk_Invoice,
                        ReSend = true
                    };
                    if (model.BatchID == 0)
                    {
                        // single invoice
                        var input = G.InputBox.Show("Email address to send invoice", "Send email", invoice.EmailAddress);
                        // Cancelling the prompt sends nothing. When accepted, the typed address
                        // replaces the invoice's stored one.
                        if (!input.OK)
                        {
                            return;
                        }
                        model.EmailAddressOverride = input.Text;
                    }
                    else
                    {
                        // confirm send email to all in the batch
                        var batchInvoices = ((List<InvoiceTreeNode>)this.bsInvoice.DataSource)
                            .Where(p => p.BatchID == model.BatchID && p.Fk_Invoice > 0)
                            .ToList()
                            .Select(p =>string.Format("{0}  -  {1}", p.AccountName, p.EmailAddress))
                            .Distinct()
                            .ToList();
                        // The confirmation lists distinct "account - email" pairs in sorted order,
                        // taken from the invoice rows that have this BatchID.
                        batchInvoices.Sort();

                        if (NxDialogExtra.OKCancel1(this, "Send emails to the following companies:\r\n\r\n" + batchInvoices._Join("\r\n"), "Send email") !=
                            DialogResult.OK)
                        {
                            return;
                        }
                    }
                    await this._InvoicingAPI.Post_Email(model);
                }
            }

        }

        /// <summary>
        /// Responds to a filter request from another form. It switches to the "Manage" tab, which
        /// loads the list, and filters captions containing the value. It then shows the PDF for
        /// that value as an invoice key.
        /// </summary>
        public override void Poke(Form sender, object data, object result)
        {
            var filter = data as Poke_FormFilter;
            if (filter != null)
            {
                TabGroup.SelectedTabPage = this.TabInvoices;
                // Invoice captions start with the invoice number, so a Contains filter on Caption
                // finds the matching invoice row.
                TreeListInvoices.SetAutoFilterValue(this.TreeListInvoices.Columns["Caption"]
                 , filter.FilterValue, DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains);
                ShowInvoicePDF(filter.FilterValue);
            }

        }

        /// <summary>
        /// Switching between debtors and creditors reloads the pending tree from the other source.
        /// Ticks from before the switch are lost.
        /// </summary>
        private async void ChkCreditors_Toggled(object sender, EventArgs e)
        {
            await LoadPendingTree();
        }

    }
}
