/*
 * Handles several point-of-sale actions: redeeming admission-ticket sales and gift vouchers,
 * opening the cash drawer, printing thermal reports and kitchen dockets, crediting accounts or
 * people, taking online card payments, applying promotions and checking payments for integrated
 * eftpos. Most actions work on the form's shared Transaction and end with RefreshDisplay so the
 * screen shows the new state. The credit actions first call NewTransaction to replace the current
 * sale with an Exchange, then add a negative payment and save it. Sales and vouchers come from
 * _posController, while pay types, retail items and accounts come from App.Cache.DB. Each modal
 * dialog's result decides whether the next step runs.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WelraRix.App.Communication;
using WelraRix.App.Communication.UrlTemplates;
using WelraRix.App.Data.POS;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Printing;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.Components.Interfaces;
using WelraRix.DTO.Application;
using WelraRix.DTO.Director;
using WelraRix.DTO.Public;
using WelraRix.Server.Database;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.ComponentModel;
using WelraRix.Utility;

namespace WelraRix.App.Forms.Pos {
	public partial class PosForm : WelraRix.App.Forms.Shell.NxForm {

		#region Redeem Sale (Admission Ticket) and Gift Vouchers

		/// <summary>
		///   User has clicked Redeem Sale
		/// </summary>
		/// <param name="saleRef"></param>
		private void RedeemAdmissionTickets(string saleRef) {
			// Nothing happens unless CheckTransactionStatus returns true.
			if(!CheckTransactionStatus()) return;
			int scanSaleId;
			// With no reference passed in, the user is prompted. Cancelling or entering nothing
			// ends without any message.
			if(!saleRef._HasValue()) {
				var iResult = InputBox.Show("Sale # to redeem", "Admission Ticket Sale Reference");
				if(!iResult.OK || iResult.Text.Empty()) return;
				saleRef = iResult.Text;
			}
			// Removes the escape character, every '=' and the TicketsSaleAdmission command text,
			// so a scanned code made of that text followed by "=1234" becomes "1234" before it is
			// converted to a sale id.
			saleRef = this.InputWithoutEscapeChar(saleRef).Replace("=", "").Replace(WelraRix.Base.Extensions.EnumEx.GetDescription(ePosCommand.TicketsSaleAdmission), "");
			scanSaleId = saleRef._Int();
			var posTrans = _posController.GetTransaction(scanSaleId);
			// Rejects void sales and any status that sorts below Completed. This relies on the
			// eStatus values being ordered by progress.
			if(posTrans.IsVoid || posTrans.PosStatusE < (int)PosTransaction.eStatus.Completed) {
				NxDialogExtra.Critical(this, $"The ticket(s) for Sale #{scanSaleId} cannot be scanned as the transaction is either void or not completed.", "Cannot continue");
				return;
			}
			var admissionTickets = posTrans.Items.Where(p => p.ItemTypeE == (int)PosTransactionObj.eItemType.AdmissionTicket).ToList();
			if(admissionTickets.Any()) {
				StringBuilder itemDescriptions = new StringBuilder();
				// Lines are grouped by description and their units summed. For example, two
				// "Adult" lines of 2 and 1 units plus one "Child" line of 1 unit give "3 x Adult",
				// "1 x Child" and a total of 4.
				var items = admissionTickets.OrderBy(p => p.Description).GroupBy(p => p.Description).OrderBy(p => p.Key).ToList();
				int iTotalUnits = 0;
				foreach(var item in items) {
					int iUnits = item.Sum(p => p.Units);
					iTotalUnits += iUnits;
					itemDescriptions.AppendLine($"{iUnits} x {item.Key}");
				}
				// The total is only known after the loop, so it is inserted at the start of the
				// text afterwards.
				itemDescriptions.Insert(0, $"Total units : {iTotalUnits}{Environment.NewLine}{Environment.NewLine}");
				if(this.YesNo(itemDescriptions.ToString(), $"The following tickets have been found for Sale #{posTrans.Pk_PosTransaction} :", false, "Scan now", "Cancel", System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes) {
					GateScanHelper gateScanHelper = new GateScanHelper();
					// Only lines with positive units go to the gate scan. Lines with zero or
					// negative units still appear in the summary above.
					gateScanHelper.CheckMultipleAdmissionTickets(this, admissionTickets.Where(p => p.Units > 0).ToList(), posTrans.Pk_PosTransaction, true);
				}
			} else {
				NxDialogExtra.Exclamation(this, $"No Admission tickets could be found in the sale #{scanSaleId}", "No Admission Tickets found");
			}
		}

		/// <summary>
		///   User has sale gift voucher ref into text box
		/// </summary>
		/// <param name="voucherRef"></param>
		private void RedeemGiftVoucher(string voucherRef) {
			if(!CheckTransactionStatus()) return;
			if(!voucherRef._HasValue()) {
				var iResult = InputBox.Show("Gift Voucher reference", "Gift voucher to redeem");
				if(!iResult.OK || iResult.Text.Empty()) return;
				// Only a typed reference is trimmed and stripped of slashes and spaces. A
				// reference passed in by the caller is used as it stands.
				voucherRef = iResult.Text.Trim().Replace("\\", "").Replace("/", "").Replace(" ", "");
			}
			RedeemGV(voucherRef);
			// Runs even when RedeemGV returned early, so any error set on the transaction is
			// shown.
			RefreshDisplay();
		}

		/// <summary>
		/// Checks the voucher and chooses the retail item to credit. It then adds one line of -1
		/// unit priced at the remaining balance, so the sale total drops by that balance.
		/// </summary>
		private void RedeemGV(string voucherRef) {
			var vouchDTO = _posController.GetGiftVoucher(voucherRef);
			// A PosTransID of 0 is treated as no voucher found, and the method returns without any
			// message.
			if(vouchDTO.PosTransID == 0) {
				return;
			}
			// Compares against today's date, so a voucher whose expiry date is today is still
			// accepted.
			if(vouchDTO.ExpiryDate < DateTime.Today) {
				NxDialogExtra.Critical(this, $"The gift voucher '{voucherRef}' expired on {vouchDTO.ExpiryDate : ddd d MMM yyyy}", "The Gift Voucher expired");
				return;
			}
			if(vouchDTO.VoucherBalance == 0) {
				NxDialogExtra.Critical(this, $"The gift voucher '{voucherRef}' has already been fully redeemed.{Environment.NewLine}{Environment.NewLine}{vouchDTO.RedeemableError}", "Voucher has been fully redeemed");
				return;
			}
			var transOrig = this._posController.GetTransaction(vouchDTO.PosTransID);
			var item = transOrig.Items.Where(p => p.Pk_PosTransItem == vouchDTO.PosTransItemID).FirstOrDefault();
			RetailItem retailItem;
			// An explicit redeem item key takes priority. Otherwise the item is matched by PLU,
			// and ordering by Active descending puts active items ahead of inactive ones.
			if(vouchDTO.Fk_RetailItemGVRedeem > 0) {
				retailItem = App.Cache.DB.RetailItem.Where(p => p.PrimaryKey == vouchDTO.Fk_RetailItemGVRedeem).SingleOrDefault();
			} else {
				//there arent any vouchers which map to a specific plu... yet
				//So need to give credit to the most recent (Active) item found, based on plu.
				retailItem = App.Cache.DB.RetailItem.Where(p => p.PLUcode == vouchDTO.RedeemPLU).OrderByDescending(p => p.Active).FirstOrDefault();
			}
			// Unlike the voucher checks above, this failure is shown as the transaction's
			// last-action error, not as a dialog.
			if(retailItem == null) {
				this.Transaction.Error_LastAction = "A retail item for the Gift Voucher being redeemed could not be found !";
				RefreshDisplay();
				return;
			}
			// Stops the same voucher reference from being added twice to the current transaction.
			// A repeat scan does nothing and shows no message.
			var checkAlreadyRedeemed = this.Transaction.Items.Where(p => p.VoucherReference == voucherRef).FirstOrDefault();
			if(checkAlreadyRedeemed == null) {
				// The voucher balance is converted with RemoveTax before it becomes the line
				// price, in the same way AddEventItems passes an ex-tax unit price to AddItem.
				decimal price = App.Session.TaxCalculator.RemoveTax(vouchDTO.VoucherBalance);

				// A unit count of -1 makes this a credit line, so the whole remaining balance is
				// redeemed in one go.
				var newItem = this.Transaction.AddItem(retailItem, -1, price, 1, false);
				if(newItem != null) {
					// Links the credit line back to the original voucher sale line and records the
					// reference that the duplicate check above searches for.
					newItem.Pk_PosTransItem_Redeem = vouchDTO.PosTransItemID;
					newItem.VoucherReference = voucherRef;
					newItem.VoucherMessage = StringEx.FormatEx("Redeem voucher {0} from sale {1}", voucherRef, vouchDTO.PosTransID);
					newItem.Description = vouchDTO.ItemName;
					this.RefreshCustomerInfo();
				}
			}

		}

		/// <summary>
		///   Open the cash draw
		/// </summary>
		private void OpenCashDraw() {
			try {
				//First check legacy 'USB Draw Kicker' setting
				if(App.Session.SettingsMachine.CashDrawer == "USB Draw Kicker") {
					string errOut;
					string comPort = App.Session.SettingsMachine.CashDrawerKickerComPort;
					var legacyFunctionsHelper = new LegacyFunctions();
					if(!legacyFunctionsHelper.OpenCashDrawerWithKicker(comPort, out errOut)) {
						NxDialogExtra.Critical(this, errOut, "Error opening cash drawer");
					}
				} else {
					//New printer commands open draw
					int drawer = StringEx.NumbersOnly(App.Session.SettingsMachine.CashDrawer)._Int();
					string receiptPrinter = App.Session.SettingsMachine.ReceiptPrinter;
					if(drawer == 1 || drawer == 2) {
						if(receiptPrinter._HasValue()) {
							TextPrinter.OpenCashDrawer(receiptPrinter, drawer);
						}
					}
				}
			} catch(Exception ex) {
				// Shows the base exception's message so that the innermost cause is reported.
				NxDialogExtra.Critical(this, $"Error opening cash drawer:{Environment.NewLine}{ex.GetBaseException().Message}", "Error");
			}
		}

		/// <summary>
		/// Asks for a date and prints the day sales report to the receipt printer. Cancelling the
		/// date dialog prints nothing. The tour and user report methods below work the same way
		/// with their own URL template.
		/// </summary>
		private void DaySalesReport() {
			using(popDate pop = new popDate()) {
				pop.ShowAsDialogue();
				if(pop.DialogResult == System.Windows.Forms.DialogResult.OK) {
					var urlBase = new ReportsUrl_DaySales(pop.SelectedDate);
					ThermalReport.Print(urlBase, true, App.Session.SettingsMachine.ReceiptPrinter);
				}
			}
		}

		private void TourSalesReport() {
			using(popDate pop = new popDate()) {
				pop.ShowAsDialogue();
				if(pop.DialogResult == System.Windows.Forms.DialogResult.OK) {
					var urlBase = new ReportsUrl_TourSales(pop.SelectedDate);
					ThermalReport.Print(urlBase, true, App.Session.SettingsMachine.ReceiptPrinter);
				}
			}
		}

		private void UserSalesReport() {
			using(popDate pop = new popDate()) {
				pop.ShowAsDialogue();
				if(pop.DialogResult == System.Windows.Forms.DialogResult.OK) {
					var urlBase = new ReportsUrl_UserSales(pop.SelectedDate);
					ThermalReport.Print(urlBase, true, App.Session.SettingsMachine.ReceiptPrinter);
				}
			}
		}


		private void DoAccountCredit() {
			// Crediting is only allowed when the screen's transaction is New or Posted.
			if(Transaction.Status != PosTransaction.eStatus.New && Transaction.Status != PosTransaction.eStatus.Posted) {
				Transaction.Error_LastAction = "'Account credit' can only be run if the screen is in Status: New or Posted";
				this.RefreshDisplay();
				return;
			}
			// If more than one pay type has Account behaviour, the first one returned from the
			// cache is used.
			var accountPayment = App.Cache.DB.PosPayType.Where(p => p.PayBehaviourE == (int)Server.Database.PosPayType.eBehaviour.Account).FirstOrDefault();
			if(accountPayment == null) {
				var sb = new StringBuilder("There are no Payment Types set with a behaviour of 'Account'")
					.AppendLine().AppendLine("This needs to be set up before you can credit an Account");
				NxDialogExtra.Critical(this, sb.ToString(), "Missing Payment Type");
				return;
			}
			using(popChargeToAccount pop = new popChargeToAccount()) {
				// Active accounts are loaded into a list before AccountUse filters them in memory
				// to those usable at the POS.
				var accounts = App.Cache.DB.Account.Where(p => p.Active).ToList().Where(p => p.AccountUse(Server.Database.Account.eAccUse.PosAccount)).ToList();
				//show the form
				pop.ShowAsDialogue(accounts, Transaction.Balance, Transaction.Note);
				if(pop.DialogResult == System.Windows.Forms.DialogResult.OK) {
					//add an exchange
					this.NewTransaction(PosTransaction.eTransactionType.Exchange, true);
					//add the payment to the exchange (will post to accounts)
					string payCode = "Ref:" + pop.AccountCode;
					Transaction.Note = pop.Note;
					Transaction.Status = PosTransaction.eStatus.AddingPayments;
					// The credited amount is stored as a negative payment, so crediting 50 records
					// -50 against the chosen account.
					Transaction.AddPayment(accountPayment, -(pop.ChargeToAccount), payCode, pop.AccountCode, null, pop.Pk_Account);
					this.SaveTransaction();
					RefreshDisplay();
				}
			}
		}

		private void DoPersonCredit() {
			if(Transaction.Status != PosTransaction.eStatus.New && Transaction.Status != PosTransaction.eStatus.Posted) {
				Transaction.Error_LastAction = "'Account credit' can only be run if the screen is in Status: New or Posted";
				this.RefreshDisplay();
				return;
			}
			var personPayment = App.Cache.DB.PosPayType.Where(p => p.PayBehaviourE == (int)Server.Database.PosPayType.eBehaviour.Person).FirstOrDefault();
			if(personPayment == null) {
				var sb = new StringBuilder("There are no Payment Types set with a behaviour of 'Person'")
					.AppendLine().AppendLine("This needs to be set up before you can credit an Account");
				NxDialogExtra.Critical(this, sb.ToString(), "Missing Payment Type");
				return;
			}
			using(popChargePerson pop = new popChargePerson()) {
				//show the form
				pop.ShowAsDialogue();
				// A zero or negative amount is ignored even when the dialog returns OK.
				if(pop.DialogResult == System.Windows.Forms.DialogResult.OK && pop.Amount > 0) {
					//add an exchange
					this.NewTransaction(PosTransaction.eTransactionType.Exchange, true);
					//add the payment to the exchange (will post to accounts)
					string payCode = "Ref:" + pop.PersonName;
					Transaction.Status = PosTransaction.eStatus.AddingPayments;
					// Unlike account credit, no note is copied, and the person key is passed in
					// place of an account code.
					Transaction.AddPayment(personPayment, -(pop.Amount), payCode, null, pop.Fk_Person);
					this.SaveTransaction();
					RefreshDisplay();
				}
			}
		}

		/// <summary>
		/// Saves one exchange that holds a negative Person payment for each settlement item, with
		/// the primary person set on the transaction. This method has no status check, and an empty
		/// item list saves an exchange with no payments.
		/// </summary>
		private void AddPersonSettlement(Poke_PersonSettlement settlements) {
			var personPayment = App.Cache.DB.PosPayType.Where(p => p.PayBehaviourE == (int)Server.Database.PosPayType.eBehaviour.Person).FirstOrDefault();
			if(personPayment == null) {
				var sb = new StringBuilder("There are no Payment Types set with a behaviour of 'Person'")
					.AppendLine().AppendLine("This needs to be set up before you can credit an Account");
				NxDialogExtra.Critical(this, sb.ToString(), "Missing Payment Type");
				return;
			}
			this.NewTransaction(PosTransaction.eTransactionType.Exchange, true);
			Transaction.Status = PosTransaction.eStatus.AddingPayments;
			Transaction.Pk_Person = settlements.Fk_Person_Primary;
			foreach(var settlement in settlements.Items) {
				string payCode = "Ref:" + settlement.PersonName;
				Transaction.AddPayment(personPayment, -(settlement.Amount ), payCode, null, settlement.Fk_Person);
			}
			this.SaveTransaction();
			RefreshDisplay();
		}

		private void PrintOrderSummary() {
			// Saving first makes sure the transaction has a primary key for the receipt URL.
			SaveTransaction();
			var urlBase = new ReportsUrl_SaleReceipt(this.Transaction.Pk_PosTransaction, Transaction.UserCode);
			ThermalReport.Print(urlBase, true, App.Session.SettingsMachine.ReceiptPrinter);
		}

		private string PrintKitchenDockets() {
			string text = "";
			// Only an unsaved transaction is saved, so the dockets refer to a stored sale.
			if(this.Transaction.Pk_PosTransaction == 0) {
				SaveTransaction();
			}
			DocketPrintingHelper docketerHelper = new DocketPrintingHelper();
			// When SetDocketList returns false, or the dialog is cancelled, no dockets print and
			// an empty string is returned. Otherwise the printed text is returned.
			if(docketerHelper.SetDocketList(this.Transaction)) {
				using(popPostSale pop = new popPostSale()) {
					if(pop.ShowAsDialogue(docketerHelper.DocketDataList,this.Transaction.Note) == System.Windows.Forms.DialogResult.OK) {
						Transaction.Note = pop.Note;
						text = docketerHelper.PrintDockets(pop.Buzzer1Text, pop.Buzzer2Text, pop.Buzzer3Text, pop.Note);
					}
				}
			}
			return text;
		}

		private void EditSaleNote() {
			if(Transaction == null) return;
			using(popNote pop = new popNote()) {
				pop.ShowAsDialog(Transaction.Note);
				if(pop.DialogResult == System.Windows.Forms.DialogResult.OK) {
					Transaction.Note = pop.Note;
				}
				// Refreshes whether the dialog was confirmed or cancelled.
				RefreshDisplay();				
			}
		}

		private void AddEventItems() {
			using(popEvent pop = new popEvent()) {
				pop.ShowAsDialogue();
				if (pop.UserSelection!=null) {
					bool bAdded = false;
					// Only selections with a positive unit count become sale lines. A selection
					// with no matching retail item is skipped without any message.
					foreach (var evt in pop.UserSelection.Where(p => p.Units>0)) {
						RetailItem retailItem = App.Cache.DB.RetailItem.Where(p => p.PrimaryKey == evt.Pk_RetailItem).FirstOrDefault();
						if(retailItem!=null) {
							var newItem = this.Transaction.AddItem(retailItem, evt.Units._IfNull(0), evt.UnitListPriceEx);
							if(newItem != null) {
								newItem.Pk_EventItem = evt.Pk_EventItem;
								// Appends the event description so the line shows which event it
								// belongs to.
								newItem.Description = $"{newItem.Description} ({pop.EventDescription})";
								bAdded = true;
							}
						}
					}
					// The customer prompt appears only if at least one line was actually added.
					if(bAdded) {
						string msg = "Do you want to link a customer to this transaction now ?";
						if (this.YesNo(msg, "Link to customer ?", true) == System.Windows.Forms.DialogResult.Yes) {
							ShowCustomerForm("");
						}
					}
				}
			}
		}

		private void PayOnline(PosPayType payType) {
			SaveTransaction();
			// The balance is rounded to two decimals before it is requested, so 12.3456 is sent as
			// 12.35.
			var transactionBalance = Math.Round(this.Transaction.Balance,2);
			var onlineRequest = (OnlinePaymentDTO)App.Communication.PopulateBaseDTO(new OnlinePaymentDTO());
			onlineRequest.Pk_PosTransaction = Transaction.Pk_PosTransaction;
			onlineRequest.AmountRequested = transactionBalance;
			onlineRequest.MerchantReference = StringEx.FormatEx("S#{0}", Transaction.Pk_PosTransaction);
			onlineRequest.TxnData1 = "Sale";
			// The server creates an online payment record, and its id builds the payment page URL
			// shown in the popup.
			var onlineResponse = (OnlinePaymentDTO)App.Communication.DoAppRequest(onlineRequest, WelraRix.DTO.Application.AppRoutes.Application_NewOnlinePayment).ResponseDTO;
			var urlBase = new AppFormsUrls_OnlinePayment_PersonPxPayOnline(onlineResponse.PosTransPayOnline_NxID);
			OnlinePaymentDTO onlineResult;
			using(var pop = new popPxPay()) {
				pop.ShowForm(urlBase);
			}
			// After the popup closes, the result is requested using the earlier response. Only a
			// successful payment adds a payment line, for the settled amount, and then tries to
			// close the sale.
			onlineResult = (OnlinePaymentDTO)App.Communication.DoAppRequest(onlineResponse, WelraRix.DTO.Application.AppRoutes.Application_GetOnlinePaymentResult).ResponseDTO;
			if(onlineResult.PaymentSuccessful) {
				Transaction.AddPayment(payType, onlineResult.AmountSettled, onlineResult.MerchantReference);
				this.RefreshDisplay();
				TryCloseSale();
			}
		}

		private void StoreCreditCard() {
			UrlTemplateBase urlBase = null;
			urlBase = new AppFormsUrls_StoreCreditCard_PersonPxPay(this.Transaction.Pk_Person);
			using(var pop = new popPxPay()) {
				pop.ShowForm(urlBase);
			}
		}

		private void ApplyPromotion() {
			if(this.Transaction == null) return;
			// Clearing the previous result first means a cancelled prompt leaves no stale discount
			// message behind.
			Transaction.CalculationResult = "";
			var promoCode = InputBox.Show("Enter Promotion Code or scan Promotion Voucher", "Promotion");
			if(promoCode.OK) {
				this.ApplyPromotion(promoCode.Text);
			}
		}
		public void ApplyPromotion(string promoCode) {
			this.Transaction.PromotionCode = promoCode;
			// The transaction returned by the controller is assigned back to the form, and the
			// status-change handler is subscribed on it so status events keep reaching the form.
			Transaction = this._posController.CalculatePromtion(Transaction);
			Transaction._StatusChange += Transaction__StatusChange;
			RefreshDisplay();
			if(Transaction.CalculationResult._HasValue()) {
				NxDialogExtra.Info(this, Transaction.CalculationResult, "Discount");
			}
		}

		/// <summary>
		/// Returns true when any payment's pay code, compared without regard to case, matches a pay
		/// type whose behaviour needs integrated or online eftpos.
		/// </summary>
		private bool PaymentsHaveIntegratedOrOnlineEftpos() {
			bool bAuthorise = false;
			if(Transaction.Payments.Any()) {
				var payCodes = Transaction.Payments.Select(p => p.PayCode.ToLower()).ToList();
				var paymentTypes = App.Cache.DB.PosPayType.Where(p => PosPayType.EftposBehaviours.ToList().Contains(p.PayBehaviourE) && payCodes.Contains(p.PayCode.ToLower()));
				foreach(var ptype in paymentTypes.Select(p => new { p.PayCode, p.PayBehaviourE }).ToList()) {
					// A behaviour value that cannot be cast falls back to Cash, which matches no
					// case and so leaves the result unchanged.
					var bhv = ptype.PayBehaviourE._CastToEnum(Server.Database.PosPayType.eBehaviour.Cash);
					switch(bhv) {
						case Server.Database.PosPayType.eBehaviour.Eftpos:
							// Plain Eftpos counts only when the provider is not Manual or when the
							// till name starts with "online".
							if(Helpers.EftposHelper.EftposProvider != Helpers.EftposProvider.Manual || Transaction.TillName._StartsWith("online")) {
								bAuthorise = true;
							}
							break;
						case Server.Database.PosPayType.eBehaviour.EftposOnline:
							bAuthorise = true;
							break;
						}
				}
			}
			return bAuthorise;
		}


		#endregion

	}
}
