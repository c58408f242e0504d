/*
 * Runs the point-of-sale screen. On load it fills two button panels from PosMenu rows, sizes the
 * grid and customer panel from system settings, creates an Invalid-type placeholder transaction
 * and wires the key, grid, panel and timer handlers. When the form is shown it recovers any
 * unfinished EFTPOS transaction and logs the terminal on, then re-applies a customer chosen before
 * showing. A menu click passes a password gate and is then routed by menu type to a submenu, a
 * system action, a payment (dispatched by pay type behaviour) or an item add. Transaction,
 * InDesignMode, InEftposRecovery and App.Root.PauseAppTimerChecks are the state these paths share.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.App.Data.Customer;
using WelraRix.App.Data.POS;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.App.UiControls;
using WelraRix.Base;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Definitions;
using WelraRix.Eftpos.Base;
using WelraRix.Eftpos.DPS;
using WelraRix.Eftpos.EftposNZ;
using WelraRix.InternalAPI;
using WelraRix.Server.Database;
using WelraRix.Utility;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Pos
{
    public partial class PosForm : NxForm
    {
        /// <summary>
        /// Sk_Parent value whose PosMenu rows are loaded into the right-hand panel in PosForm_Load.
        /// </summary>
        private const int PosMenu_skParent_System = 0;
        /// <summary>
        /// Sk_Parent for the bottom panel when no device is found or the device's location has no
        /// PosRootMenu.
        /// </summary>
        private const int PosMenu_skParent_User = 1;

        private int previousTransID;

        #region Private Variables
        private PersonAPI _PersonAPI = new PersonAPI(App_Session.HttpClientApi);
        private MembershipAPI _MembershipAPI = new MembershipAPI(App_Session.HttpClientApi);
        private LockerAPI _LockerAPI = new LockerAPI(App_Session.HttpClientApi);
        private CustomerController _CustomerController = new CustomerController();

        /// <summary>
        /// Disposed and set to null in PosForm_FormClosed.
        /// </summary>
        private popOpenGate popOpenGateForm;

        /// <summary>
        /// Its Message is drawn in the grid footer, and its IsError alone decides whether that
        /// footer is red.
        /// </summary>
        private ScreenMessage ScreenMsg;

        private string CallBackScreen;

        private PosTransactionController _posController = new PosTransactionController();

        /// <summary>
        /// Created in PosForm_Load; disabled, unhooked and disposed in PosForm_FormClosed, like the
        /// recovery timer below.
        /// </summary>
        private Timer Timer_CheckTransactionStatus;
        private Timer Timer_RecoverUnexpectedEftposError;

        /// <summary>
        /// While true, RecoverEftposTransaction skips its final CheckTransactionStatus call.
        /// </summary>
        private bool SkipTransactionCheckOnShow;
        private bool LookingForCustomer;

        private bool SkipPasswordCheck;

        private float _oldWidth = -1f;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private TextEx txtAction;
        private SaleButtonPanel buttonPanelBottom;
        private SaleButtonPanel buttonPanelRight;
        private DevExpress.XtraGrid.GridControl gridPos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colSequenceNum;
        private DevExpress.XtraGrid.Columns.GridColumn colPlu;
        private DevExpress.XtraGrid.Columns.GridColumn colItem;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colUnits;
        private DevExpress.XtraGrid.Columns.GridColumn colLineTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colLineType;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscount;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private TextEx textEx1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private TextEx textEx2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.Windows.Forms.BindingSource bsCustomer;
        private TextEx textEx6;
        private TextEx textEx5;
        private TextEx textEx4;
        private TextEx textEx3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private MemoEx memoEx2;
        private MemoEx memoEx1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.LabelControl lblImportantNote;
        private DevExpress.XtraLayout.LayoutControlItem layoutImportantNote;
        private DevExpress.XtraEditors.SimpleButton BtnPromotion;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        #endregion

        #region Pay type names

        /// <summary>
        /// Matched against PosPayType.PayCode by PayTypeCash, which needs exactly one row with this
        /// code.
        /// </summary>
        private const string PayTypePayCode_Cash = "Cash";
        /// <summary>
        /// Matched by PayTypeRounding, which also requires the row's behaviour to be Cash.
        /// </summary>
        public const string PayTypePayCode_Rounding = "Rounding";
        private const string PayTypePayCode_QRPayment = "qrpayment";
        private const string PayTypePayCode_Eftpos = "eftpos";
        private const string EftposCashout_Reference = "To customer";


        #endregion

        private int _SetCustomerItemSequenceNum = 1;

        FormDataChange_PosTransactionCompleted FormDataChangeObj = new FormDataChange_PosTransactionCompleted();

        public PosForm()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Set in PosForm_Load to an Invalid-type object, so the footer, close and menu handlers
        /// can read Status, Note and Error_LastAction before any sale exists.
        /// </summary>
        private PosTransactionObj Transaction { get; set; }

        /// <summary>
        /// True while either button panel is in layout design mode; menu clicks are ignored and
        /// txtAction is disabled meanwhile.
        /// </summary>
        private bool InDesignMode { get; set; }
        /// <summary>
        /// Re-entry guard for RecoverEftposTransaction: a nested call returns true at once instead
        /// of repeating recovery.
        /// </summary>
        private bool InEftposRecovery { get; set; }

        private PosPayType PayTypeCash
        {
            get
            {
                // Single throws when there is no Cash row or more than one, so a misconfigured
                // cache fails here, not later.
                return App.Cache.DB.PosPayType.Where(
                    p => p.PayCode == PayTypePayCode_Cash
                ).Single();
            }
        }


        /// <summary>
        /// Returns null after a critical dialog when the Rounding row is missing or its behaviour
        /// is not Cash, so callers must handle null.
        /// </summary>
        private PosPayType PayTypeRounding
        {
            get
            {
                // SingleOrDefault gives null for no match but still throws if two rows share the
                // code.
                PosPayType payType = App.Cache.DB.PosPayType.Where(
                    p => p.PayCode == PayTypePayCode_Rounding
                ).SingleOrDefault();

                if (payType == null)
                {
                    NxDialogExtra.Critical(this, "A payment type of 'Rounding' does not exist in the database. Please contact your Administrator", "Missing payment type");
                }
                else
                {
                    if (payType.Behaviour != PosPayType.eBehaviour.Cash)
                    {
                        NxDialogExtra.Critical(this, "The payment type of 'Rounding' is not set as 'Cash'. Please contact your Administrator", "Missing payment type");
                        payType = null;
                    }
                }

                return payType;
            }
        }

        private bool IgnoreEftposCheck { get; set; }

        #endregion

        #region Form

        private void PosForm_Load(object sender, EventArgs e)
        {
            // Panels are sized before LoadMenu fills them; the final flag differs, true only for
            // the right-hand system panel.
            buttonPanelBottom.Initialise(App.Session.SysSettings.POS_MenuBottom_Columns, App.Session.SysSettings.POS_MenuBottom_Rows, false);
            buttonPanelRight.Initialise(App.Session.SysSettings.POS_MenuRight_Columns, App.Session.SysSettings.POS_MenuRight_Rows, true);

            lblImportantNote.Text = "";

            LoadMenu(buttonPanelRight, PosMenu_skParent_System);
            Device device = DeviceInfo();
            // No device gives 1; a device whose location has a null PosRootMenu also gives 1;
            // Single throws if the device's location is not in the cache.
            int rootMenu = device == null ? PosMenu_skParent_User : App.Cache.DB.Location.Single(p => p.PrimaryKey == device.Fk_Location).PosRootMenu ?? PosMenu_skParent_User; // Set to 1 if no user panels found.
            LoadMenu(buttonPanelBottom, rootMenu);


            // Rows 1 and 2 split 100 between them, so a clamped value of 60 gives the grid 60 and
            // the button area 40.
            int gridHeight = App.Session.SysSettings.POS_GridHeight.BetweenRange(20, 80);
            tableLayoutPanel1.RowStyles[1].Height = gridHeight;
            tableLayoutPanel1.RowStyles[2].Height = 100 - gridHeight;

            // A width of 0 hides the customer column unless the setting asks for it to be always
            // shown.
            tableLayoutPanel1.ColumnStyles[0].Width = App.Session.SysSettings.POS_AlwaysShowCustomerPanel ? 20 : 0;

            // The placeholder is made before its status handler is attached, so the handler only
            // sees later changes.
            Transaction = new PosTransactionObj(PosTransaction.eTransactionType.Invalid);
            Transaction._StatusChange += Transaction__StatusChange;
            buttonPanelBottom._ProcessMenuEvent += buttonPanel__ProcessMenuEvent;
            buttonPanelBottom._DesignModeChanged += ButtonPanel__DesignModeChanged;

            buttonPanelRight._ProcessMenuEvent += buttonPanel__ProcessMenuEvent;
            buttonPanelRight._DesignModeChanged += ButtonPanel__DesignModeChanged;

            txtAction.KeyPress += txtAction_KeyPress;
            txtAction.KeyDown += txtAction_KeyDown;
            gridView3.FocusedRowChanged += PosGridViewHelper.PosGridView_FocusedRowChanged;
            gridView3.CustomDrawGroupRow += PosGridViewHelper.PosGridView_CustomDrawGroupRow;
            gridView3.CustomDrawFooter += gridView3_CustomDrawFooter;
            gridPos.MouseUp += gridPos_MouseUp;
            gridView3.GotFocus += gridView3_GotFocus;

            PosGridViewHelper.SetSortOrder(gridView3);
            // Lets PosForm_KeyDown see keys before the focused control does, which it uses to pull
            // focus back to txtAction.
            KeyPreview = true;

            KeyDown += PosForm_KeyDown;
            Shown += PosForm_Shown;
            FormClosed += PosForm_FormClosed;
            FormClosing += PosForm_FormClosing;

            Timer_CheckTransactionStatus = new Timer();
            // Removing the handler before adding it keeps it attached at most once.
            Timer_CheckTransactionStatus.Tick -= Timer_CheckTransactionStatus_Tick;
            Timer_CheckTransactionStatus.Tick += Timer_CheckTransactionStatus_Tick;

            Timer_RecoverUnexpectedEftposError = new Timer();
            Timer_RecoverUnexpectedEftposError.Tick -= Timer_RecoverUnexpectedEftposError_Tick;
            Timer_RecoverUnexpectedEftposError.Tick += Timer_RecoverUnexpectedEftposError_Tick;

        }

        /// <summary>
        /// Design mode is on if either panel is in it, so leaving one panel's design mode keeps the
        /// form locked while the other is still editing.
        /// </summary>
        private void ButtonPanel__DesignModeChanged(object sender, EventArgs e)
        {
            InDesignMode = buttonPanelBottom._InDesignMode || buttonPanelRight._InDesignMode;

            SetForDesignMode();
        }

        /// <summary>
        /// Uses Transaction.Error_LastAction as the channel for the design-mode banner;
        /// RefreshDisplay then shows or clears it.
        /// </summary>
        private void SetForDesignMode()
        {
            txtAction.Enabled = !InDesignMode;

            if (InDesignMode)
            {
                Device device = DeviceInfo();
                // Single throws if the device's location is missing from the cache; with no device
                // the location name is left blank.
                Location location = device == null ? null : App.Cache.DB.Location.Single(l => l.PrimaryKey == device.Fk_Location);

                string msg = string.Format("In design layout mode. Exit design mode to continue.{0}", Environment.NewLine);

                if (buttonPanelBottom._InDesignMode)
                {
                    // With both panels in design mode both sentences are appended, bottom-panel
                    // text first.
                    msg = string.Format("{0}All tills in '{1}' will be set to use the bottom panel layout.", msg, location == null ? "" : location.LocationName);
                }

                if (buttonPanelRight._InDesignMode)
                {
                    msg = string.Format("{0}Every till in the system will be set to use the right panel layout.", msg);
                }

                Transaction.Error_LastAction = msg;
            }
            else
            {
                Transaction.Error_LastAction = null;
            }

            RefreshDisplay(-1);

            // Focus only returns on leaving design mode, since txtAction is disabled while in it.
            if (!InDesignMode)
                txtAction.Focus();
        }

        /// <summary>
        /// Shown when the EFTPOS controller is missing, not initialised, or still not logged on
        /// after a log-on attempt; it only informs and does not stop the form.
        /// </summary>
        private void ShowEftposInitialisationError()
        {
            string msg = "Payment by EFTPOS will currently not work." + Environment.NewLine + Environment.NewLine;
            msg += "<b>Either:</b>" + Environment.NewLine;
            msg += "Check the EFTPOS log and your machine settings/EFTPOS hardware." + Environment.NewLine + Environment.NewLine;
            msg += "<b>Or:</b>" + Environment.NewLine;
            msg += "Change to manual EFTPOS (restart of Ibis required)";


            NxDialogExtra.Critical(this, msg, "Eftpos Initialisation failed");
        }

        /// <summary>
        /// The grid never keeps focus, so typed or scanned input always reaches txtAction.
        /// </summary>
        private void gridView3_GotFocus(object sender, EventArgs e)
        {
            txtAction.Focus();
        }

        private void gridPos_MouseUp(object sender, MouseEventArgs e)
        {
            txtAction.Focus();
        }

        /// <summary>
        /// Footer text is the transaction note, then the screen message on a new line; e.g. Note
        /// "Gift" plus an error "Card declined" draws "NOTE: Gift" and "Card declined" on
        /// IndianRed. With neither, Handled stays false and the grid draws its normal footer.
        /// </summary>
        private void gridView3_CustomDrawFooter(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            string errMsg = null;
            bool bIsError = false;

            if (Transaction != null && Transaction.Note.HasValue())
            {
                errMsg = "NOTE: " + Transaction.Note;
            }

            if (ScreenMsg != null)
            {
                errMsg = errMsg._AppendNewLine(ScreenMsg.Message);
                // Only the screen message can make the footer red; a note alone is drawn on
                // LightGray.
                bIsError = ScreenMsg.IsError;
            }

            if (errMsg.HasValue())
            {
                Color bkgCol = bIsError ? Color.IndianRed : Color.LightGray;
                var bkBrush = e.Cache.GetSolidBrush(bkgCol);
                e.Cache.FillRectangle(bkBrush, e.Bounds);

                var brush = e.Cache.GetSolidBrush(Color.Black);
                var sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;

                var font = gridView3.Appearance.Row.Font;
                e.Cache.DrawString(errMsg, font, brush, e.Bounds, sf);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs once per entry: pauses app timer checks, validates till settings, initialises
        /// EFTPOS if needed, recovers the last EFTPOS transaction, logs on if required, then checks
        /// the transaction status. Returns false when till settings fail (the form is closed) or
        /// when CheckLastEftposTransaction returns false; otherwise true, even if EFTPOS could not
        /// be initialised.
        /// </summary>
        private bool RecoverEftposTransaction()
        {
            if (InEftposRecovery)
            {
                return true;
            }

            InEftposRecovery = true;

            App.Root.PauseAppTimerChecks = true;

            // Timer checks are resumed right after Close so the rest of the app keeps running once
            // this form goes.
            if (!AreTillSettingsOK())
            {
                Close();
                App.Root.PauseAppTimerChecks = false;
                return false;
            }

            if (App.Session.EftposController == null)
            {
                // Initialisation is lazy; the next test re-reads the controller because
                // initialising may still leave it null or not initialised.
                EftposHelper.InitialiseEftpos();
            }
            if (App.Session.EftposController == null || !App.Session.EftposController.IsInitialised)
            {
                // Initialisation failure only shows the dialog and skips recovery and log-on; the
                // status check below still runs.
                ShowEftposInitialisationError();
            }
            else
            {
                // Process in this order:
                // [x] 1) Check for undetermined EFTPOS transaction - that will finish the transaction and save to PosEftposTransaction
                //        This may find a LogOn transaction - if so it will be ignored here.
                // [x] 2) Check for EFTPOS LogOn. If not log on, do a LogOn.


                using (new HourGlassII())
                {
                    // Returning here clears PauseAppTimerChecks and InEftposRecovery first, so
                    // later calls run recovery again.
                    if (!CheckLastEftposTransaction())
                    {
                        App.Root.PauseAppTimerChecks = false;
                        InEftposRecovery = false;
                        return false;
                    }

                    // The display is only refreshed when recovery left a real transaction loaded,
                    // not the Invalid placeholder.
                    if (Transaction != null && Transaction.TransactionType != PosTransaction.eTransactionType.Invalid)
                    {
                        RefreshDisplay(-1);
                    }

                    if (!App.Session.EftposController.HasLoggedOn)
                    {
                        // Both actions carry zero amounts; the test log-on is sent only after the
                        // log-on is approved.
                        EftposAction actionLogOn = new EftposAction(EftposAction.eAction.LogOn, 0, 0);
                        EftposAction actionTestLogOn = new EftposAction(EftposAction.eAction.TestLogOn, 0, 0);

                        App.Session.EftposController.DoTransaction(actionLogOn);

                        if (actionLogOn.EftposStatus == EftposAction.eStatus.Approved)
                        {
                            App.Session.EftposController.DoTransaction(actionTestLogOn);
                        }
                    }

                    // HasLoggedOn is read again so the error shows only if the attempt above did
                    // not log the terminal on.
                    if (!App.Session.EftposController.HasLoggedOn)
                    {
                        ShowEftposInitialisationError();
                    }
                }

            }

            if (!SkipTransactionCheckOnShow)
            {
                CheckTransactionStatus();
                SkipTransactionCheckOnShow = false;
            }

            // Both flags are cleared on every path that reaches here, so a later call performs
            // recovery again.
            App.Root.PauseAppTimerChecks = false;
            InEftposRecovery = false;
            return true;
        }

        /// <summary>
        /// Pk_Person is captured first because recovery may load a different sale through
        /// GetTransaction. If afterwards no saved sale is current (Pk_PosTransaction 0) and a
        /// customer had been set, e.g. 42, that customer is put back and its details refreshed.
        /// </summary>
        private void PosForm_Shown(object sender, EventArgs e)
        {
            int customerPK = Transaction.Pk_Person;
            RecoverEftposTransaction();

            if (Transaction.Pk_PosTransaction == 0 && customerPK != 0)
            {
                Transaction.Pk_Person = customerPK;
                RefreshCustomerInfo();
            }
        }

        /// <summary>
        /// Returning false makes the caller end recovery before log-on; every other path returns
        /// true, including when nothing was pending.
        /// </summary>
        private bool CheckLastEftposTransaction()
        {
            // Do not check if no printer.
            if (!EftposHelper.DoesPrinterExist(WelraRix.App.Helpers.EftposHelper.EftposProvider))
                return false;


            // Last transaction stored in registry after every call to EFTPOS. Callback transaction reflects the result, i.e. 
            // approved or not.
            App.Session.EftposController.LoadLastTransaction();
            var lastAction = App.Session.EftposController._EftposAction;
            // Nothing is done unless the stored last action was still inside a transaction.
            if (lastAction != null && lastAction.InTransaction)
            {
                if (lastAction.EftposStatus == EftposAction.eStatus.Undetermined)
                {
                    // The amount is shown with two decimals, so 25.5 appears as $25.50.
                    string msg = "The previous EFTPOS transaction for {0:$0.00} is in an undetermined state {//}The system will now attempt to recover the transaction".FormatEx(lastAction.AmountPayment);
                    NxDialogExtra.Exclamation(this, msg, "Eftpos Transaction Recovery");
                }
                else
                {
                    string resultTxt = lastAction.EftposStatus == EftposAction.eStatus.Approved ? "was SUCCESSFUL" : "was NOT SUCCESSFUL";
                    string msg = "The previous EFTPOS transaction for {0:$0.00} {1} {//}The system will now attempt to recover the transaction".FormatEx(lastAction.AmountPayment, resultTxt);
                    NxDialogExtra.Exclamation(this, msg, "Eftpos Transaction Recovery");
                }

                using (new HourGlassII())
                {
                    // The sale is loaded by the SaleID stored with the EFTPOS action, so the
                    // payment is applied to the sale that started it.
                    GetTransaction(lastAction.SaleID);
                    RefreshDisplay(-1);

                    // Get the result with QUERY or GET_SPECIAL_INFO action, depending
                    // on the type of transaction could also need SEARCH
                    App.Session.EftposController.RecoverTransaction();
                    EftposAction recoveredAction = App.Session.EftposController._EftposAction;

                    if (recoveredAction.EftposStatus == EftposAction.eStatus.Approved)
                    {
                        // Check if already added by EFTPOS callback - happened during testing. Could be caused by the forced shutdown of the EFTPOS machine. But better
                        // safe than duplicated payments...
                        var existing = Transaction.Payments.Any(p => p.Reference == recoveredAction.ProviderTxnRef);

                        if (!existing)
                        {
                            // Payment is added, the sale saved and then an attempt made to close
                            // it, in that order, so the close sees the new payment.
                            AddEftposPayment(recoveredAction);
                            SaveTransaction(false);
                            TryCloseSale();
                        }

                        // Finalising runs whether or not the payment was already present, so a
                        // duplicate callback still clears the pending state.
                        App.Session.EftposController.FinaliseFinancialTransaction();
                        RefreshDisplay(-1);
                    }

                    // This test is the opposite of the one above, so FinaliseFinancialTransaction
                    // runs once for any recovered status.
                    if (recoveredAction.EftposStatus != EftposAction.eStatus.Approved)
                    {
                        App.Session.EftposController.FinaliseFinancialTransaction();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Ends with two line breaks so text the caller appends starts on its own paragraph.
        /// </summary>
        private string GetCompletedOrVoidWording()
        {
            return string.Format("The current transaction must be completed or made void before the screen is closed{0}{1}", Environment.NewLine, Environment.NewLine);
        }

        /// <summary>
        /// Held or New sales close freely, as does an AddingItems sale never saved
        /// (Pk_PosTransaction 0). Any other status cancels the close unless VoidTransaction returns
        /// true.
        /// </summary>
        private void PosForm_FormClosing(object sender, FormClosingEventArgs e)
        {
           
            if (!(Transaction.Status == PosTransaction.eStatus.Hold || Transaction.Status == PosTransaction.eStatus.New))
            {
                if (Transaction.Status == PosTransaction.eStatus.AddingItems && Transaction.Pk_PosTransaction == 0)
                    return;
                e.Cancel = !VoidTransaction(true, false, GetCompletedOrVoidWording());
            }
        }

        /// <summary>
        /// Tears down the second screen, the gate popup and both timers; any exception is swallowed
        /// so the close itself always completes.
        /// </summary>
        private void PosForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                CloseSecondPosScreen();

                if (popOpenGateForm != null)
                {
                    popOpenGateForm.Dispose();
                    popOpenGateForm = null;
                }

                if (Timer_CheckTransactionStatus != null)
                {
                    // Timers are disabled and unhooked before disposal so no further tick reaches
                    // the closed form.
                    Timer_CheckTransactionStatus.Enabled = false;
                    Timer_CheckTransactionStatus.Tick -= Timer_CheckTransactionStatus_Tick;
                    Timer_CheckTransactionStatus.Dispose();
                    Timer_CheckTransactionStatus = null;
                }

                if (Timer_RecoverUnexpectedEftposError != null)
                {
                    Timer_RecoverUnexpectedEftposError.Enabled = false;
                    Timer_RecoverUnexpectedEftposError.Tick -= Timer_RecoverUnexpectedEftposError_Tick;
                    Timer_RecoverUnexpectedEftposError.Dispose();
                    Timer_RecoverUnexpectedEftposError = null;
                }
            }
            catch
            {
                // Silent
            }
        }

        /// <summary>
        /// Any key pressed while focus is elsewhere moves focus to txtAction; this relies on
        /// KeyPreview set in PosForm_Load.
        /// </summary>
        private void PosForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (!txtAction.Focused)
            {
                txtAction.Focus();
            }
        }

        #endregion

        #region Menu

        /// <summary>
        /// Loads the children of the given parent; the parent key is also passed so the panel knows
        /// which level it shows.
        /// </summary>
        private void LoadMenu(SaleButtonPanel panel, int parent)
        {
            List<PosMenu> items = App.Cache.DB.PosMenu.Where(p => p.Sk_Parent == parent).ToList();

            panel.SetMenu(items, parent);
        }

        /// <summary>
        /// Clicks in design mode are ignored; otherwise the current txtAction text is passed as
        /// details with no key.
        /// </summary>
        private void buttonPanel__ProcessMenuEvent(SaleButtonPanel sender, PosMenu menuItem)
        {
            if (!InDesignMode)
            {
                ProcessMenuEvent(sender, menuItem, txtAction.Text, "");
                txtAction.Focus();
            }
        }

        /// <summary>
        /// Order is password gate, submenu, return to root, system action, payment, then item.
        /// Returns true when a submenu opened or a system, payment or item action ran; false on a
        /// failed password, ToRootMenu, a missing pay type or any other menu type.
        /// </summary>
        private bool ProcessMenuEvent(SaleButtonPanel control, PosMenu posMenu, string details, string keyPressed)
        {
            if (posMenu == null)
                return false;

            bool valid = false;
            // Clearing the last error first means only this action's error is shown.
            Transaction.Error_LastAction = null;

            // Items without a password skip the dialog; with one, only an OK result continues.
            if (string.IsNullOrEmpty(posMenu.Password))
            {
                valid = true;
            }
            else
            {
                using (popPassword pw = new popPassword(false))
                {
                    pw.ShowAsDialogue(posMenu.Password, "Menu item password required.", false, "A password has been set for this menu item. Please enter the password to proceed.");
                    valid = pw.DialogResult == DialogResult.OK;
                }
            }

            if (!valid)
            {
                RefreshDisplay(-1);
                return false;
            }

            // MenuCode is converted before the type checks, but payment and item menus use the raw
            // MenuCode as a pay code or PLU instead.
            ePosAction menuCode = (ePosAction)posMenu.MenuCode._Int();

            if (posMenu.MenuType == PosMenu.eType.SubMenu)
            {
                LoadMenu(control, posMenu.PrimaryKey);
                return true;
            }

            if (menuCode == ePosAction.ToRootMenu)
            {
                // No further processing to do.
                control.ToRootMenu();
                return false;
            }

            if (posMenu.MenuType == PosMenu.eType.System && !control.InDesignMode)
            {
                // A true result from the system action returns the panel to its root menu; the
                // click counts as handled either way.
                if (ProcessSystemMenu(menuCode, details, posMenu, keyPressed))
                    control.ToRootMenu();

                return true;
            }

            if (posMenu.MenuType == PosMenu.eType.Payment && !control.InDesignMode)
            {
                // The first pay type with a matching code is used; if none, a critical dialog
                // shows and the method falls through to return false.
                PosPayType payType = App.Cache.DB.PosPayType.Where(p => p.PayCode == posMenu.MenuCode).FirstOrDefault();
                if (payType != null)
                {
                    ProcessPayment(payType, details);
                    return true;
                }
                else
                {
                    string msg = string.Format("A Payment Type  with a Pay code of '{0}' needs to be added to the database for this button to function.", posMenu.MenuCode, Environment.NewLine);
                    NxDialogExtra.Critical(this, msg, "Payment Type missing");
                }
            }
            else if (posMenu.MenuType == PosMenu.eType.Item)
            {
                // Every '*' is removed from the modifier before it is passed with MenuCode as the
                // PLU or barcode.
                string modifier = posMenu.Modifier._NC().Replace("*", "");
                AddItemByPluOrBarCode(posMenu.MenuCode, modifier);

                // A machine setting decides whether the panel goes back to its root menu after
                // each item is added.
                if (App.Session.SettingsMachine.PosMenuReturnToStartAfterAddItem)
                    control.ToRootMenu();

                return true;
            }

            return false;
        }


        /// <summary>
        /// Rejects void sales and any status other than AddingItems, AddingPayments or Hold, each
        /// with an error message. When CompleteSale returns true no payment is taken. Otherwise the
        /// pay type's behaviour picks the handler and the display is refreshed afterwards.
        /// </summary>
        private void ProcessPayment(PosPayType payType, string details)
        {
            if (Transaction.IsVoid)
            {
                Transaction.Error_LastAction = "Payments cannot be added to void sale";
                RefreshDisplay(-1);
                return;
            }

            if (!(Transaction.Status == PosTransaction.eStatus.AddingItems ||
                  Transaction.Status == PosTransaction.eStatus.AddingPayments ||
                  Transaction.Status == PosTransaction.eStatus.Hold))
            {
                Transaction.Error_LastAction = "Payments cannot be added to a sale of this status";
                RefreshDisplay(-1);
                return;
            }

            // Asks the user first; a true result ends processing here without the final refresh.
            if (CompleteSale(askUser: true))
            {
                return;
            }

            switch (payType.Behaviour)
            {
                case PosPayType.eBehaviour.Account:
                    ProcessPaymentAccount(payType);
                    break;

                case PosPayType.eBehaviour.Person:
                    ProcessPaymentPerson(payType);
                    break;

                case PosPayType.eBehaviour.Cash:
                    ProcessPaymentCash(payType);
                    break;

                case PosPayType.eBehaviour.Cheque:
                    ProcessPaymentCheque(payType);
                    break;

                case PosPayType.eBehaviour.CreditCard:
                    ProcessPaymentCreditCard(payType);
                    break;

                // Plain, QR-display and QR-scan EFTPOS behaviours share one handler.
                case PosPayType.eBehaviour.Eftpos:
                case PosPayType.eBehaviour.EftposQRDisplay:
                case PosPayType.eBehaviour.EftposQRScan:
                    TryProcessPaymentEftpos(payType);
                    break;

                // Both foreign exchange behaviours only show a not-implemented dialog.
                case PosPayType.eBehaviour.ForexCash:
                case PosPayType.eBehaviour.ForexCheque:
                    string msg = string.Format("The payment behaviour '{0}' has not been implemented.", payType.Behaviour);
                    NxDialogExtra.Critical(this, msg, "Missing Implementation");
                    break;
                case PosPayType.eBehaviour.EftposOnline:
                    PayOnline(payType);
                    break;
                // Any behaviour not listed above lands here with the incorrect-menu message.
                default:
                    msg = string.Format("Individual foreign exchange types should not have been added to the POS menu.{0}Use the '{1}' menu and select the currency there.", Environment.NewLine, ePosAction.ForeignCash.GetDescription());
                    NxDialogExtra.Critical(this, msg, "Incorrect Menu Option");
                    break;
            }

            // Runs after every branch of the switch, including the dialog-only ones.
            RefreshDisplay(-1);
        }

        #endregion
    }
}
