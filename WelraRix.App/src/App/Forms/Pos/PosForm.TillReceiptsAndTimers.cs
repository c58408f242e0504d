/*
 * Runs the till side of the point-of-sale form: starting transactions, checking till setup,
 * issuing receipts, no-sale, X-off/Z-off and tender-exchange actions, taking work pushed from
 * other screens, and timer-driven recovery. Nearly every action goes through NewTransaction, which
 * replaces the shared Transaction field and then calls AreTillSettingsOK; that check can prompt
 * for a till name, save it to the machine settings and copy it onto the new transaction. Receipt
 * output depends on the machine's receipt setting and on the choice stored on the transaction.
 * Timers start a fresh transaction after a sale ends and retry a failed Eftpos recovery.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WelraRix.App.Communication.UrlTemplates;

using WelraRix.App.Data.POS;
using WelraRix.App.Forms.Shell;
using static WelraRix.App.Forms.Shell.popPassword;
using WelraRix.App.Printing;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using WelraRix.Server.Database;
using WelraRix.Utility;
using WelraRix.App.Helpers;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.DTO.Director;
using WelraRix.DTO.System;
using SettingsMachine = WelraRix.App.Session.SettingsMachine;


namespace WelraRix.App.Forms.Pos
{
    public partial class PosForm : NxForm
    {
        /// <summary>
        /// Returns true only when a new transaction was created, the till settings passed and a
        /// user code was assigned. Callers such as DoZoff and DoTenderExchange do nothing further
        /// when it returns false.
        /// </summary>
        private bool NewTransaction(PosTransaction.eTransactionType type, bool doTillCheck = true)
        {
            // A transaction that is neither on hold nor closed is kept as it is, so a sale in
            // progress is never discarded here.
            if (Transaction.Status != PosTransaction.eStatus.Hold && !CurrentTransactionClosed)
                return false;

            Transaction = new PosTransactionObj(type);
            // The status-change handler must be attached to each new object, because the old
            // object's subscription does not carry over.
            Transaction._StatusChange += Transaction__StatusChange;
            Transaction.TransDateTime = DateTime.Now;

            bsCustomer.DataSource = typeof(PosTransactionObj.Person);

            ScreenMsg = null;

            // This runs after the new object is assigned because AreTillSettingsOK writes the till
            // name onto Transaction, so it must be the new one.
            if (!this.AreTillSettingsOK())
                return false;

            SelectCurrentUser();

            // A blank user code means no current user could be found, so the transaction counts as
            // not started even though it has already replaced the old one.
            return Transaction.UserCode.HasValue();
        }

        private void SelectCurrentUser()
        {
            // Tour codes are used only when the machine setting asks for them and retail tour
            // commission is turned off system-wide.
            var useTourCode = App.Session.SettingsMachine.POS_UseTourCode && !App.Session.SettingsIbis.System_RetailTourCommission;

            Transaction.UserCode = App.Forms.MdiParent.GetCurrentUser(useTourCode);
            Transaction.TourCode = App.Forms.MdiParent.CurrentTourCode;
        }

        /// <summary>
        /// Checks a PIN typed into the password popup. Setting Cancel with ReturnMsg rejects the
        /// entry, and on success the matching user is left in the form's Tag for the caller to
        /// read.
        /// </summary>
        private void frm_PasswordValidator(object sender, PasswordValidatingArgs e)
        {
            var pin = e.Password._Int();
            // A PIN that converts to zero or less is rejected before any user lookup.
            if (pin <= 0)
            {
                e.Cancel = true;
                e.ReturnMsg = "Invalid PIN";
                return;
            }

            // Users are matched on their numeric user number, and the first match is used.
            var user = App.Cache.DB.SysUser.Where(p => p.UserNumber == pin).FirstOrDefault();
            if (user == null)
            {
                e.Cancel = true;
                e.ReturnMsg = "User not found";
                return;
            }
            else if (!user.Active)
            {
                e.Cancel = true;
                e.ReturnMsg = "User not Active";
                return;
            }

            (sender as Form).Tag = user;
        }

        /// <summary>
        /// Receipt output follows the machine setting. Never prints nothing at all, not even gift
        /// vouchers. Always prints straight away. Prompt asks the operator.
        /// </summary>
        private void PrintReceipt(string comment = "")
        {
            switch (App.Session.SettingsMachine.POS_PrintReceipt)
            {
                case SettingsMachine.ReceiptPrinting.Never:
                    return;

                case SettingsMachine.ReceiptPrinting.Always:
                    PrintReceiptNow(comment);
                    return;

                case SettingsMachine.ReceiptPrinting.Prompt:
                    // The choice is stored on the transaction and asked only while it is still
                    // Unselected, so a repeated call for the same sale does not prompt again.
                    if (Transaction.EmailOrPrintReceipt == PosTransactionObj.eEmailPrintReceipt.Unselected)
                        Transaction.EmailOrPrintReceipt = SelectReceiptAndTicketPrintOrEmail();

                    if (Transaction.EmailOrPrintReceipt == PosTransactionObj.eEmailPrintReceipt.NoReceipt)
                    {
                        // Choosing no receipt still prints any gift vouchers in the sale. The
                        // email path does not print them.
                        TryPrintGiftVouchers();
                    }
                    else if (Transaction.EmailOrPrintReceipt == PosTransactionObj.eEmailPrintReceipt.EmailReceipt)
                    {
                        EmailA4Receipt();
                    }
                    else if (Transaction.EmailOrPrintReceipt == PosTransactionObj.eEmailPrintReceipt.PrintReceipt)
                        PrintReceiptNow(comment);

                    return;
            }
        }

        private void PrintReceiptNow(string comment)
        {
            // The same URL template is used for the first print and for any duplicate, so both
            // copies carry the same transaction, user and comment.
            var urlTemplate = new   ReportsUrl_SaleReceipt(Transaction.Pk_PosTransaction, Transaction.UserCode, comment);
            ThermalReport.Print(urlTemplate, true, App.Session.SettingsMachine.ReceiptPrinter);
            if (App.Session.SysSettings.POS_DuplicateReceipt)
            {
                ThermalReport.Print(urlTemplate, true, App.Session.SettingsMachine.ReceiptPrinter);
            }
            
            TryPrintGiftVouchers();
        }

        /// <summary>
        /// The three dialog buttons map as Yes = Email, No = Print and Cancel = None. Any other
        /// result, and any setting other than Prompt, falls back to printing.
        /// </summary>
        private PosTransactionObj.eEmailPrintReceipt SelectReceiptAndTicketPrintOrEmail()
        {
            if (App.Session.SettingsMachine.POS_PrintReceipt == SettingsMachine.ReceiptPrinting.Prompt)
            {
                switch (NxDialogExtra.YesNoCancel(this, "Generate Receipt","Receipt",false, "Email", "Print", "None"))
                {
                    case DialogResult.Cancel:
                        return PosTransactionObj.eEmailPrintReceipt.NoReceipt;

                    case DialogResult.Yes:
                        return PosTransactionObj.eEmailPrintReceipt.EmailReceipt;

                    case DialogResult.No:
                        return PosTransactionObj.eEmailPrintReceipt.PrintReceipt;

                    default:
                        return PosTransactionObj.eEmailPrintReceipt.PrintReceipt;
                }  
            }

            return PosTransactionObj.eEmailPrintReceipt.PrintReceipt;
        } 
        
        /// <summary>
        /// Email needs a saved transaction, so a key of zero or less shows a message instead. Two
        /// messages separate having no transaction at all from having one that is not completed
        /// yet.
        /// </summary>
        private void EmailA4Receipt()
        {
            var pokeObj = new EmailerForm.Poke_SaleReceipt();
            if (Transaction != null && Transaction.Pk_PosTransaction > 0)
            {
                pokeObj.PK_PosTransaction = Transaction.Pk_PosTransaction;
            }

            if (pokeObj.PK_PosTransaction > 0)
            {
                if (Transaction.PrimaryPerson != null)
                {
                    // The customer's address is filled in only when a primary person is attached.
                    // Otherwise the emailer opens without a recipient.
                    pokeObj.SendToEmail = Transaction.PrimaryPerson.Email;
                }
                
                using (var frm = new EmailerForm())
                {
                    frm.Poke(this, pokeObj);
                    frm.ShowDialog(this);
                }
            }
            else
            {
                if (Transaction == null)
                {
                    NxDialogExtra.Exclamation(this, "You have not loaded a transaction to email", "No transaction");
                }
                else
                {
                    NxDialogExtra.Exclamation(this, "You cannot email a receipt until a transaction has been completed", "No transaction");
                }
            }
        }
        /// <summary>
        /// Asks the server to link a customer to the current transaction by its key. Returns false
        /// when the reply reports errors.
        /// </summary>
        private bool SetCustomerForPosTransaction(int PK_Customer)
        {
            bool isCustomerSet = true;
            var emailData = new EmailDTO();
            emailData.ID = Transaction.Pk_PosTransaction;
            emailData.Pk_Customer = PK_Customer;
            var dto = App.Communication.DoAppRequest(emailData, AppRoutes.Email_SetCustomerForPosTransaction, true, true).ResponseDTO as EmailDTO;
            if (dto.HasErrors)
            {
                isCustomerSet = false;
            }
            return isCustomerSet;
        }
        private void TryPrintGiftVouchers()
        {
            // Only gift-voucher lines with a positive unit count are printed, so returned vouchers
            // are skipped. The query is lazy and runs again in the loop below.
            var giftVouchers = Transaction.Items.Where(p=>p.ItemType == RetailItem.eItemType.GiftVoucher && p.Units > 0);
            if(giftVouchers.Any())
            {
                // One printer prompt covers every voucher in the sale. If the operator does not
                // confirm, none of them are printed.
                using (var frm = new popSelectPrinter("Select Printer for Gift Voucher"))
                {
                    frm.ShowAsDialogue();
                    if (frm.DialogResult == DialogResult.OK)
                    {

                        foreach (var giftVoucher in giftVouchers)
                        {
                            Helpers.GiftVoucherHelper.PrintGiftVoucher2(0, frm.SelectedPrinter, "",giftVoucher.Pk_PosTransItem,
                                true);
                        }
                    
                        return;
                    }
                    
                }

            }
        }

         private void ReprintLastReceipt()
        {
            
            // previousTransID stays at zero or less until a sale has been finished on this screen,
            // so a screen that was just opened has nothing to reprint.
            if (previousTransID <= 0) 
            {
                string msg = String.Format("There is no previous receipt to print.{0}This is likely to be because the screen has just been opened", Environment.NewLine);
                NxDialogExtra.Exclamation(this, msg, "No Previous Receipt");
                return;
            }

            var comment = $"REPRINTED on {DateTime.Now.ToString()}";
            // The reprint passes an empty user code and a comment stamped with the current time,
            // so the copy is marked as a reprint.
            ThermalReport.Print(new ReportsUrl_SaleReceipt(previousTransID,"",comment), true, App.Session.SettingsMachine.ReceiptPrinter);
        }

        /// <summary>
        /// No Sale works only when no transaction is open and a reason has been confirmed. It then
        /// saves a completed NoSale transaction holding the reason, opens the cash drawer and
        /// follows the receipt setting.
        /// </summary>
        private void DoNoSale()
        {
            if (CurrentTransactionClosed)
            {
                using (var frm = new popNoSaleReason())
                {
                   
                    frm.ShowAsDialogue();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        if (NewTransaction(PosTransaction.eTransactionType.NoSale))
                        {
                           
                            // A second NoSale object replaces the one made by NewTransaction, so
                            // the handler, till name and user are set again on it below.
                            Transaction = new PosTransactionObj(PosTransaction.eTransactionType.NoSale);
                            Transaction._StatusChange += Transaction__StatusChange;
                            Transaction.Note = frm.Reason();
                            Transaction.Status = PosTransaction.eStatus.Completed;
                            Transaction.TillName = App.Session.SettingsMachine.TillName;
                            SelectCurrentUser();
                            SaveTransaction(false);
                            OpenCashDraw();
                            PrintReceipt();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// X-off only shows the report for this till and does not save a transaction. Z-off saves a
        /// Zoff transaction and prints it by its new key. Both require valid till settings and no
        /// open transaction.
        /// </summary>
        private void DoZoff(bool asXoff = false)
        {
            if (!AreTillSettingsOK())
                return;

            if (CurrentTransactionClosed)
            {
                if (asXoff)
                {
                    using (var frm = new popXOff(new ReportsUrl_Xoff(App.Session.SettingsMachine.TillName)))
                        frm.ShowDialog();

                    // After the X-off report is closed, a normal transaction is started so the
                    // till is ready for sales again.
                    NewTransaction(PosTransaction.eTransactionType.New);
                    RefreshDisplay();
                    OpenCashDraw();
                }
                else
                {
                    if (NewTransaction(PosTransaction.eTransactionType.Zoff))
                    {
                        SaveTransaction(false);

                        // The Z-off report is fetched by transaction key, so nothing is printed or
                        // confirmed unless the save succeeded.
                        if (!Transaction.SaveHadErrors)
                        {
                        
                            ThermalReport.Print(new ReportsUrl_Zoff(Transaction.Pk_PosTransaction), true, App.Session.SettingsMachine.ReceiptPrinter);
                           
                            var msg = WelraRix.Base.Extensions.StringEx.FormatEx("Z-off completed #{0} {//}{1}", new object[] { Transaction.Pk_PosTransaction, Transaction.Note });
                            NxDialogExtra.Exclamation(this, msg, "Z-off Completed");
                            OpenCashDraw();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves an amount between two payment types as two payments of opposite sign. For example,
        /// 50 from cash to card adds cash -50 and card +50, so the transaction nets to zero.
        /// </summary>
        private void DoTenderExchange()
        {
            using (var frm = new popPayTypeExchange())
            {
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    // Nothing is added or saved if the new transaction could not be started.
                    if (!NewTransaction(PosTransaction.eTransactionType.TenderExchange))
                        return;
                    // The payments are added while the status is AddingPayments, and the
                    // transaction is marked Completed before it is saved.
                    Transaction.Status = PosTransaction.eStatus.AddingPayments;
                    Transaction.AddPayment(frm.SourcePayType, -frm.Amount);
                    Transaction.AddPayment(frm.DestPayType, frm.Amount);
                    Transaction.Status = PosTransaction.eStatus.Completed;
                    RefreshDisplay();
                    SaveTransaction(false);
                }
            }
        }

        private DialogResult ShowYesNoMessage(string msg, string caption, popMessage.Style style = popMessage.Style.YesNo)
        {
            using (var frm = new popMessage())
            {
                frm.ShowAsDialog(msg, caption, style);
                return frm.DialogResult;
            }
        }

        /// <summary>
        /// Checks a till name typed into an input box against the device-name rules, with no
        /// blocked names. The helper can change the name through ref, and the changed text is
        /// written back to the input box.
        /// </summary>
        private void ValidatetillNameLength(object sender, InputBoxValidatingArgs e)
        {
            var val = e.Text;
            var nameBlackList = new List<string>();
            if (!DeviceHelper.ValidateDeviceName(this, ref val, Device.eDeviceType.Till, nameBlackList))
            {
                e.Cancel = true;
                return;
            }

            e.Text = val;
        }

        /// <summary>
        /// Returns true only when the till name matches a retail location, or when a device with
        /// that name exists and the server has updated the retail locations from it. It may prompt
        /// for a missing name and save it, update the status bar, warn about a missing or wrongly
        /// typed device, and copy the name onto the transaction.
        /// </summary>
        private bool AreTillSettingsOK()
        {
            var configStatusIsSetToTrue = false;

            var tillName = App.Session.SettingsMachine.TillName;

            if (String.IsNullOrWhiteSpace(App.Session.SettingsMachine.TillName))
            {
                TillNameList tillNameList = new TillNameList();
                var tillNames = tillNameList.GetList();


                // Choosing a name is offered only when at least one till is set up. With none, the
                // check fails at once.
                if (tillNames.Any())
                {
                    var msg = $"The till name is blank.{Environment.NewLine}You will need to set this before you can use the POS screen.";
                    NxDialogExtra.Info(this, msg, "Till name missing");
                    
                }
                else
                {
                    var msg = $"The till name is blank and no tills have been set up.{Environment.NewLine}You will need to add the till in the devices screen before you can use the POS screen.";
                    NxDialogExtra.Info(this, msg, "Till name missing");
                    return false;
                }
                
                using (var frm = new popList())
                {
                    var msg = $"If you select '{"---till name is not in this list---"}', you will then need to add the till in the devices screen before you can use the POS screen.";

                    tillNames = tillNames.OrderBy(p => p).ToList();
                    // A fixed entry is put at the top of the sorted names. Picking it, or closing
                    // the list without OK, fails the check and saves nothing.
                    tillNames.Insert(0,"---till name is not in this list---");
                    frm.ShowAsDialogue("Please select the till name",tillNames, 12, msg, false);
                        
                    if (frm.DialogResult == DialogResult.OK && frm.SelectedItem != "---till name is not in this list---")
                    {
                        App.Session.SettingsMachine.TillName = frm.SelectedItem;
                        App.Session.SaveSettingsMachine();

                        tillName = App.Session.SettingsMachine.TillName;
                    }
                    else
                    {
                        return false;
                    }
                    
                }
                
            }

            var tillDict = GetRetailLocationInfo();
            
            // The dictionary ignores case, so 'Till1' and 'TILL1' find the same location.
            if(tillDict.ContainsKey(tillName.ToLower()))
            {
                
                RetailLocation rl = tillDict[tillName.ToLower()];
                lblStatus.Text = WelraRix.Base.Extensions.StringEx.FormatEx("User: <b>{0}</b>   Till: <b>{1}</b>   Location: <b>{2}</b> ({3})", new object[] { App.Session.User.UserCode, tillName, rl.LocationDesc, rl.LocationCode });
                configStatusIsSetToTrue = true;
            }
            
            var deviceData = DeviceInfo();
            if (deviceData == null)
            {
                var msg = WelraRix.Base.Extensions.StringEx.FormatEx("The Till name that has been set in the machine settings screen (<b>{0}</b>) does not exist as a Device.{/}You will need to add it in to the 'Devices' screen before you can use POS.{//}If you have misspelled the till name, you will need to change it in the machine settings screen.", new object[] { tillName });
                NxDialogExtra.Exclamation(this, msg, "Till name cannot be found");
            }
            else
            {
                if (!configStatusIsSetToTrue)
                {
                    var dtoRequest = new AppBaseDTO();
                    // Reached only when the device exists but no location lists this till. A
                    // server error raises an exception instead of returning false.
                    var dataResult = App.Communication.DoAppRequest(dtoRequest, AppRoutes.Application_UpdateRetailLocationFromDevice, true, true);
                    var dto = dataResult.ResponseDTO as AppBaseDTO;
                    if (dto.HasErrors)
                        throw new Exceptions.NxServerException($"An error occurred updating the RetailLocation table:{Environment.NewLine}{dto.Error}");
                    else
                        configStatusIsSetToTrue = true;
                }
            }

            // A device registered as another type only shows a warning. It does not change the
            // result returned.
            if (deviceData != null && deviceData.DeviceType != Device.eDeviceType.Till)
            {
                var msg = WelraRix.Base.Extensions.StringEx.FormatEx("The Till '{0}' is incorrectly registered. It is listed as a '{1}'{//}This will need to be corrected in the 'Devices' screen before you can use POS Plus.", new object[] { tillName, deviceData.DeviceType });
                NxDialogExtra.Exclamation(null, msg, "Till not configured");
            }            

            // An existing till name on the transaction is kept. The name is filled in only when it
            // is empty and the check passed.
            if (configStatusIsSetToTrue && Transaction.TillName.Empty())
            {
                Transaction.TillName = tillName;
            }

            return configStatusIsSetToTrue;
        }

        /// <summary>
        /// Finds the first cached device whose name equals the machine's till name, or returns
        /// null.
        /// </summary>
        private Device DeviceInfo()
        {
            return App.Cache.DB.Device.Where(p => p.DeviceName == App.Session.SettingsMachine.TillName).FirstOrDefault();
        }

        /// <summary>
        /// Maps each till name in every location's comma-separated TillNames list to that location.
        /// When two locations list the same name, the first one in the cache keeps it.
        /// </summary>
        private Dictionary<string, RetailLocation> GetRetailLocationInfo()
        {
            var tillDict = new Dictionary<string, RetailLocation>(StringComparer.OrdinalIgnoreCase);	// Key = Till Name
            foreach (var rl in App.Cache.DB.RetailLocation)
            {
                foreach (var tillName in rl.TillNames.SplitCsv())
                {
                    if (!tillDict.ContainsKey(tillName.ToLower()))
                    {
                        tillDict.Add(tillName.ToLower(), rl);
                    }

                }
            }

            return tillDict;
        }

        /// <summary>
        /// Shows active countries in sorted order. When extra info is recorded, both lists get a
        /// blank first entry so nothing has to be chosen, and one dialog sets both fields.
        /// Otherwise only the country is picked. Cancelling leaves the transaction unchanged.
        /// </summary>
        public void AskCountry()
        {
            var countryList = App.Cache.DB.TourInfoDef.Where(p => p.InfoTypeE == (int)TourInfoDef.eInfoType.Country && p.OnlinePolicyE != (int)TourInfoDef.eOnlinePolicy.Inactive).Select(p => p.DisplayTxt).ToList();
            countryList.Sort();

            if (App.Session.SysSettings.POS_RecordExtraInfo)
            {
                var extraInfoDefinitions = App.Cache.DB.TourInfoDef.Where(p => p.InfoTypeE == (int)TourInfoDef.eInfoType.ExtraInfo && p.OnlinePolicyE != (int)TourInfoDef.eOnlinePolicy.Inactive).Select(p => p.DisplayTxt).ToList();
                extraInfoDefinitions.Sort();

                countryList.Insert(0,"");
                extraInfoDefinitions.Insert(0,"");

                using (var frm = new popCountryExtraInfo(20))
                {
                    frm.ShowAsDialogue(countryList, extraInfoDefinitions);
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        Transaction.CountryOrigin = frm.Country;
                        Transaction.ExtraInfo = frm.ExtraInfo;
                    }

                }
            } else {
                using(var frm = new popList())
                {
                    frm.ShowAsDialogue("Please select the customer's Country or Region", countryList, 22);
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        Transaction.CountryOrigin = frm.SelectedItem;
                    }

                }

            }
        }


        /// <summary>
        /// Handles requests from other screens, chosen by paramData. SetCallback records the
        /// calling screen. The add-items and add-bookings keys turn a grid of values into bookings.
        /// LoadTransaction opens a transaction by its key. The return value is always null.
        /// </summary>
        public override object ExecuteMethod(FormEx sender, string targetForm, string paramData, object data)
        {
            var multipleAmountsToOneItem = paramData._Same("AddItemsToSale_AmountChanged");
            var BookingDataSets = paramData._Same("AddBookingsToSale_DsData"); 

            if (paramData._Same("SetCallback"))
            {
                CallBackScreen = sender.ScreenKey;
                return null;
            }
            else if (BookingDataSets || paramData._Same("AddItemsToSale") || multipleAmountsToOneItem)
            {
                var idType = DTO.Application.BookingForPos2DTO.eBookingIDType.TourBookID;
                object[,] values = null;
                if(BookingDataSets)
                {
                    var d = data as object[];
                    // For the booking data set, data is a two-item array: the ID type as an int,
                    // then the value grid. The other keys pass the grid on its own and use
                    // TourBookID.
                    idType = ((int)d[0])._CastToEnumErr<DTO.Application.BookingForPos2DTO.eBookingIDType>();
                    values = d[1] as object[,];
                }
                else
                {
                    values = data as object[,];
                }

                var bookings = new List<LegacyBookingData>();
                // Each column is one booking, and each row is one property. Column -1 holds the
                // row's property name, so the grid's second dimension must start at -1. For
                // example, 3 rows and columns 0 to 1 give two bookings with three properties each.
                for (var c = 0; c <= values.GetUpperBound(1); c++)
                {
                    var kvList = new List<KeyValuePair<string, object>>();
                    for (var r = 0; r <= values.GetUpperBound(0); r++)
                    {
                        var name = (string)values[r, -1];
                        var val = values[r, c];
                        kvList.Add(new KeyValuePair<string, object>(name, val));
                    }

                    var pos = new LegacyBookingData();
                    ObjectEx.SetProperties(kvList, pos, true);
                    bookings.Add(pos);
                }

                LoadBookings(bookings, idType, multipleAmountsToOneItem);
                
                
            }
            else if (paramData._Same("LoadTransaction"))
            {
                // The transaction key is read from the second item of the data array and passed on
                // as text.
                var transID = (int)((object[])data)[1];
                LoadTransaction(transID.ToString());
            }

            return null;
        }

        #region Timer Tasks

        /// <summary>
        /// POS_PromptUserTimeout is in seconds. A negative value becomes 30. A positive value arms
        /// the status timer, for example 15 gives 15000 ms. Zero checks straight away.
        /// </summary>
        private void StartDelayedNewTransaction()
        {
                var initalizeTimeoutLength = App.Session.SysSettings.POS_PromptUserTimeout;
                if(initalizeTimeoutLength <0)
                {
                    initalizeTimeoutLength = 30;
                }

                if (initalizeTimeoutLength > 0)
                {
                    Timer_CheckTransactionStatus.Enabled = true;
                    Timer_CheckTransactionStatus.Interval = initalizeTimeoutLength * 1000;
                }
                else
                {
                    CheckTransactionStatus();
                }
        }

        private void Timer_CheckTransactionStatus_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first, so each start gives exactly one check.
            Timer_CheckTransactionStatus.Enabled = false;
            CheckTransactionStatus();
        }


        
        private void Timer_RecoverUnexpectedEftposError_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first stops it firing again while recovery or the error dialog
            // is running. The screen and the app timer checks are released only after recovery
            // succeeds, or after Cancel.
            Timer_RecoverUnexpectedEftposError.Enabled = false;
            try
            {
                RecoverEftposTransaction();
                tableLayoutPanel1.Enabled = true;
                App.Root.PauseAppTimerChecks = false;
            }
            catch (Exception ex)
            {
                ErrorHelper.WriteErrorToFile(ex);
                App.Session.EftposController.LogAdd(ex.ToString(), true);
                // Only the first line of the innermost exception's message is shown. The full text
                // goes to the error file and the Eftpos log.
                var shortMsg = ex.GetBaseException().Message.FirstItem(Environment.NewLine);
                var msg = new StringBuilder("An unexpected error occurred whilst trying to recover the sale and Eftpos transaction.").AppendLine();
                msg.Append("This may be caused be a problem with the server connection or internet.").AppendLine().AppendLine();
                msg.Append("Click 'Retry' to attempt to recover again and continue.").AppendLine();
                msg.Append("Click 'Cancel' to close the screen. Recovery will be attempted when you re-open the POS screen").AppendLine();
                msg.AppendLine($"----------------------------------------------").AppendLine();
                msg.AppendLine("If you are getting the same error message below on a regular basis, please contact IBIS support").AppendLine();
                msg.Append($"Error details : {shortMsg}");
                if (NxDialogExtra.YesNo(this, msg.ToString(), "Error Saving POS Transaction",true, "Retry", "Cancel", MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    //try once
                    Timer_RecoverUnexpectedEftposError.Interval = 200;
                    Timer_RecoverUnexpectedEftposError.Enabled = true;
                   
                }
                else
                {
                    tableLayoutPanel1.Enabled = true;
                    // Setting IgnoreEftposCheck before Close lets the form close without another
                    // Eftpos check. Recovery is left for the next time the screen is opened.
                    IgnoreEftposCheck = true;
                    this.Close();
                    App.Root.PauseAppTimerChecks = false;
                }
            }
        }

        /// <summary>
        /// A finished, invalid or void transaction is replaced by a new one. A New transaction with
        /// a known current user takes that user and tour code. Returns false only when starting the
        /// replacement fails.
        /// </summary>
        private bool CheckTransactionStatus()
        {
            if (Transaction == null)
                return true;

            bool useTourCode = App.Session.SettingsMachine.POS_UseTourCode && !App.Session.SettingsIbis.System_RetailTourCommission;
            string user = App.Forms.MdiParent.GetCurrentUser(useTourCode);
            var rv = true;

            if (Transaction.Status == PosTransaction.eStatus.Invalid || Transaction.Status == PosTransaction.eStatus.Completed ||
                Transaction.Status == PosTransaction.eStatus.Posted || Transaction.TransactionType == PosTransaction.eTransactionType.Invalid || Transaction.IsVoid)
            {
                Timer_CheckTransactionStatus.Enabled = false;
                rv = NewTransaction(PosTransaction.eTransactionType.New);
                RefreshDisplay();
            }
            else if (Transaction.Status == PosTransaction.eStatus.New && user != null)
            {
                Transaction.UserCode = user;
                Transaction.TourCode = App.Forms.MdiParent.CurrentTourCode;
                RefreshDisplay();
            }

            return rv;
        }

        private void CheckForRefundCharge()
        {
            // A refund charge is offered only when the balance is negative, that is when money is
            // owed back to the customer.
            if (Transaction.Balance >= 0M)
                return;

            int refundPLU = App.Session.SysSettings.POS_RefundPlu;
            // A refund PLU of zero means refund charges are turned off.
            if (refundPLU == 0)
                return;

            // Only an active retail item with the refund PLU is used. If there is none, the
            // operator is not asked.
            var refundItem = App.Cache.DB.RetailItem.Where(ri => ri.PLUcode == refundPLU && ri.Active == true).FirstOrDefault();

            if (refundItem != null)
            {
                if (NxDialogExtra.YesNo(this, "Do you want to apply a refund charge ?", "Charge Refund ?", false, null, null, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Transaction.AddItem(refundItem);
                    RefreshDisplay();
                }
            }
        }
        #endregion
    }
}
