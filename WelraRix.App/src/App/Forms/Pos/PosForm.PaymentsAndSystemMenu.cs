/*
 * Handles how a POS sale is tendered, runs the system menu and reverses earlier sales, all against
 * the shared Transaction object of the form. Each payment handler first passes
 * CheckGiftVoucherProcessOK and shows a modal popup. On OK it adds one or more payments to
 * Transaction, calls RefreshDisplay and then TryCloseSale. EFTPOS runs in layers.
 * TryProcessPaymentEftpos wraps ProcessPaymentEftpos in error recovery. ProcessPaymentEftpos saves
 * the sale before and after the terminal call, and AddEftposPayment turns the terminal result into
 * a surcharge line and payment lines. ProcessSystemMenu maps each ePosAction to its handler and
 * reports whether the action was one it knows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using WelraRix.Utility;
using DevExpress.Printing.Native;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using HtmlAgilityPack;
using WelraRix.App;
using WelraRix.App.Helpers;
using WelraRix.Base.Extensions;
using WelraRix.App.Data.POS;
using WelraRix.App.Forms.Membership;
using WelraRix.App.UiControls;
using WelraRix.App.Forms.Shell;
using WelraRix.Components.GUI;
using WelraRix.Components.Classes;
using WelraRix.App.Forms.Pos;
using WelraRix.Base;
using WelraRix.Server.Database;
using WelraRix.App.Forms.Person;
using WelraRix.Eftpos.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;

namespace WelraRix.App.Forms.Pos
{   
    public partial class PosForm : NxForm
    {

        #region Payment methods

        /// <summary>
        /// Charges all or part of the balance to an active POS account picked in
        /// popChargeToAccount, with an optional discount/commission line added to the sale before
        /// the account payment.
        /// </summary>
        private void ProcessPaymentAccount(PosPayType payType)
        {

            if (!CheckGiftVoucherProcessOK()) { return; }

            using (var frmAccountSelect = new popChargeToAccount())
            {
                // Active is filtered in the query, but AccountUse is a method on the loaded
                // object, so it is applied in memory after the first ToList.
                var accounts = App.Cache.DB.Account.Where(p => p.Active).ToList().Where(p => p.AccountUse(Account.eAccUse.PosAccount)).ToList();
                frmAccountSelect.ShowAsDialogue(accounts, Transaction.Balance,Transaction.Note);

                if (frmAccountSelect.DialogResult == DialogResult.OK)
                {
                    // If discount comission exists, then have to remove it if already added ...
                    var discPluCode = App.Session.SysSettings.Pos_PluForAccDiscComm;
                    // Any line already using the discount/commission PLU is removed first, so a
                    // repeated charge attempt replaces that line instead of stacking a second one.
                    var discItem = Transaction.Items.Where(p => p.PluCode == discPluCode).FirstOrDefault();
                    if (discItem != null) { Transaction.Items.Remove(discItem); }

                    // Need discount comission if user has entered a discount amount...
                    var paymentNote = $"Charge to: {frmAccountSelect.AccountCode}";
                    var discount = App.Cache.DB.RetailItem.Where(p => p.PLUcode == discPluCode && p.Active).FirstOrDefault();
                    // A discount line is added only when the dialog returned a non-zero amount and
                    // an active item exists for the PLU. For example, DiscComm 5 sets the item
                    // price to -5, adds one unit and extends the note to "Charge to: ABC ($5.00
                    // discount)".
                    if (frmAccountSelect.DiscComm != decimal.Zero && discount != null)
                    {
                        discount.PriceInc = -frmAccountSelect.DiscComm;
                        Transaction.AddItem(discount, 1);
                        paymentNote += " ({0:$0.00} discount)".FormatEx(frmAccountSelect.DiscComm);
                    }

                    Transaction.Note = frmAccountSelect.Note;
                    // The amount charged is the dialog's ChargeToAccount value; the account code
                    // and key go with the payment so it can be traced to the account.
                    Transaction.AddPayment(payType, frmAccountSelect.ChargeToAccount, paymentNote, frmAccountSelect.AccountCode, null, frmAccountSelect.Pk_Account);

                    RefreshDisplay();

                    TryCloseSale();
                }
            }
        }

        /// <summary>
        /// Charges the balance to a person chosen in popChargePerson, with the person's name as the
        /// payment note and the person key attached.
        /// </summary>
        private void ProcessPaymentPerson(PosPayType payType)
        {
            if (!CheckGiftVoucherProcessOK()) { return; }

            // When the sale already has a person, the dialog gets their key with a trailing comma,
            // e.g. 42 becomes "42,"; otherwise it gets an empty string.
            var idString = Transaction.Pk_Person > 0 ? $"{Transaction.Pk_Person}," : string.Empty;
            using (var frm = new popChargePerson())
            {
                frm.ShowAsDialogue(Transaction.Balance, idString);

                if (frm.DialogResult == DialogResult.OK)
                {
                    Transaction.AddPayment(payType, frm.Amount, frm.PersonName, null, frm.Fk_Person, null);

                    RefreshDisplay();

                    TryCloseSale();
                }
            }
        }

        /// <summary>
        /// Takes cash for the balance, adding a separate rounding payment when the cash-rounded
        /// amount differs from the exact balance.
        /// </summary>
        private void ProcessPaymentCash(PosPayType payType)
        {
            if (!CheckGiftVoucherProcessOK()) { return; }

            // With a zero balance no dialog is shown, but TryCloseSale still runs below.
            if (Transaction.Balance != decimal.Zero)
            {
                using (var frm = new popAmount())
                {
                    var roundedBalance = App.Session.TaxCalculator.RoundForCash(Transaction.Balance);
                    // Rounding is the exact balance minus the cash-rounded one. For example, if
                    // RoundForCash turns 10.03 into 10.05, rounding is -0.02.
                    var rounding = Transaction.Balance - roundedBalance;

                    frm.ShowAsDialogue(roundedBalance, "Cash tendered", Transaction.Balance < decimal.Zero);

                    if (frm.DialogResult == DialogResult.OK)
                    {
                        // The rounding payment is added only when the tender covers the rounded
                        // balance. A partial tender leaves the rounding out, and the rest is
                        // rounded on a later cash payment. In the example above, tendering 20 adds
                        // a -0.02 rounding payment and a 20.00 cash payment.
                        if (frm.Amount >= roundedBalance && rounding != decimal.Zero)
                        {
                            Transaction.AddPayment(PayTypeRounding, rounding, "Cash rounding");
                        }
                        Transaction.AddPayment(payType, frm.Amount, "");

                        RefreshDisplay();
                    }
                }
            }

            TryCloseSale();
        }

        /// <summary>
        /// Records a credit card payment taken outside the program: the cashier enters the amount
        /// and then must confirm the card transaction was accepted.
        /// </summary>
        private void ProcessPaymentCreditCard(PosPayType payType)
        {
            if (!CheckGiftVoucherProcessOK())
            {
                return;
            }

            // The button panel is disabled while the dialogs are open. It is enabled again and
            // TryCloseSale runs whether or not an amount was entered.
            tableLayoutPanel1.Enabled = false;
            using (popAmount frm = new popAmount())
            {
                frm.ShowAsDialogue(Transaction.Balance, "Credit card payment", true);
                if (frm.DialogResult == DialogResult.OK)
                {
                    // Only a Yes answer adds the payment.
                    if (ShowYesNoMessage("Has the transaction been accepted ?", "Transaction OK") == DialogResult.Yes)
                    {
                        Transaction.AddPayment(payType, frm.Amount, "");
                        RefreshDisplay();
                    }
                }

                tableLayoutPanel1.Enabled = true;
                TryCloseSale();
            }
        }

        /// <summary>
        /// Attempts to perform an EFTPOS payment transaction, and saves the Pos_Transaction record, using the added EFTPOS items and payments.
        /// If an error occurs, the details are added to the log, and a MessageBox is displayed.
        /// </summary>
        /// <param name="payType"></param>
        private void TryProcessPaymentEftpos(PosPayType payType)
        {
            if (!CheckGiftVoucherProcessOK())
            {
                return;
            }            

            try
            {
                tableLayoutPanel1.Enabled = false;
                // App timer checks stay paused for the whole terminal exchange and resume after
                // ProcessPaymentEftpos returns normally.
                App.Root.PauseAppTimerChecks = true;
                
                ProcessPaymentEftpos(payType);

                tableLayoutPanel1.Enabled = true;
                App.Root.PauseAppTimerChecks = false;
            }
            catch(Exception ex)
            {
                // The full exception goes to the error file and to the EFTPOS controller's log,
                // while the dialog shows a short form of the innermost exception's message.
                ErrorHelper.WriteErrorToFile(ex);

                App.Session.EftposController.LogAdd(ex.ToString(), true);
                string description = ex.GetBaseException().Message.FirstItem(Environment.NewLine);

                var message = new StringBuilder("An unexpected error occurred with the Eftpos transaction or saving the sale to the database.").AppendLine();
                message.Append("Click 'OK' to attempt to recover the Eftpos transaction.").AppendLine().AppendLine( "----------------------------------------------").AppendLine();
                message.Append($"Error details : {description}");

                NxDialogExtra.Critical(this, message.ToString(), "Unexpected Eftpos Error");

                // The recovery timer is started only after the modal error dialog returns, so
                // recovery begins about 200 ms after the operator clicks OK.
                Timer_RecoverUnexpectedEftposError.Interval = 200;
                Timer_RecoverUnexpectedEftposError.Enabled = true;
            }
        }

        /// <summary>
        /// Performs an EFTPOS payment transaction, and saves the Pos_Transaction record, using the added EFTPOS items and payments.
        /// </summary>
        /// <param name="payType"></param>
        private void ProcessPaymentEftpos(PosPayType payType)
        {
            // The sale is saved before the terminal is contacted, which gives the record whose
            // Pk_PosTransaction is sent to the terminal as SaleID.
            SaveTransaction(false);

            if (!App.Session.EftposController.HasLoggedOn)
            {
                ShowEftposInitialisationError();
                return;
            }

            // A null action from CreateEftposAction means there is nothing to send, so the method
            // returns without contacting the terminal.
            var eftposAction = CreateEftposAction(payType);
            if (eftposAction == null)
                return;

            // The terminal exchange runs only when DoesPrinterExist returns true for the
            // configured provider; otherwise the method ends here.
            if(WelraRix.App.Helpers.EftposHelper.DoesPrinterExist(WelraRix.App.Helpers.EftposHelper.EftposProvider))
            {
                eftposAction.SaleID = Transaction.Pk_PosTransaction;

                App.Session.EftposController.DoTransaction(eftposAction);

                // Only an approved result adds payments. When the terminal reports no card type,
                // the pay type's code is used instead, so AddEftposPayment can still match it to a
                // pay type.
                if (eftposAction.EftposStatus == EftposAction.eStatus.Approved)
                {
                    if (string.IsNullOrWhiteSpace(eftposAction.CardType))
                    {
                        eftposAction.CardType = payType.PayCode;
                    }

                    AddEftposPayment(eftposAction);
                    // The second save stores the surcharge and payment lines before
                    // FinaliseFinancialTransaction is called on the controller.
                    SaveTransaction(false);
                    App.Session.EftposController.FinaliseFinancialTransaction();
                    tableLayoutPanel1.Enabled = true;
                    RefreshDisplay();
                }

                tableLayoutPanel1.Enabled = true;
                TryCloseSale();
            }
        }

        /// <summary>
        /// Records a cheque for the amount entered; TryCloseSale runs whether or not the dialog was
        /// confirmed.
        /// </summary>
        private void ProcessPaymentCheque(PosPayType payType)
        {
            if (!CheckGiftVoucherProcessOK()) { return; }

            using (popAmount frm = new popAmount())
            {
                frm.ShowAsDialogue(Transaction.Balance, "Cheque payment", true);
                if (frm.DialogResult == DialogResult.OK)
                {
                    Transaction.AddPayment(payType, frm.Amount, null);
                    RefreshDisplay();
                }
                TryCloseSale();
            }
        }
        
        #endregion

        #region Eftpos Methods

        /// <summary>
        /// Turns an approved EftposAction into transaction lines. It first picks a pay type, then
        /// adds a surcharge item, the card payment and any cashout pair.
        /// </summary>
        private void AddEftposPayment(EftposAction eftposAction)
        { 
            PosPayType efPayType = null;
            var qrBehaviour = new List<int>() {(int)PosPayType.eBehaviour.EftposQRDisplay,(int)PosPayType.eBehaviour.EftposQRScan};
            // Pay type lookup runs in order, and the first match wins. For QR payments it tries a
            // QR-behaviour type whose code equals QRPaymentType, then the QR type with code
            // PayTypePayCode_QRPayment. Otherwise it tries an Eftpos type matching the card type,
            // then the Eftpos type with code PayTypePayCode_Eftpos, then any Eftpos type.
            if (!string.IsNullOrWhiteSpace(eftposAction.QRPaymentType))
            {
                var qrType = eftposAction.QRPaymentType.ToLower();
                efPayType = App.Cache.DB.PosPayType.FirstOrDefault(p => qrBehaviour.Contains(p.PayBehaviourE) && p.PayCode.ToLower() == qrType);
                if (efPayType == null)
                {
                    // PayCode is lower-cased before comparing, so PayTypePayCode_QRPayment and
                    // PayTypePayCode_Eftpos only match if they are lower case themselves.
                    efPayType = App.Cache.DB.PosPayType.FirstOrDefault(p => qrBehaviour.Contains(p.PayBehaviourE) && p.PayCode.ToLower() == PayTypePayCode_QRPayment);
                }
            }

            if (efPayType == null) 
            {
                // A blank card type becomes an empty string. It then matches only a pay type whose
                // code is empty, so lookup normally falls through to the generic Eftpos code.
                var cardType = string.IsNullOrWhiteSpace(eftposAction.CardType) ? "" : eftposAction.CardType.ToLower();  
                efPayType = App.Cache.DB.PosPayType.FirstOrDefault(p => p.PayBehaviourE == (int)PosPayType.eBehaviour.Eftpos && p.PayCode.ToLower() == cardType);
            }
            if (efPayType == null)
            {
                efPayType = App.Cache.DB.PosPayType.FirstOrDefault(p => p.PayBehaviourE == (int)PosPayType.eBehaviour.Eftpos && p.PayCode.ToLower() == PayTypePayCode_Eftpos);
            }
            if (efPayType == null)
            {
                efPayType = App.Cache.DB.PosPayType.FirstOrDefault(p => p.PayBehaviourE == (int)PosPayType.eBehaviour.Eftpos);
            }

            if (eftposAction.AmountSurcharge != decimal.Zero)
            {
                var surchargeItem = App.Cache.DB.RetailItem.Where(p => p.PLUcode == App.Session.SysSettings.Pos_PaymentSurchargePLU).FirstOrDefault();

                //We don't have surcharge value exclusive so removing tax from the total surcharge gives us a result close to the exclusive amount.
                var eftposSurchargeExToRecord = App.Session.TaxCalculator.RemoveTax(eftposAction.AmountSurcharge);

                // Status is switched to AddingItems only around the AddItem call and restored
                // afterwards, so the transaction's state is the same for the payment steps that
                // follow.
                var currentStatus = Transaction.Status;
                Transaction.Status = PosTransaction.eStatus.AddingItems;

                var surchargeLine = Transaction.AddItem(surchargeItem, 1, eftposSurchargeExToRecord);
                // The card type and rate are appended to the line description, e.g. card type VISA
                // with rate 0.015 gives " VISA @ 1.50%".
                surchargeLine.Description += " {0} @ {1:0.00%}".FormatExNoTrim(eftposAction.CardType, eftposAction.SurchargeRate);

                Transaction.Status = currentStatus;
            }

            if (eftposAction.AmountPayment != decimal.Zero)
            {
                // The card payment uses the provider's transaction reference as its note.
                Transaction.AddPayment(efPayType, eftposAction.AmountPayment, eftposAction.ProviderTxnRef);
            }

            // Cashout adds two payments that cancel out on the balance. For example, cashout 50
            // records +50 on the card pay type with note "<ref> Cashout" and -50 cash for the
            // notes handed over.
            if (eftposAction.AmountCashout > decimal.Zero)
            {
                Transaction.AddPayment(efPayType, eftposAction.AmountCashout, eftposAction.ProviderTxnRef + " Cashout");
                Transaction.AddPayment(PayTypeCash, -eftposAction.AmountCashout, EftposCashout_Reference);
            }
        }

        #endregion

        #region System Menu

        /// <summary>
        /// Dispatches a system or POS action to its handler and returns true; only actions missing
        /// from the switch fall to the default and return false. ScreenMsg is cleared before any
        /// handler runs.
        /// </summary>
        private bool ProcessSystemMenu(ePosAction action, string details, PosMenu posMenu, string keyPressed)
        {
            ScreenMsg = null;
            var ret = true;
            switch (action)
            {
                // SYSTEM FUNCTIONS - NOT POS
                case ePosAction.FindTrans:
                // Both find actions go to FindTransaction, which is given the action so it can
                // tell them apart.
                case ePosAction.SaleFindHeld:
                    FindTransaction(action, details);
                    break;
                case ePosAction.LoadTrans:
                    LoadTransaction(details);
                    break;
                case ePosAction.SaleHold:
                    HoldSale();
                    break;

                // POS FUNCTIONS
                case ePosAction.VoidTrans:                          // Void a pos sale
                    VoidTransaction(false, true);
                    break;
                case ePosAction.ClearDiscounts:                     // Clear discounts
                    ClearDiscounts();
                    break;
                case ePosAction.ItemLookup:
                    ItemLookup();
                    break;
                
                case ePosAction.NoSale:
                    DoNoSale();
                    break;
                case ePosAction.ModePayTypeExchange:
                    // Exchange money mode
                    DoTenderExchange();
                    break;
                case ePosAction.CustomerFile:
                    // Customer file form
                    ShowCustomerForm(InputWithoutEscapeChar(details)); break;
                case ePosAction.CustomerLookup:
                    // Customer Lookup
                    ShowCustomerLookupForm(InputWithoutEscapeChar(details), keyPressed); break;
                case ePosAction.OpenGate:
                    DoOpenGate();
                    break;
                case ePosAction.VoucherLookup:
                    DoVoucherLookup(details);
                    break;
                case ePosAction.VoucherScan:
                    DoVoucherScan(details, true);
                    break;
                case ePosAction.ModeReturn:
                    // Starts an exchange transaction
                    NewTransaction(PosTransaction.eTransactionType.Exchange);
                    break;

                // POS FUNCTION - ADD/RETRIEVE DATA
                case ePosAction.DiscountSale:
                case ePosAction.DiscountLine:
                    DoDiscount(action, details);
                    break;
                case ePosAction.ForeignCash:    // Payments in foreign funds.
                    DoForeignCash(details);
                    break;
                case ePosAction.ItemIncrement:
                    ChangeItemCount(1);
                    break;
                case ePosAction.ItemDecrement:
                    ChangeItemCount(-1);
                    break;
                case ePosAction.ItemDelete:
                    DeleteItem();
                    break;
                case ePosAction.ClearTrans:
                    ClearTransaction();
                    break;
                case ePosAction.AccountCredit:
                    DoAccountCredit();
                    break;
                case ePosAction.PersonCredit:
                    DoPersonCredit();
                    break;
                case ePosAction.ReprintLastReceipt:
                    ReprintLastReceipt();
                    break;
                case ePosAction.ItemSetUnits:
                    DoSetUnits();
                    break;
                case ePosAction.SetUser:
                    // The current user is cleared before the selection prompt, so a new user must
                    // be picked.
                    App.Forms.MdiParent.ClearCurrentUser();
                    SelectCurrentUser();
                    break;
                case ePosAction.Zoff:   // Final end
                    // Zoff and Xoff share DoZoff; the flag is false for the final end and true for
                    // end of day.
                    DoZoff(false);
                    break;
                case ePosAction.Xoff:   // End of day
                    DoZoff(true);
                    break;
                case ePosAction.ReverseSale:   // Reverses a sale
                    DoReversalOfSale();
                    break;
                case ePosAction.RedeemGiftVoucher:   // Reedems a gift voucher
                    RedeemGiftVoucher(details);
                    break;
                case ePosAction.RedeemAdmissionTicket:   // Reedems admission tickets
                    RedeemAdmissionTickets(details);
                    break;
                case ePosAction.ReportDaySales:
                    DaySalesReport();
                    break;
                case ePosAction.ReportUserSales:
                    UserSalesReport();
                    break;
                case ePosAction.EmailPrintReceipt:
                    EmailA4Receipt();
                    break;
                case ePosAction.PrintOrderSummary:
                    PrintOrderSummary();
                    break;
                case ePosAction.PrintKitchenDockets:
                    PrintKitchenDockets();
                    break;
                case ePosAction.SaleNote:
                    EditSaleNote();
                    break;
                case ePosAction.ReportTourSales:
                    TourSalesReport();
                    break;
                case ePosAction.EftposSetDebugCode:
                    SetEftposDebugCode();
                    break;
                case ePosAction.EftposLogon:
                    DoEftposAction(EftposAction.eAction.Logon);
                    break;
                case ePosAction.EftposEnquiry:
                    DoEftposAction(EftposAction.eAction.Enquiry);
                    break;
                case ePosAction.EftposReprintReceipt:
                    DoEftposAction(EftposAction.eAction.EftposResend);
                    break;
                case ePosAction.EftposCutover:
                    DoEftposAction(EftposAction.eAction.Cutover);
                    break;
                case ePosAction.EftposAcquirerSelect:
                    DoEftposAction(EftposAction.eAction.AcquirerSelect);
                    break;
                case ePosAction.EftposTerminalSelect:
                    DoEftposAction(EftposAction.eAction.TerminalSelect);
                    break;
                case ePosAction.EftposUploadOfflineTxns:
                    DoEftposAction(EftposAction.eAction.EftposUploadOfflineStoredTxn);
                    break;
                case ePosAction.EftposSmartConnectPairTerminal:
                    App.Session.PairSmartConnectTerminal();
                    break;
                case ePosAction.StoreCreditCard:
                    StoreCreditCard();
                    break;
                case ePosAction.ApplyPromotion:
                    ApplyPromotion();
                    break;
                case ePosAction.CompleteSale:
                    CompleteSale(false);
                    break;
                case ePosAction.Customers:
                    Customers();
                    break;
                
                case ePosAction.PersonIdentifier:
                    PersonIdentifier();
                    break;

                case ePosAction.TourCommission:
                    DoTourCommission();
                    break;
                case ePosAction.SetTourCode:
                    DoSetTourCode();
                    break;

                default:
                    ret = false;
                    break;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads a debug code from an input box, converts it with _Int and stores it as the EFTPOS
        /// controller's DebugAction.
        /// </summary>
        private void SetEftposDebugCode()
        {
            InputBoxResult code = InputBox.Show("Enter debug code", "Eftpos Debugging");
            int eftCode = code.Text._Int();

            App.Session.EftposController.DebugAction = eftCode;
        }

        /// <summary>
        /// Runs a terminal function that carries no sale, such as logon or cutover, by sending an
        /// EftposAction built only from the action type.
        /// </summary>
        private void DoEftposAction(EftposAction.eAction action)
        {
            var eftposAction = new EftposAction(action);

            App.Session.EftposController.DoTransaction(eftposAction);
        }

        #endregion

        #region Reversal

        /// <summary>
        /// Starts a refund transaction that mirrors an earlier sale, found by sale id or by receipt
        /// barcode.
        /// </summary>
        private void DoReversalOfSale()
        {
            if (!CheckTransactionStatus()) { return; }

            var input = InputBox.Show("Original sale ID or barcode (on the bottom of the POS receipt)", "Please enter the original sale id or sale barcode to reverse");

            if (!input.OK) { return; }

            // Slashes are stripped from the input. Text that _Int turns into 0 is looked up as a
            // barcode, and any other value as a sale id, e.g. "1234" loads sale 1234.
            var textInput = input.Text.Replace("/", "");
            PosTransactionObj revTran = null;
            if (string.IsNullOrWhiteSpace(textInput)) { return; }


            if (textInput._Int() == 0)
            {
                // Not a numeric value of the sale id appropriate for reversal input
                revTran = _posController.GetTransaction(0, textInput);
            }
            else
            {
                // Numeric value of a valid sale id appropriate for reversal input
                revTran = _posController.GetTransaction(textInput._Int(), null);
            }

            // Sales holding gift vouchers, invalid, void or held sales stop the reversal. Only the
            // invalid case returns without a message.
            if(revTran.Items.Any(p => p.ItemType == RetailItem.eItemType.GiftVoucher))
            {
                NxDialogExtra.Exclamation(this, "This sale contains one or more Gift Voucher items and cannot be reversed", "Sale not reversable");
                return;
            }

            if(revTran.Status == PosTransaction.eStatus.Invalid) { return; }
            if(revTran.IsVoid)
            {
                NxDialogExtra.Exclamation(this, "This sale is void and cannot be reversed", "Sale not reversable");
                return;
            }

            if (revTran.Status == PosTransaction.eStatus.Hold)
            {
                NxDialogExtra.Exclamation(this, "This sale is on hold and cannot be reversed", "Sale not reversable");
                return;
            }

            // A fresh refund transaction is created, and the note records the original sale key
            // and guid so the reversal can be traced back.
            NewTransaction(PosTransaction.eTransactionType.Refund, false);
            Transaction.Note = $"Reversal of Sale {revTran.Pk_PosTransaction} ({revTran.NxGuid})";
            Transaction.Pk_Customer = revTran.Pk_Customer;
                        
            // Only lines with positive units are copied. Each is re-added with negated units at
            // its original list price ex, with booking, event, sequence and person keys carried
            // across.
            foreach (var revItem in revTran.Items.Where(p => p.Units > 0))
            {
                PosTransactionObj.Item newItem = Transaction.AddItem(revItem.RetailItem, -revItem.Units, revItem.UnitListPriceEx, 1);
                newItem.Pk_TourBooking = revItem.Pk_TourBooking;
                newItem.BookDateTime = revItem.BookDateTime;
                newItem.Pk_EventItem = revItem.Pk_EventItem;
                newItem.SequenceNum = revItem.SequenceNum;
                newItem.Pk_Person = revItem.Pk_Person;
                // A line discount is re-applied with its sign flipped. For example, 2 units with a
                // 3.00 ex discount become -2 units with a -3.00 discount.
                if (revItem.Pk_Item_Discount != 0 || revItem.LineDiscountEx != 0)
                {
                    Transaction.ApplyDiscountToItem(newItem, -revItem.LineDiscountEx, revItem.Pk_Item_Discount, revItem.DiscountNote);
                }

                // The customer link is restored only for membership and multi-use voucher lines
                // that had both a customer and a loyalty key. The line's sequence number is stored
                // in _SetCustomerItemSequenceNum before SetCustomerReference is called.
                if (revItem.ItemType == RetailItem.eItemType.Membership || revItem.ItemType == RetailItem.eItemType.MultiUseRetailVoucher)
                {
                    if (revItem.Pk_Customer != 0 && revItem.Pk_CustomerLoyalty != 0)
                    {
                        _SetCustomerItemSequenceNum = revItem.SequenceNum;
                        SetCustomerReference(revItem.Pk_Customer, revItem.Pk_CustomerLoyalty);
                    }
                }
            }

            // The reverse-sale flag is set only after all the lines have been added.
            Transaction.IsReverseSale = true;

            RefreshDisplay();
        }
        #endregion

        #region Tickets / etc

        /// <summary>
        /// Opens the voucher lookup popup with the scan text, then clears the action box.
        /// </summary>
        private void DoVoucherLookup(string details)
        {
            using (var frm = new popVoucherLookup())
            {
                // Every "%" in the scan text becomes "pti=", e.g. "%123" becomes "pti=123".
                var scanData = details.Replace("%", "pti=");
                frm.SetScanData(scanData);
                frm.ShowAsDialogue();
            }

            txtAction.EditValue = null;
        }

        /// <summary>
        /// Checks a scanned ticket or voucher through GateScanHelper, after rewriting its text, and
        /// clears the action box afterwards.
        /// </summary>
        private void DoVoucherScan(string details, bool showSuccess = true)
        {
            var scanData = details.Replace("%", "pti=");            
            // Empty scan data shows an error and returns before any check runs.
            if(!scanData._HasValue())
            {
                NxDialogExtra.Critical(this, "Please scan the Ticket/Voucher.", "No details entered.");
                return;
            }
            // Text starting with "/v" is lower-cased and every "v" is replaced with "rv", e.g.
            // "/V55" becomes "/rv55".
            if (scanData.ToLower().StartsWith("/v"))
            {
                scanData = scanData.ToLower().Replace("v", "rv");
            }
            
            GateScanHelper scanHelper = new GateScanHelper();
            scanHelper.CheckGateScan(this, scanData, showSuccess);

            txtAction.EditValue = null;
        }
        #endregion

        #region Foreign Funds


        /// <summary>
        /// Opens a dialogue to enter the amount and pay type, then adds a transaction payment for the foreign exchange and any cash rounding.
        /// </summary>
        private void DoForeignCash(string details)
        {
            using (var frm = new popForExAmount())
            {
                // Only pay types with ForexCash behaviour are offered, in DisplayOrder.
                List<PosPayType> exPayTypes = App.Cache.DB.PosPayType.Where(p => p.PayBehaviourE == (int)PosPayType.eBehaviour.ForexCash).OrderBy(p => p.DisplayOrder).ToList();
                frm.ShowAsDialogue(Transaction.Balance, exPayTypes);

                if (frm.DialogResult == DialogResult.OK)
                {
                    // The foreign amount is converted by dividing by the rate, and the balance is
                    // subtracted. For example, 20 at rate 1.9 against a 10.00 balance gives
                    // 0.526..., which rounds to 0.53. If RoundForCash gives 0.55 for the same
                    // value, the rounding payment is 0.02.
                    var roundedBalance = Math.Round(frm.AmountForEx / frm.ExchangeRate - Transaction.Balance, 2);
                    var cashRounding = App.Session.TaxCalculator.RoundForCash(frm.AmountForEx / frm.ExchangeRate - Transaction.Balance);
                    var rounding = cashRounding - roundedBalance;
                    
                    // The payment is added with the foreign amount and the exchange rate rather
                    // than a local amount and note.
                    Transaction.AddPayment(frm.SelectedItem, frm.AmountForEx, frm.ExchangeRate);

                    // Rounding is added only when the cash-rounded excess is not negative, meaning
                    // the tender covers the balance, and only when the difference is non-zero.
                    if (cashRounding >= decimal.Zero && rounding != decimal.Zero)
                    {
                        Transaction.AddPayment(PayTypeRounding, rounding, "Cash rounding");
                    }

                    RefreshDisplay();

                    TryCloseSale();
                }
            }
        }
        #endregion
        
        #region Discounts

        /// <summary>
        /// Offers the active discount items of the requested kind, line or whole sale, sorted by
        /// description, and passes the chosen item to ProcessDiscountItem.
        /// </summary>
        private void DoDiscount(ePosAction action, string details)
        {
            List<RetailItem> discounts = null;
            if (action == ePosAction.DiscountLine)
            {
                discounts = App.Cache.DB.RetailItem.Where(p => p.ItemTypeE == (int)RetailItem.eItemType.DiscountLine && p.Active).OrderBy(p => p.ItemDesc).ToList();
            }
            else
            {
                discounts = App.Cache.DB.RetailItem.Where(p => p.ItemTypeE == (int)RetailItem.eItemType.DiscountSale && p.Active).OrderBy(p => p.ItemDesc).ToList();
            }
            using (popDiscounts frm = new popDiscounts())
            {
                frm.ShowAsDialogue(discounts);
                if (frm.DialogResult == DialogResult.OK)
                {
                    ProcessDiscountItem(frm.SelectedItem);
                }
            }
        }

        #endregion

        #region OpenGate

        /// <summary>
        /// The open-gate popup is created on first use and kept in popOpenGateForm, so later calls
        /// show the same instance modally again.
        /// </summary>
        private void DoOpenGate()
        {
            if (popOpenGateForm == null)
            {
                popOpenGateForm = new popOpenGate();
            }
            popOpenGateForm.ShowDialog();
        }

        #endregion

        #region ShowCustomerForm and CustomerLookup
        private bool ShowCustomerForm(int sequenceNumber, bool useQuickSearch, RetailItem.eItemType itemType = RetailItem.eItemType.MultiUseRetailVoucher)
        {
            return true;
        }

        /// <summary>
        /// Lets the user pick a person in AddPersonForm and sets them on the sale. It returns true
        /// only when the dialog ends with OK.
        /// </summary>
        private bool ShowCustomerForm(string details)
        {
            using (var f = new AddPersonForm("Select", ""))
            {
                f.ShowAsDialogue();

                if (f.DialogResult == DialogResult.OK)
                {
                    Transaction.Pk_Person = f.Fk_Person;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Searches memberships and applies the chosen one to the sale, either as promotion codes
        /// or as one unit of its discount PLU, then sets the sale's person.
        /// </summary>
        private void ShowCustomerLookupForm(string details, string keyPressed)
        {
            // Text holding "=" that does not start with "fk_" is cut to the trimmed part after
            // "=", e.g. "id= 77" becomes "77". The pressed key is then appended to the search
            // text.
            if (details.Contains("=") && !details._StartsWith("fk_"))
            {
                details = details.TextAfter("=").Trim();
            }
            using (MembershipLookupForm f = new MembershipLookupForm(details + keyPressed))
            {
                f.ShowDialog(this);
                // Nothing is changed unless the dialog returns OK with a selection.
                if (f.DialogResult == DialogResult.OK && f.SearchSelection != null)
                {
                    if (f.UsePromo)
                    {
                        ApplyPromotion(f.SearchSelection.PromoCodes);
                    }
                    else
                    {
                        AddItemByPluOrBarCode(f.SearchSelection.DiscountPLU.ToString(), "1", 0, null);
                    }

                    // The sale's person comes from the selection whichever branch ran, and the
                    // customer panel is refreshed to show it.
                    Transaction.Pk_Person = f.SearchSelection.Fk_Person;
                    RefreshCustomerInfo();
                }
            }
        }
        #endregion
    }
}
