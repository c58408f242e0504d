/*
 * Builds the EFTPOS request for a payment from the sale balance and pay type, and carries the POS
 * screen's complete-sale, customer, promotion, tour-code, second-screen and gift-voucher steps.
 * CreateEftposAction picks a purchase, cashout or refund from the sign of the balance rounded to
 * cents, and returns null after a warning when the pay type can't serve that case. Several steps
 * replace or edit the shared Transaction; GetTransaction loads one and attaches the status-change
 * handler that prompts for a tour code when payments begin. RefreshSecondDisplay creates or
 * resizes a customer-facing form on another monitor, and CheckGiftVoucherProcessOK cuts gift
 * voucher lines down to the sale value before it closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using WelraRix.Base.Extensions;
using WelraRix.Server.Database;
using WelraRix.Eftpos.Base;
using WelraRix.Components.Classes;
using WelraRix.App.Data.POS;
using WelraRix.InternalAPI;
using WelraRix.App.Forms.Shell;
using WelraRix.Components.GUI;

namespace WelraRix.App.Forms.Pos
{
    public partial class PosForm : NxForm
    {
        private EftposAction CreateEftposAction(PosPayType payType)
        {
            // Starts at the enum's zero value; the zero and negative branches below leave it there
            // for behaviours they don't list.
            EftposAction.eAction action = 0;
            // Rounding to cents means a balance such as 0.004 counts as zero and is treated as a
            // cashout.
            decimal txAmount = Math.Round(this.Transaction.Balance, 2);
            if (txAmount > 0)
            {
                //--Purchase
                switch (payType.Behaviour)
                {
                    case PosPayType.eBehaviour.Eftpos:
                        action = EftposAction.eAction.Purchase;
                        break;
                    case PosPayType.eBehaviour.EftposQRDisplay:
                        action = EftposAction.eAction.QRCodeDisplay;
                        break;
                    case PosPayType.eBehaviour.EftposQRScan:
                        action = EftposAction.eAction.QRCodeScan;
                        break;
                    default:
                        // Only the purchase branch rejects unknown behaviours; the result is null
                        // and the caller gets no action.
                        var err = $"The payment type behaviour '{payType.Behaviour}' is invalid for Eftpos";
                        NxDialogExtra.Exclamation(this, err, "Invalid Payment Behaviour");
                        return null;
                }
            }

            if (txAmount == 0)
            {
                //--Cashout
                switch (payType.Behaviour)
                {
                    case PosPayType.eBehaviour.Eftpos:
                        action = EftposAction.eAction.Cashout;
                        break;
                    case PosPayType.eBehaviour.EftposQRDisplay:
                    case PosPayType.eBehaviour.EftposQRScan:
                        // QR payments can't pay out cash, so a zero balance with a QR pay type
                        // yields null.
                        string err = "Cashout is not available with QR type payment types";
                        NxDialogExtra.Exclamation(this, err, "Cashout not available");
                        return null;
                }
                
            }

            if (txAmount < 0)
            {
                //--Refund
                switch (payType.Behaviour)
                {
                    case PosPayType.eBehaviour.Eftpos:
                    action = EftposAction.eAction.Refund; 
                        break;
                    case PosPayType.eBehaviour.EftposQRDisplay:
                    case PosPayType.eBehaviour.EftposQRScan:
                        // Both QR behaviours refund through the same QR refund action, whether the
                        // code was displayed or scanned.
                        action = EftposAction.eAction.QRCodeRefund;
                        break;
                }

            }


            //--Surcharge based on payment type
            decimal surcharge;
            switch (payType.Behaviour)
            {
                case PosPayType.eBehaviour.EftposQRDisplay:
                case PosPayType.eBehaviour.EftposQRScan:
                    // Forcing zero here means the surcharge item lookup below is skipped for QR
                    // payments.
                    surcharge = 0;  //--to save checks below
                    break;
                default:
                    // The stored surcharge is a percentage turned into a fraction, e.g. 1.5
                    // becomes 0.015.
                    surcharge = payType.Surcharge.Val() / 100;
                    break;
            }
            
            var surchargePlu = App.Session.SysSettings.Pos_PaymentSurchargePLU;
            if (surcharge != 0)
            {
                // A surcharge needs a retail item with the configured PLU; it is looked up in the
                // cached item list.
                var surchargeItem = App.Cache.DB.RetailItem.Where(p => p.PLUcode == surchargePlu).FirstOrDefault();
                if (surchargeItem == null || surchargeItem.Active == false)
                {
                    string msg = "The POS item required for payment surcharge (PLU Code: {0}) could not be found or is not active.{/}Check the system setting - 'Payment surcharge PLU code'{//}The payment surcharge has been set to 0%".FormatEx(surchargePlu);
                    NxDialogExtra.Exclamation(this, msg, "Payment surcharge PLU code not configured correctly");
                    // The action is still created, just without a surcharge, so the payment can go
                    // ahead.
                    surcharge = 0;
                }
            }


            return new EftposAction(action, txAmount,surcharge);
        }


        /// <summary>
        /// Returns true only when the balance is zero to four decimals, the sale is still adding
        /// items or payments, and, when askUser is set, the user chooses to complete; a true result
        /// then closes the sale.
        /// </summary>
        private bool CompleteSale(bool askUser)
        {
            //--returns true if sale is completed, false otherwise
            bool result = true;
            if (Math.Round(this.Transaction.Balance, 4) == 0)
            {
                if (this.Transaction.Status == PosTransaction.eStatus.AddingPayments || Transaction.Status == PosTransaction.eStatus.AddingItems)
                {
                    if (askUser)
                    {
                        var msg = "The balance of the sale is $0, do you just want to complete the sale without adding a payment ?";
                        if (NxDialogExtra.YesNo(this, msg, "Complete Sale ?", true, "Complete Sale", "Add Payment") == DialogResult.No)
                            result = false;
                    }
                }
                else
                    result = false;
            }
            else
                result = false;

            // With askUser set, a failed check returns false silently; without it, the user is
            // told why the sale can't be completed.
            if (!askUser && result == false)
            {
                string msg = "The 'Complete sale' function can only be used if the transaction has a balance of <b>$0</b> and the status is <b>'Adding Payments'</b> or <b>'Adding Items'</b>";
                NxDialogExtra.Exclamation(this, msg, "Cannot run 'Complete Sale'");
            }

            if (result == true)
                this.TryCloseSale(); 
            return result;
        }

        private void Customers()
        {
            App.Forms.PokeForm(this, eNxForms.Person, null, null, true, false);
        }

        /// <summary>
        /// Looks up a person from a scanned tag, room number or person number and makes them the
        /// sale's customer; a cancelled or blank entry does nothing.
        /// </summary>
        private async void PersonIdentifier()
        {
            //--Scan room id, room card id or person nr
            var prompt = "Scan RfID tag, scan or enter room number";
            InputBoxResult reply = WelraRix.Components.GUI.InputBox.Show(prompt, "Set identifier");
            if (reply.OK && reply.Text.HasValue())
            {
                var person = await _PersonAPI.Get_ByIdentifier(reply.Text.Trim());
                // A returned object with Fk_Person of 0 counts the same as no match.
                if (person == null || person.Fk_Person == 0)
                {
                    NxDialog.Exclamation(this, $"Could not find a reference to '{reply.Text.Trim()}'", "Reference not found");
                    return;
                }
                else
                {
                    Transaction.Pk_Person = person.Fk_Person;
                    RefreshCustomerInfo();
                    return;
                }
            }
        }

        /// <summary>
        /// Gathers promo codes from all memberships of the sale's person and applies them as one
        /// comma list; nothing happens when the sale has no primary person.
        /// </summary>
        private async void BtnPromotion_Click(object sender, EventArgs e)
        {
            if (this.Transaction.PrimaryPerson != null)
            {
                var memberships = await _MembershipAPI.Get_Memberships(this.Transaction.Pk_Person);

                List<string> allPromoCodes = new List<string>();
                memberships.ForEach(p =>
                {
                    // Codes are lowercased before splitting so that Distinct below merges case
                    // variants, e.g. "A,b" and "B,c" give "a,b,c".
                    allPromoCodes.AddRange(p.PromoCodes.ToLower().SplitCsv());
                });
                var promoCodes = allPromoCodes.Distinct().ToList()._Join(",");

                ApplyPromotion(promoCodes);
            }
        }

        private void DoTourCommission()
        {
            using (popTourCommission pop = new popTourCommission())
            {
                pop.ShowAsDialogue();
                // The popup leaves Fk_PosTransaction above zero only when a transaction should be
                // loaded; it then replaces the current one.
                if (pop.Fk_PosTransaction > 0)
                {
                    this.GetTransaction(pop.Fk_PosTransaction);
                    this.RefreshDisplay();
                }
            }
        }

        private void DoSetTourCode()
        {
          if ( Transaction == null)
              return;


          using (popTourCode pop = new popTourCode())
          {
            // The popup receives the current transaction id and tour code; the code is only
            // written back to the sale on OK.
            pop.ShowAsDialogue(Transaction.Pk_PosTransaction, Transaction.TourCode );
            if ( pop.DialogResult == DialogResult.OK)
            {
              Transaction.TourCode = pop.TourCode;
              this.RefreshDisplay();
            }
            // The shell's current tour code is copied from the popup whatever the dialog result.
            App.Forms.MdiParent.CurrentTourCode = pop.TourCode;
          }
        }
        void Transaction__StatusChange(object sender, PosTransaction.eStatus newStatus, PosTransaction.eStatus oldStatus)
        {
            // Prompts only on the step from adding items to adding payments, and only when both
            // the machine and system settings turn tour codes on.
            if ( newStatus == PosTransaction.eStatus.AddingPayments &&  
                 oldStatus == PosTransaction.eStatus.AddingItems && 
                 App.Session.SettingsMachine.POS_UseTourCode &&
                 App.Session.SettingsIbis.System_RetailTourCommission)
            {
                using (popTourCode pop = new popTourCode())
                {
                    pop.ShowDialog();
                    App.Forms.MdiParent.CurrentTourCode = pop.TourCode;
                    // The popup's code is stored on both the shell and the sale with no check of
                    // the dialog result.
                    this.Transaction.TourCode = pop.TourCode;
                }
            }

          
        }
        private void GetTransaction(int transactionID, string nxGuid = null)
        {
          Transaction = _posController.GetTransaction(transactionID, nxGuid);
          // Subscribing after the assignment attaches the handler to the newly loaded transaction
          // object.
          Transaction._StatusChange += Transaction__StatusChange;
        }

        private void RefreshSecondDisplay(int dataRowCount, int selectedItemSequenceNum, int focusRow, PosTransactionObj transaction)
        {
            if (App.Session.SettingsMachine.POS_DisplayOnSecondScreen)
            {
                var thisScreen = Screen.FromControl(this);

                // Picks the last screen that isn't the one showing this form; with a single
                // monitor nothing is shown.
                var otherScreen = Screen.AllScreens.LastOrDefault(s => !s.Equals(thisScreen));
                if (otherScreen != null)
                {
                    NxForm nxForm = App.Forms.MdiParent.NxFormList().Where(p => p.NxFormEnum == eNxForms.NxPosSecondScreen).FirstOrDefault();
                    bool isNewForm = false;
                    if (nxForm == null)
                    {
                        // No new display is opened for a sale at or past Completed, relying on the
                        // status enum's order.
                        if (transaction.Status >= PosTransaction.eStatus.Completed)
                            return;

                        nxForm = new popSecondPosDisplay();
                        isNewForm = true;
                    }

                    decimal scale;
                    // A missing or unparsable scale setting falls back to full size.
                    if (!decimal.TryParse(App.Session.SettingsMachine.POS_DisplayScaleOnSecondScreen, out scale))
                        scale = (decimal)1.0;
                    nxForm.StartPosition = FormStartPosition.Manual;
                    // The scale applies to the size only; the form is placed at the top-left
                    // corner of the other screen.
                    nxForm.Left = otherScreen.Bounds.Left;
                    nxForm.Top = otherScreen.Bounds.Top;
                    // Size is the other screen's bounds times the scale, e.g. 1920 x 1080 at 0.5
                    // gives 960 x 540; Convert.ToInt32 rounds fractions to the nearest integer.
                    nxForm.Width = Convert.ToInt32(otherScreen.Bounds.Width * scale);
                    nxForm.Height = Convert.ToInt32(otherScreen.Bounds.Height * scale);
                    
                    // An existing display is only resized and refreshed; a new one is shown owned
                    // by this form.
                    if (isNewForm)
                        nxForm.Show(this);

                    ((popSecondPosDisplay)nxForm).RefreshDisplay(DisplayData(), dataRowCount, selectedItemSequenceNum, focusRow, transaction);
                }
            }
        }

        private void CloseSecondPosScreen()
        {
                // Disposes the second-screen form if one is open, so the next RefreshSecondDisplay
                // builds a fresh one.
                NxForm nxForm = App.Forms.MdiParent.NxFormList().Where(p => p.NxFormEnum == eNxForms.NxPosSecondScreen).FirstOrDefault();
                if (nxForm != null)
                {
                    nxForm.Dispose();
                    nxForm = null;
                }
        }
        /// <summary>
        /// Preempt -  If user exits sale when gift voucher has higher value than sale, then complete sale with a credit balance on the gift voucher
        /// </summary>
        /// <param name="adjustGiftVoucher"></param>
        /// <returns></returns>
        private bool CheckGiftVoucherProcessOK(bool adjustGiftVoucher = true)
        {
            // A balance of zero or more means vouchers don't exceed the sale, so there is nothing
            // to trim.
            if (Transaction.Balance >= 0)
                return true;
            // Only gift voucher lines with a negative total are redemptions; ToList copies them,
            // so removing lines from Items below doesn't disturb the loop.
            var voucherLines = Transaction.Items.Where(p => p.ItemType == RetailItem.eItemType.GiftVoucher && p.LineTotalInc < 0).ToList();
            if (voucherLines.Count == 0)
                return true;
            // A sale made up of one voucher line alone is left as is.
            if (voucherLines.Count == 1 && this.Transaction.Items.Count == 1)
                return true;
            var itemValue = voucherLines.Sum(p => p.LineTotalInc);
            // Subtracting the negative voucher total gives the sale value without vouchers, e.g.
            // items 30 and a voucher of -50 give a balance of -20 and a value of -20 - (-50) = 30.
            var newValue = this.Transaction.Balance - itemValue;
            foreach (var voucherLine in voucherLines)
            {
                var voucherValue = -voucherLine.LineTotalInc;

                // Once earlier vouchers have covered the sale, any further voucher line is dropped
                // from the sale.
                if (newValue == 0)
                {
                    this.Transaction.Items.Remove(voucherLine);
                }
                else if (voucherValue <= newValue)
                {
                    // A voucher no larger than what is still owed is used in full, e.g. a 10
                    // voucher against 30 leaves 20 to cover.
                    newValue = newValue - voucherValue;
                    continue;
                }
                else
                {
                    // The voucher covers only what is still owed; the rest stays as credit, e.g. a
                    // 50 voucher against 30 leaves 20.
                    var gift = newValue;
                    var remainingGift = voucherValue - gift;
                    //--we have some gift balance left over
                    var msg = $"Gift voucher '{voucherLine.VoucherReference}' has a balance higher than the value of the sale.\r\n\r\nRemaining balance on gift voucher:  {remainingGift:$0.00}";
                    // Choosing to edit the sale returns false before the line is changed, leaving
                    // this and later voucher lines untouched, though lines removed earlier stay
                    // removed.
                    if (NxDialogExtra.YesNo(this, msg, "Gift Voucher Redemption", true
                                            , "Complete sale (Gift voucher maintains a credit balance)", "Edit/Add more items to sale") == DialogResult.No)
                        return false;
                    //--recalc item
                                voucherLine.UnitListPriceEx = App.Session.TaxCalculator.RemoveTax(-gift) * voucherLine.Units;
                                this.Transaction.RecalcItem(voucherLine);
                    newValue = newValue - gift;
                }

            }
            this.RefreshDisplay();
            
            return true;

        }
        


        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}
