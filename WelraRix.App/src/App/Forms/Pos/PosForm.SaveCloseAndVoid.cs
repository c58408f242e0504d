/*
 * Handles the later stages of a point-of-sale transaction on this form: applying a scanned loyalty
 * discount, finding or loading an existing transaction, closing a balanced sale, voiding, holding,
 * saving, and printing vouchers. The shared state is this.Transaction. Finding, loading and saving
 * each replace that object with a new one, so the code subscribes Transaction__StatusChange again
 * and calls RefreshDisplay after each replacement. The order of steps when closing a sale matters.
 * TryCloseSale marks the sale Completed before it calls SaveTransaction, and SaveTransaction then
 * uses that status to decide whether to send booking status changes and print vouchers.
 * VoidTransaction and HoldSale follow a save with a fresh transaction through RefreshIfNew or
 * NewTransaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.LookAndFeel;
using WelraRix.Server.Database;
using WelraRix.App.Forms.Shell;

using WelraRix.Eftpos;
using WelraRix.Base.Extensions;
using WelraRix.Server.Database.BusinessObjects;
using WelraRix.App.Helpers;
using WelraRix.App.Printing;
using WelraRix.App.Data.POS;
using WelraRix.App.Session;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.DTO.System;
using WelraRix.DTO.Application;
using SettingsMachine = WelraRix.App.Session.SettingsMachine;

namespace WelraRix.App.Forms.Pos
{
    public partial class PosForm : NxForm
    {
        /// <summary>
        /// The customer reference is stored first and unconditionally, so a loyalty scan with no
        /// discount code still records the customer. The discount is looked up by PLU in the cached
        /// RetailItem table, and the first match is used. A missing or inactive item shows a
        /// warning and returns without applying anything.
        /// </summary>
        public void ApplyCustomerLoyaltyDiscount(int discountPluCode, int customerID, int customerLoyaltyID)
        {
            // Store for reporting - ie recording what discount customer scanned
            this.SetCustomerReference(customerID, customerLoyaltyID);

            // A discount code of zero or less means there is no discount to apply, so only the
            // customer reference is kept.
            if (discountPluCode > 0)
            {
                // Find the discount item
                RetailItem item = App.Cache.DB.RetailItem.Where(p => p.PLUcode == discountPluCode).FirstOrDefault();
                if (item == null)
                {
                    NxDialogExtra.Exclamation(this, $"No discount or item found with Plu={discountPluCode}", "Discount not found");
                    return;
                }
                if (!item.Active)
                {
                    NxDialogExtra.Exclamation(this, $"The discount with Plu={discountPluCode} is not ACTIVE", "Discount not active");
                    return;
                }

                this.ProcessDiscountItem(item, true, false);
            }
        }

        #region Helper Methods

        /// <summary>
        /// Displays or removes the customer panel. True to display; False to remove.
        /// </summary>
        private bool CustomerPanelVisible
        {
            // The panel counts as visible whenever the first layout column has a positive width.
            get
            {
                return this.tableLayoutPanel1.ColumnStyles[0].Width > 0;
            }
            set
            {
                // Hiding saves the current width into _oldWidth only while _oldWidth is still
                // below zero. The first width seen is therefore kept, and later hides do not
                // overwrite it. Showing restores that saved width.
                if (value)
                {
                    // Show panel
                    this.tableLayoutPanel1.ColumnStyles[0].Width = _oldWidth;
                }
                else
                {
                    // Hide panel
                    if (_oldWidth < 0)
                    {
                        _oldWidth = this.tableLayoutPanel1.ColumnStyles[0].Width;
                    }
                    this.tableLayoutPanel1.ColumnStyles[0].Width = 0;
                }
            }
        }

        /// <summary>
        /// The details text is read two ways: as an integer ID through _Int, and as a trimmed token
        /// when _IsNxGuid accepts it. If either is present, the transaction is fetched directly.
        /// Otherwise the FindSale form is poked with search criteria instead.
        /// </summary>
        private async Task FindTransaction(ePosAction action, string details)
        {
            var id = details._Int();
            string token=null;
            if (details._IsNxGuid())
            {
                token = details.Trim();
            }

            if (id > 0 || token != null)
            {
                // A direct load only happens when the current transaction is closed. A fetched
                // transaction with status Invalid is ignored, which leaves the current one in
                // place.
                if (this.CurrentTransactionClosed)
                {
                    var transaction = this._posController.GetTransaction(id, token);
                    if (transaction.Status != PosTransaction.eStatus.Invalid)
                    {
                        this.Transaction = transaction;
                        // The controller returns a new object, so the status-change handler must
                        // be attached to it.
                        this.Transaction._StatusChange += Transaction__StatusChange;
                        this.RefreshDisplay();
                        // Clears the action entry box only after a successful load, so a failed
                        // lookup keeps the typed text.
                        this.txtAction.EditValue = null;
                    }
                }
            }
            else
            {
                var args = new FindSaleForm.Poke_Find()
                {
                    SearchFor = PosBO.eTransactionSelection.All // All by default, including exchanges
                };
                // SaleFindHeld narrows the search to held sales. Every other action searches all
                // transactions.
                if (action == ePosAction.SaleFindHeld)
                {
                    args.SearchFor = PosBO.eTransactionSelection.Held;
                }

                // Poke to open find sale form
                await App.Forms.PokeFormAsync(this, eNxForms.FindSale, args, null, openIfRequired: true, toForeGround: false);
            }
        }

        /// <summary>
        /// Opens and Itmlookup form
        /// </summary>
        private void ItemLookup()
        {
            App.Forms.PokeForm(this, eNxForms.ItemLookup, null, null, openIfRequired: true, toForeGround: false);
        }

        /// <summary>
        /// The last payment is the one with the highest SequenceNum. A negative Balance after a
        /// cash or foreign-cash payment on a Sale or Exchange is overpayment. That negative amount
        /// is added as a cash payment labelled "Change returned". For example, a Balance of -2.50
        /// adds a -2.50 cash payment, and popReturnChange is shown 2.50 (the negated value). If the
        /// rounded Balance is not zero, the sale stays open and only the second POS screen is
        /// closed.
        /// </summary>
        private void TryCloseSale()
        {
            var payTypeCash = this.PayTypeCash;
            var lastPayment = this.Transaction.Payments.OrderBy(p => p.SequenceNum).LastOrDefault();
            var cashBehaviours = new List<PosPayType.eBehaviour>
            {
                PosPayType.eBehaviour.Cash, PosPayType.eBehaviour.ForexCash
            };
            bool lastPaymentIsCash = lastPayment != null && cashBehaviours.Contains(lastPayment.PayBehaviour);

            decimal changeReturnedToCustomerInAUD = 0;
            if (lastPaymentIsCash && Transaction.Balance < 0 && (Transaction.TransactionType == PosTransaction.eTransactionType.Sale || Transaction.TransactionType == PosTransaction.eTransactionType.Exchange))
            {
                changeReturnedToCustomerInAUD = Transaction.Balance;
                Transaction.AddPayment(payTypeCash, changeReturnedToCustomerInAUD, "Change returned");
            }
            string strReceiptSummary = "";
            // Balance is rounded to four decimal places before the zero test, so tiny decimal
            // remainders from the payment sum still count as settled.
            if (Math.Round(Transaction.Balance, 4) == 0) // Sum of payments
            {
                var payCodes = Transaction.Payments.Select(p => p.PayCode).ToList();
                bool openCashDraw = App.Cache.DB.PosPayType.Any(p => payCodes.Contains(p.PayCode) && p.OpenCashDraw);
                // && binds tighter than ||. The drawer therefore opens when the total is non-zero
                // and some pay type used has OpenCashDraw set, or whenever the last payment
                // carries the EFTPOS cashout reference, even on a zero total.
                if (Transaction.TotalValue != 0 && openCashDraw || (lastPayment != null && lastPayment.Reference == EftposCashout_Reference))
                {
                    OpenCashDraw();
                }

                if (changeReturnedToCustomerInAUD != 0)
                {
                    // Show the change to return
                    using (popReturnChange pop = new popReturnChange())
                    {
                        pop.ShowAsDialogue(-changeReturnedToCustomerInAUD);
                    }
                }

                // Kitchen dockets are printed before completion, and the summary text they return
                // is passed on to PrintReceipt.
                if (App.Session.SysSettings.PrintKitchenDockets)
                {
                    strReceiptSummary = this.PrintKitchenDockets();
                }

                //Complete POS sales
                this.Transaction.Status = PosTransaction.eStatus.Completed;

                // The country is asked for before the save, so the answer is stored with the
                // completed sale.
                if (App.Session.SettingsMachine.RecordCountryAtPOS && !Transaction.CountryOrigin._HasValue())
                {
                    AskCountry();
                }

                // Passing true asks the controller to update customer membership as part of this
                // save.
                this.SaveTransaction(true);

                if (Transaction.TransactionType == PosTransaction.eTransactionType.Exchange)
                {
                    // For an exchange, the distinct people on the payments are offered an
                    // identifier reset. Because CheckResetPersonIdentifier is async void, this
                    // method carries on to printing the receipt while that lookup is still
                    // pending.
                    var fk_Persons = Transaction.Payments.Select(p => p.Fk_Person).Distinct().ToList();
                    this.CheckResetPersonIdentifier(fk_Persons);
                }

                this.PrintReceipt(strReceiptSummary);

                this.buttonPanelRight.ToRootMenu();
                this.buttonPanelBottom.ToRootMenu();

                // When a calling screen is set, the default answer is Yes, and the user is only
                // asked if the system setting requests a prompt. The same notification is sent
                // twice, once with the key ending in "!" and once without, and both carry the
                // transaction key. CallBackScreen is cleared whatever the answer.
                if (this.CallBackScreen._HasValue())
                {
                    var dialogResult = DialogResult.Yes;
                    if (App.Session.SysSettings.POS_PromptReturnToCallingScreen)
                    {
                        dialogResult = NxDialogExtra.YesNo(this, "Return to previous screen", "Return to previous screen");
                    }

                    if (dialogResult == DialogResult.Yes)
                    {
                        App.Forms.MdiParent.ShowForm(this.CallBackScreen, true, false);
                        App.Forms.MdiParent.NotifyListener(null, "posbookingsavedarr!", this.Transaction.Pk_PosTransaction.ToString());
                        App.Forms.MdiParent.NotifyListener(null, "posbookingsavedarr", this.Transaction.Pk_PosTransaction.ToString());
                    }
                    this.CallBackScreen = null;
                }

                // Tell other open forms that a POS transaction was saved
                FormDataChangeObj.Pk_PosTransaction = Transaction.Pk_PosTransaction;
                App.Forms.DistributeFormDataChanged(null, FormDataChangeObj);
                FormDataChangeObj = new FormDataChange_PosTransactionCompleted();

                // Poke any open itinerary forms with booking ids
                var pokeRefresh = new WelraRix.App.Forms.Itinerary.ItineraryForm.Poke_Refresh();
                // Booking IDs come from items with Pk_TourBooking above zero. Open itinerary forms
                // are poked only when at least one such ID exists, and no form is opened for this.
                pokeRefresh.BookIDs = this.Transaction.Items.Where(p => p.Pk_TourBooking > 0).Select(p => p.Pk_TourBooking).ToList();
                if (pokeRefresh.BookIDs.Any())
                {
                    App.Forms.PokeForm(this, eNxForms.Itinerary, pokeRefresh, null, openIfRequired: false, toForeGround: true);
                }
            } 
            else
            {
                CloseSecondPosScreen();
            }
        }

        /// <summary>
        /// Offers to clear the identifiers of the given people after an exchange. An empty list
        /// returns at once. The IDs are sent as one comma-separated call, and only people who have
        /// an identifier are listed, sorted by first name.
        /// </summary>
        private async void CheckResetPersonIdentifier(List<int> fk_Persons)
        {
            if (fk_Persons.Count < 1)
            {
                return;
            }
            string msg = "";
            var people = await this._PersonAPI.Get_Persons(fk_Persons._JoinCSV());
            foreach (var p in people.Where(p => p.Identifier.HasValue()).OrderBy(p => p.FirstName))
            {
                // Builds one line per person, separated by newlines, for the confirmation dialog.
                msg = msg._Append($"{p.FullName}   ({p.Identifier})".Trim(), "\n");
            }
            if (msg.HasValue())
            {
                var res = NxDialogExtra.YesNo(this, "Check-out for the following people? \n\n" + msg, "Reset identifiers");
                if (res == DialogResult.Yes)
                {
                    foreach (var p in people.Where(p => p.Identifier.HasValue()).OrderBy(p => p.FirstName))
                    {
                        // When a locker integration is configured, the person's locker is released
                        // instead of their identifier being blanked with an empty string.
                        if (App.Session.SettingsIbis.LockerIntegration_Implementation != WelraRix.Server.Database.BusinessObjects.LockerBO.eLockerIntegrationType.None)
                        {
                            await this._LockerAPI.Put_ReleaseLocker(p.Fk_Person, true);
                        }
                        else
                        {
                            await this._PersonAPI.Put_Identifier(p.Fk_Person, "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Voids the current sale.
        /// </summary>
        /// <param name="isClosing">TRUE if this action is caused by closing the form/formEx.</param>
        /// <param name="newTransaction">TRUE to start a new transaction (use for condition sales), otherwise FALSE. Not used if <paramref name="isClosing"/> is TRUE </param>
        private bool VoidTransaction(bool isClosing = false, bool newTransaction = true, string additionalMsg = "")
        {
            // Returns true when the caller may carry on, and false when voiding was refused or
            // declined. NoSale, already-void and Invalid transactions have nothing to void, so
            // they go straight to RefreshIfNew.
            if (Transaction.TransactionType == PosTransaction.eTransactionType.NoSale || Transaction.IsVoid || Transaction.TransactionType == PosTransaction.eTransactionType.Invalid)
            {
                return this.RefreshIfNew(newTransaction);
            }

            if (isClosing)
            {
                // During a close, a Posted or Completed sale needs no void. IgnoreEftposCheck is a
                // one-shot flag: it is reset here and lets the close proceed without starting a
                // new transaction.
                if (this.Transaction.Status == PosTransaction.eStatus.Posted || this.Transaction.Status == PosTransaction.eStatus.Completed)
                {
                    return this.RefreshIfNew(newTransaction);
                }
                else if (this.IgnoreEftposCheck)
                {
                    this.IgnoreEftposCheck = false;
                    return true;
                }
                else if (HasIntegratedorOnlineEftpos(additionalMsg))
                {
                    return false;
                }
            }
            else
            {
                // Outside a close, the EFTPOS check runs before the Posted or Completed refusal,
                // so the EFTPOS message takes priority.
                if (HasIntegratedorOnlineEftpos(additionalMsg))
                {
                    return false;
                }
                if (this.Transaction.Status == PosTransaction.eStatus.Posted || this.Transaction.Status == PosTransaction.eStatus.Completed)
                {
                    NxDialogExtra.Exclamation(this, $"{additionalMsg}The transaction cannot be voided because it is either Posted or Completed", "Transaction cannot be voided");
                    return false;
                }
            }


            // New and AddingItems statuses are voided without asking. AddingPayments and Hold ask
            // first. Any other status leaves dlg as No, so the method returns false.
            var dlg = DialogResult.No;
            if (this.Transaction.Status == PosTransaction.eStatus.AddingItems || this.Transaction.Status == PosTransaction.eStatus.New)
            {
                // Auto void any items that are untouched
                dlg = DialogResult.Yes;
            }
            else if (this.Transaction.Status == PosTransaction.eStatus.AddingPayments || this.Transaction.Status == PosTransaction.eStatus.Hold)
            {
                string msg = "The transaction is on hold.";
                if (this.Transaction.Status == PosTransaction.eStatus.AddingPayments)
                {
                    msg = "The transaction has a partial payment against it.";
                }
                var question = $"{additionalMsg}" + msg + Environment.NewLine + Environment.NewLine + "<b>Do you want to void the sale ?</b>";
                dlg = NxDialogExtra.YesNo(this, question, "Void ?");
            }

            if (dlg == DialogResult.Yes)
            {
                // The void is marked, saved through the controller and shown before any new
                // transaction replaces it.
                this.Transaction.IsVoid = true;
                this.SaveTransaction();
                this.RefreshDisplay();
            }
            else
            {
                return false;
            }
            return this.RefreshIfNew(newTransaction);
        }

        /// <summary>
        /// Returns true, after warning the user, when the payments include integrated or online
        /// EFTPOS; such a sale must be completed rather than voided. With a Balance of 12.5 the
        /// message asks for "$12.50". With a Balance of zero it asks for a zero-dollar cash payment
        /// instead.
        /// </summary>
        private bool HasIntegratedorOnlineEftpos(string additionalMsg)
        {
            if (this.PaymentsHaveIntegratedOrOnlineEftpos())
            {
                string msg = $"{additionalMsg}The transaction must be completed as it contains an integrated or online eftpos transaction.";

                if (this.Transaction.Balance == 0)
                {
                    msg = $"{msg}{Environment.NewLine}{Environment.NewLine}Please process a cash payment of zero dollars to complete the sale.";
                }
                else
                {
                    msg = $"{msg}{Environment.NewLine}{Environment.NewLine}Please process a payment of {this.Transaction.Balance:$0.00} to complete the sale.";
                }

                NxDialogExtra.Exclamation(this, msg, "Transaction must be completed");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false only when a new transaction was requested and NewTransaction failed. When
        /// newTransaction is false, it returns true and changes nothing.
        /// </summary>
        private bool RefreshIfNew(bool newTransaction)
        {
            var ret = true;
            if (newTransaction)
            {
                if (this.NewTransaction(PosTransaction.eTransactionType.New, true))
                {
                    this.RefreshDisplay();
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        private void HoldSale()
        {
            // Only Sale transactions can be held. They must be at AddingItems, or already on Hold
            // so a held sale can be held again under a new name.
            if (this.Transaction.TransactionType != PosTransaction.eTransactionType.Sale)
            {
                NxDialogExtra.Exclamation(this, "Only transactions of type 'Sale' can be held", "Cannot Hold This Transaction");
                return;
            }
            if (this.Transaction.Status != PosTransaction.eStatus.AddingItems)
            {
                if (!(this.Transaction.Status == PosTransaction.eStatus.Hold))
                {
                    NxDialogExtra.Exclamation(this, "Only transactions at status 'Adding items' can be held", "Cannot Hold This Transaction");
                    return;
                }
            }

            var ret = InputBox.Show("Name to save transaction under", "Hold sale name");

            // Cancelling the name prompt leaves the sale untouched. On OK, the name goes into
            // Note, the sale is saved as Hold and a new transaction replaces it.
            if (ret.OK)
            {
                this.Transaction.Note = $"Held For: '{ret.Text}'";
                this.Transaction.Status = PosTransaction.eStatus.Hold;
                this.SaveTransaction();
                this.NewTransaction(PosTransaction.eTransactionType.New, true);
                this.RefreshDisplay();
            }
        }

        private void SaveTransaction(bool updateCustomerMembership = false)
        {
            #region Validate
            // A failed till check throws before anything is saved.
            if (!this.AreTillSettingsOK())
            {
                throw new Exception("The POS transaction could not be saved due to an unexpected issue with the till name");
            }
            #endregion
            using (new HourGlassII())
            {
                // IsReverseSale and EmailOrPrintReceipt are captured before the save and put back
                // on the object the controller returns, so the values held before the save carry
                // over.
                var isReverseSale = Transaction.IsReverseSale;
                var emailTicket = Transaction.EmailOrPrintReceipt;

                this.Transaction = this._posController.SaveTransaction(this.Transaction, updateCustomerMembership);
                this.Transaction._StatusChange += Transaction__StatusChange;
                this.Transaction.IsReverseSale = isReverseSale;
                this.Transaction.EmailOrPrintReceipt = emailTicket;
                // Remembers the saved transaction's key in previousTransID.
                this.previousTransID = this.Transaction.Pk_PosTransaction;

                RefreshDisplay();

                // Completed and Posted both count as a finished sale. For those, the booking IDs
                // on the items are joined with commas and sent as a booking status change request.
                var hasCompletedSale = this.Transaction.Status == PosTransaction.eStatus.Completed || this.Transaction.Status == PosTransaction.eStatus.Posted;
                if (hasCompletedSale)
                {
                    if (this.Transaction.Items.Any(p => p.Pk_TourBooking > 0))
                    {
                        // Send tour booking status changes to any integrated ticket system
                        AppBaseDTO dto = new AppBaseDTO();
                        dto.Key = this.Transaction.Items.Where(p => p.Pk_TourBooking > 0).Select(p => p.Pk_TourBooking.ToString()).ToList().Join(",");
                        App.Communication.DoAppRequest(dto, AppRoutes.BookingStatusChange);
                    }
                }

                #region Print Tickets
                // Vouchers are printed only for a finished Sale or Exchange containing a
                // ticket-printing item type, so other transaction types that save voucher items do
                // not print them.
                if (this.Transaction.Items.Any(p => RetailItem.ItemTypes_PrintTicket.Contains(p.ItemType)) && hasCompletedSale) // Print if completed
                {
                    if (this.Transaction.TransactionType == PosTransaction.eTransactionType.Sale || this.Transaction.TransactionType == PosTransaction.eTransactionType.Exchange) // Ensures that the transaction saving a new vouchers tranmsaction does not print them.
                    {

                        this.PrintVouchers();
                    }
                }
                #endregion

                this.ScreenMsg = new PosForm.ScreenMessage { Message = $"The transaction was saved ID:{this.Transaction.Pk_PosTransaction}" };
                this.RefreshDisplay();
            }
        }

        /// <summary>
        /// If no receipt choice has been made yet, the user picks one now. Ticket printing is
        /// skipped when the choice is EmailReceipt. The server's ticket reply Key, parsed as an
        /// integer, becomes PrintCount. Returns true when the machine processes vouchers on sale
        /// and the sale has at least one admission item.
        /// </summary>
        private bool PrintTickets(bool groupTicket)
        {
            if (this.Transaction.EmailOrPrintReceipt == PosTransactionObj.eEmailPrintReceipt._Invalid)
            {
                this.Transaction.EmailOrPrintReceipt = this.SelectReceiptAndTicketPrintOrEmail();
            }

            if (Transaction.EmailOrPrintReceipt != PosTransactionObj.eEmailPrintReceipt.EmailReceipt)
            {
                VoucherPrintingHelper printHelper = new VoucherPrintingHelper();
                printHelper.PrintTickets(this.Transaction, groupTicket);
            }

            var dto = new AppBaseDTO();
            dto.ID = this.Transaction.Pk_PosTransaction;
            dto = (AppBaseDTO)App.Communication.DoAppRequest(dto, AppRoutes.Application_GetTicket).ResponseDTO;
            this.Transaction.PrintCount = dto.Key._Int();

            var admissionTickets = this.Transaction.Items.Where(p => p.ItemType == RetailItem.eItemType.Admission).ToList();
            return App.Session.SettingsMachine.POS_ProcessVouchersOnSale && admissionTickets.Any();
        }

        /// <summary>
        /// Print tickets (and group tickets) until this print count is reached.
        /// </summary>
        /// <param name="untilPrintCount"></param>
        private void PrintVouchers(int untilPrintCount = 1)
        {
            // Printing happens only while PrintCount is at or below untilPrintCount (default 1).
            if (this.Transaction.PrintCount <= untilPrintCount)
            {
                bool groupTicket = false;
                bool groupTicketExists = false;

                if (App.Session.SettingsMachine.Pos_VoucherLayoutType == SettingsMachine.VoucherLayoutType.GateTicket)
                {
                    // With the gate-ticket layout, voucher lines with positive units are grouped
                    // by PLU. If any group reaches POS_GroupTicketPrompt, the user is asked about
                    // group tickets. For example, with a threshold of 10, three lines of one PLU
                    // at 4 units each sum to 12 and trigger the prompt.
                    foreach (var grp in this.Transaction.Items.Where(p => RetailItem.ItemTypes_Voucher.Contains(p.ItemType) & p.Units > 0).GroupBy(p => p.PluCode))
                    {
                        if (grp.Sum(p => p.Units) >= App.Session.SysSettings.POS_GroupTicketPrompt)
                        {
                            groupTicketExists = true;
                            break;
                        }
                    }
                    if (groupTicketExists)
                    {
                        groupTicket = NxDialogExtra.YesNo(this, "Do you want to print group tickets ?", "Group tickets ?") == DialogResult.Yes;
                    }
                }
                if (this.PrintTickets(groupTicket))
                {
                    var admissionTickets = this.Transaction.Items.Where(p => p.ItemType == RetailItem.eItemType.Admission).ToList();
                    // Only admission lines with positive units go to the gate check, and only
                    // after the user confirms the people are entering.
                    if (admissionTickets.Where(p => p.Units > 0).Any() && NxDialogExtra.YesNo(this, "Are the people entering the venue ?", "Auto process") == DialogResult.Yes)
                    {
                        GateScanHelper gate = new GateScanHelper();
                        gate.CheckMultipleAdmissionTickets(this, admissionTickets.Where(p => p.Units > 0).ToList(), this.Transaction.Pk_PosTransaction, false);
                    }
                }
            }
        }

        /// <summary>
        /// The reference argument is replaced by the typed text. Loading only happens when the
        /// current transaction is closed.
        /// </summary>
        private void LoadTransaction(string reference)
        {
            var ret = InputBox.Show("Load transaction", "TransID");
            if (ret.OK && this.CurrentTransactionClosed)
            {
                reference = ret.Text;
                this.GetTransaction(reference._Int(), null);
                this.RefreshDisplay();
            }
        }

        /// <summary>
        /// Returns the list of items sale the sale
        /// </summary>
        private List<PosTransactionObj.DisplayItem> DisplayData()
        {
            // Because of the as cast, this returns null when the grid's data source is not a list
            // of display items.
            return this.gridPos.DataSource as List<PosTransactionObj.DisplayItem>;
        }

        #endregion
    }
}
