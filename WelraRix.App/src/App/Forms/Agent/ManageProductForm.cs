/*
 * Shows one company (a Contact) with its products, notes, price seasons, pricing and linked
 * account, and lets the user edit and add products. A caller hands over a contact code through
 * ExecuteMethod, which stores the request and starts a short timer. The timer's tick loads that
 * contact from the cache, selects the last saved product and shows everything. Loaded objects keep
 * a cloned snapshot in _Original, so edits can later be found by comparing each object with its
 * snapshot. Handlers are detached while binding sources are refilled and reattached afterwards, so
 * loading does not fire edit events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.InternalAPI;

using WelraRix.App.Session;
using static WelraRix.App.Session.App_Session;

namespace WelraRix.App.Forms.Agent
{
    /// <summary>
    /// Used to view/edit products associated with a Contact
    /// </summary>
    public partial class ManageProductForm : FormEx
    {
        /// <summary>
        /// Date Format.
        /// </summary>
        private const string Format_PriceSeasonDate = "ddd d MMMM yyyy";

        /// <summary>
        /// Products.
        /// </summary>
        List<Server.Database.Product> _Products;
        /// <summary>
        /// Product Components.
        /// </summary>
        List<Server.Database.ProductComponent> _ProductComponents;
        /// <summary>
        /// Notes.
        /// </summary>
        List<Server.Database.ProductNote> _Notes;
        /// <summary>
        /// Price Codes.
        /// </summary>
        List<Server.Database.PriceCode> _PriceCodes;
        /// <summary>
        /// Seasons.
        /// </summary>
        List<Server.Database.PriceSeason> _Seasons;
        /// <summary>
        /// Season Options.
        /// </summary>
        List<Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption> _PriceSeasonOptions;
        /// <summary>
        /// Accounts.
        /// </summary>
        List<Server.Database.Account> _Accounts;


        /// <summary>
        /// Context menu item.
        /// </summary>
        DevExpress.Utils.Menu.DXMenuCheckItem chkEditNetOfTax;
        /// <summary>
        /// Context menu item.
        /// </summary>
        DevExpress.Utils.Menu.DXMenuCheckItem chkEditCostsOnly;

        /// <summary>
        /// Designer-managed control and binding-source fields follow; InitializeComponent creates
        /// them, so none can be used before the constructor's first call.
        /// </summary>
        private IContainer components;
        private BindingSource bsPricing;
        private BindingSource bsContactNote;
        private BindingSource bsProdNote;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private UiControls.TextEx textEx8;
        /// <summary>
        /// Bound to a single Account, the one whose key matches the current product's Fk_Account,
        /// or to null when no product is current.
        /// </summary>
        private BindingSource bsAccount;
        private UiControls.TextEx textEx5;
        private UiControls.TextEx textEx11;
        private UiControls.TextEx textEx6;
        private UiControls.TextEx textEx9;
        private UiControls.TextEx textEx10;
        private UiControls.TextEx textEx7;
        private UiControls.TextEx textEx4;
        private UiControls.MemoEx memoEx1;
        private UiControls.GridEx gridProdNotes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewProdNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colNoteOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colProdNoteE;
        private DevExpress.XtraGrid.Columns.GridColumn colProdNoteTxt;
        private UiControls.GridEx gridProdPrice;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewProdPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCostEx;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceEx;
        private DevExpress.XtraGrid.Columns.GridColumn colCostInc;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colCommissionEx;
        private DevExpress.XtraGrid.Columns.GridColumn colCommission;
        private DevExpress.XtraGrid.Columns.GridColumn colCommissionRate;
        private UiControls.GridEx gridPriceSeason;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn colSeasonStart;
        private UiControls.TextEx textEx17;
        /// <summary>
        /// Bound either to _Products itself or to a filtered copy holding only active products,
        /// depending on chkShowInActiveProducts.
        /// </summary>
        private BindingSource bsProduct;
        private UiControls.TextEx textEx15;
        private UiControls.TextEx textEx18;
        private UiControls.ComboBoxEx dlbProdGroup1;
        private CheckEdit checkEdit2;
        private UiControls.ComboBoxEx dlbProdGroup2;
        private UiControls.ComboBoxEx dlbProdGroup3;
        private UiControls.TextEx textEx14;
        private UiControls.TextEx textEx16;
        private SimpleButton btnSave;
        private UiControls.DropListEx dlbProdType;
        private UiControls.ComboBoxEx dlbRegion;
        private CheckEdit chkActiveCompany;
        /// <summary>
        /// Bound to the one Contact being managed; its _Original snapshot is set just before
        /// binding.
        /// </summary>
        private BindingSource bsContact;
        private UiControls.TextEx textEx20;
        private UiControls.TextEx textEx3;
        private UiControls.TextEx textEx26;
        private UiControls.TextEx textEx1;
        private UiControls.TextEx textEx21;
        private UiControls.TextEx textEx24;
        private UiControls.TextEx textEx25;
        private UiControls.TextEx textEx23;
        private UiControls.TextEx textEx22;
        private UiControls.TextEx textEx19;
        private UiControls.GridEx gridProduct;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewProduct;
        private DevExpress.XtraGrid.Columns.GridColumn colActive;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupType1;
        private DevExpress.XtraGrid.Columns.GridColumn colGroupType2;
        private DevExpress.XtraGrid.Columns.GridColumn colProdCode;
        private DevExpress.XtraGrid.Columns.GridColumn colProdName;
        private DevExpress.XtraGrid.Columns.GridColumn colProdType;
        private DevExpress.XtraGrid.Columns.GridColumn colRegion;
        private UiControls.GridEx gridContactNotes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewContactNotes;
        private DevExpress.XtraGrid.Columns.GridColumn colNoteOrder1;
        private DevExpress.XtraGrid.Columns.GridColumn colProdNoteTxt1;
        private UiControls.MemoEx memoEx2;
        /// <summary>
        /// Bound to the contact's seasons sorted newest first, and cleared when no product is
        /// current.
        /// </summary>
        private BindingSource bsPriceSeason;
        private DevExpress.XtraGrid.Columns.GridColumn colPriceOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colPlacesPerUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colCodeAs;
        private UiControls.DropListEx dlbAccountType;
        private UiControls.MemoEx txtTicketNote;
        private UiControls.TextEx textEx2;
        private UiControls.ComboBoxEx dlbContactGroup;
        private UiControls.TextEx txtContactCode;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTab.XtraTabPage tabCompany;
        private DevExpress.XtraTab.XtraTabPage tabProduct;
        private DevExpress.XtraTab.XtraTabControl mainTabControl;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.TabbedControlGroup tabsProductDetail;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAccountName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCommission;
        private DevExpress.XtraLayout.LayoutControlItem ItemForExportGlCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem ItemForBankAccountNumber;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAccountCode;
        private DevExpress.XtraLayout.LayoutControlItem ItemForGSTcode;
        private DevExpress.XtraLayout.LayoutControlItem ItemForExportAccountCode;
        private DevExpress.XtraLayout.LayoutControlItem ItemForBankAccountName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCompanyName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForActive;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem ItemForMobile;
        private DevExpress.XtraLayout.LayoutControlItem ItemForPhone1;
        private DevExpress.XtraLayout.LayoutControlItem ItemForPhone2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem ItemForEmail;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAddr1;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAddr2;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAddr3;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAddr4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DropDownButton btnManagePricing;
        private SimpleButton btnClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// Toggles whether inactive products are listed; its change handler is only attached while
        /// RegisterEvents(true) is in effect.
        /// </summary>
        private UiControls.CheckBoxEx chkShowInActiveProducts;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.LayoutControlItem ItemForProdTimes;
        private DevExpress.XtraLayout.LayoutControlItem ItemForRegion;
        private DevExpress.XtraLayout.LayoutControlItem ItemForProdName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForProdCode;
        private DevExpress.XtraLayout.LayoutControlItem ItemForProdTypeE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem ItemForGroupType1;
        private DevExpress.XtraLayout.LayoutControlItem ItemForGroupType2;
        private DevExpress.XtraLayout.LayoutControlItem ItemForGroupType3;
        private DevExpress.XtraLayout.LayoutControlItem ItemForOnlineCode;
        private DevExpress.XtraLayout.LayoutControlItem ItemForKeyWords;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private UiControls.TextEx textEx12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private UiControls.MemoEx memoEx3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraGrid.Columns.GridColumn colProdNoteE1;
        /// <summary>
        /// Delays the work requested through ExecuteMethod by 100 ms so that ExecuteMethod can
        /// return to its caller before the contact is loaded.
        /// </summary>
        private System.Windows.Forms.Timer TimerExecuteMethod;

        /// <summary>
        /// ProductSetup API.
        /// </summary>
        ProductSetupAPI _ProductSetupAPI = new ProductSetupAPI(HttpClientApi);

        /// <summary>
        /// Initialising new instance.
        /// </summary>
        public ManageProductForm()
        {
            // Must come first: every control used below, such as btnManagePricing and the grids,
            // is created here.
            InitializeComponent();

            // Saving the position passes true to App.Session.SaveFormPosition each time
            // SavePosition is raised.
            SavePosition += new EventHandler(Form_SavePosition);

            gridProduct._Initialise();
            gridPriceSeason._Initialise();
            (gridPriceSeason.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView).OptionsSelection.EnableAppearanceFocusedCell = false;

            // Must run before any RegisterEvents call, because RegisterEvents touches
            // chkEditNetOfTax and chkEditCostsOnly, which stay null until this builds them.
            CreatePopupMenus();

            // Shown fires once, after the first display, and fills the drop lists and starts a
            // load when no request came in.
            Shown += ManageProductForm_Shown;
            FormClosing += ManageProductForm_FormClosing;
        }

        /// <summary>
        /// Save Form Position.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        void Form_SavePosition(object sender, EventArgs e) => App.Session.SaveFormPosition(this, true);

        /// <summary>
        /// Create the Popup Menu in the area Manage Pricing.
        /// </summary>
        private void CreatePopupMenus()
        {
            // The popup menu becomes the drop-down of the Manage Pricing button and holds the
            // pricing actions plus two option check items.
            var dxMenu = new DevExpress.Utils.Menu.DXPopupMenu();

            // One item is added per entry of the EditMenuFunctions dictionary, with the value as
            // caption and the key as Tag, so the shared click handler can tell which action was
            // picked from the item's Tag.
            foreach (var item in EnumEx.ToDictionary<EditMenuFunctions>())
            {
                dxMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(item.Value, new EventHandler(MenuManagePricing_Click)) { Tag = item.Key });
            }

            // An item captioned "-" is placed between the pricing actions and the two check items.
            dxMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("-"));

            // These two check items are kept in fields so RegisterEvents can attach their
            // CheckedChanged handlers and other code can read their state.
            chkEditNetOfTax = new DevExpress.Utils.Menu.DXMenuCheckItem("Edit net of tax") { };
            chkEditCostsOnly= new DevExpress.Utils.Menu.DXMenuCheckItem("Edit costs only") { };

            dxMenu.Items.Add(chkEditNetOfTax);
            dxMenu.Items.Add(chkEditCostsOnly);

            // The menu opens from the drop-down part of btnManagePricing.
            btnManagePricing.DropDownControl = dxMenu;
        }

        #region UI EVENTS

        /// <summary>
        /// Product 'Show Inactive' check clicked.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        void ChkShowInActiveProducts_CheckedChanged(object sender, EventArgs e)
        {
            // Rebinds the product grid so the list switches between all products and only active
            // ones.
            ShowProducts();
        }

        /// <summary>
        /// Add product.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        async void MainTabControl_CustomHeaderButtonClick(object sender, DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventArgs e)
        {
            // Header buttons are matched by their caption text; any button whose caption does not
            // contain "add product" is ignored.
            if (e.Button.Caption._Contains("add product"))
            {
                // A false result means the user declined to save pending changes, so no product is
                // added and the edits stay in place.
                if (CheckForSave() == false)
                    return;

                // Nothing is added if the input box is cancelled; a confirmed name always creates
                // a product of type Activity.
                var box = InputBox.Show("Enter new product name", "Add product");

                if (box.OK)
                    await AddProduct(box.Text, Server.Database.Product.eType.Activity);
            }
        }

        /// <summary>
        /// Check for Save.
        /// </summary>
        /// <returns></returns>
        private bool CheckForSave()
        {
            // Pricing still held in the grid is copied back into the data first, so the comparison
            // below sees it.
            ReadPricingFromUI();

            // A null result means nothing differs from the snapshots; otherwise the text names the
            // changed areas and goes into the prompt.
            var changedItems = GetDataChanges();

            if (changedItems != null)
            {
                // In the format string, {0} is a line break and {1} is the list of changed areas.
                var resp = NxDialogExtra.YesNo(this, "Changes have been made to the following areas and not saved:{0}{1}{0}{0}Do you want to save these changes ?".FormatEx(Environment.NewLine, changedItems), "Unsaved changes");

                // Any answer but Yes returns false, so the caller stops; the changes are neither
                // saved nor discarded.
                if (resp != System.Windows.Forms.DialogResult.Yes)
                    return false;

                // Saves through the Save button's own click handler, so this prompt and a manual
                // save go the same way; true is returned afterwards.
                btnSave.PerformClick();
            }

            return true;
        }

        #endregion

        #region Execution (show)

        /// <summary>
        /// Manage Product Form Shown.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void ManageProductForm_Shown(object sender, EventArgs e)
        {
            // Column visibility and drop-list contents are set before any contact data is bound.
            SetPriceColumnVisibility();
            PopulateDropLists();
            // Opened from the menu with no company handed to it: ask for the company (and a new product, if named).
            if (_ExecutMethodData == null)
            {
                // With no request stored, a request is built with ParamData "AddProduct" and Data
                // holding a null and false, and is then run through ExecuteMethod_Asynch.
                _ExecutMethodData = new ExecutMethodData() { ParamData = "AddProduct", Data = new object[] { null, false } };
                ExecuteMethod_Asynch();
            }
        }

        /// <summary>
        /// The request currently being served; ExecuteMethod or the Shown handler writes it, and
        /// the timer tick reads its Data and sender.
        /// </summary>
        private ExecutMethodData _ExecutMethodData;

        /// <summary>
        /// Stores the request, starts the one-shot timer and returns the base result at once; the
        /// contact is loaded later on the UI thread in the tick handler.
        /// </summary>
        public override object ExecuteMethod(FormEx sender, string targetForm, string paramData, object data)
        {
            _ExecutMethodData = new ExecutMethodData() { sender = sender, TargetForm = targetForm, ParamData = paramData, Data = data  };
            TimerExecuteMethod.Interval = 100;
            TimerExecuteMethod.Enabled = true;

            return base.ExecuteMethod(sender, targetForm, paramData, data);
        }

        /// <summary>
        /// Runs once per ExecuteMethod call, loads the contact named by the request and then
        /// reports back to the form that asked.
        /// </summary>
        private async void TimerExecuteMethod_Tick(object sender, EventArgs e)
        {
            // Turned off first, so the timer does not run the load again while it awaits.
            TimerExecuteMethod.Enabled = false;
            // Data is expected to be the contact code; any non-string Data gives null here.
            string gkContactCode = _ExecutMethodData.Data as string;

            // Zero means no product is preselected; it stays zero when the setting cannot be
            // parsed, e.g. an empty setting leaves 0.
            int lastSavedProdID = 0;

            try
            {
                // The setting read is wrapped in try/catch, so a failure there also leaves
                // lastSavedProdID at 0 rather than stopping the load.
                int.TryParse(Properties.Settings.Default.LastSavedPriceProdID, out lastSavedProdID);
            }
            catch { }

            // contactID is passed as 0, so ShowForContact looks the contact up by code; the
            // awaited load must finish before the caller is told the work is done.
            await ShowForContact(gkContactCode, 0, lastSavedProdID);

            (_ExecutMethodData.sender as FormEx).ExecuteMethodReturn(this, null);
        }


        /// <summary>
        /// Finds the contact by ID when contactID is non-zero, otherwise by code; if a lookup finds
        /// nothing, it shows a message, disables Save and returns false; if one succeeds, it binds
        /// the contact, loads and shows its data and returns true.
        /// </summary>
        private async Task<bool> ShowForContact(string gkContactCode, int contactID, int productID)
        {
            Server.Database.Contact contact = null;

            if (contactID != 0)
            {
                // SingleOrDefault returns null when nothing matches and throws when more than one
                // cached contact has the same ID.
                contact = App.Cache.DB.Contact.Where(p => p.ContactID == contactID).SingleOrDefault();

                if (contact == null)
                {
                    NxDialogExtra.Critical(this, $"A Company with ID {contactID} does not exist.", "Cannot find active Company");
                    btnSave.Enabled = false;
                    return false;
                }
            }
            else if (string.IsNullOrEmpty(gkContactCode) == false)
            {
                // Same rule by code: no match gives null and the message below; two contacts with
                // one code throw.
                contact = App.Cache.DB.Contact.Where(p => p.GkContactCode == gkContactCode).SingleOrDefault();

                if (contact == null)
                {
                    NxDialogExtra.Critical(this, $"A Company with code '{gkContactCode}' does not exist.", "Cannot find active Company");
                    btnSave.Enabled = false;
                    return false;
                }
            }

            // The window title shows the contact's name and first phone number.
            Text = "Manage products for {0}  Phone: {1}".FormatEx(contact.ContactName, contact.Phone1);

            btnSave.Enabled = true;
            // The clone is the baseline later compared against to detect edits to the contact's
            // fields.
            contact._Original = contact._Clone<Server.Database.Contact>();
            bsContact.DataSource = contact;
            // Must finish before the show step, which builds its binding sources from _Notes,
            // _Seasons, _Products and _Accounts.
            await LoadDataForCurrentContact();
            ShowDataForCurrentContact(productID);
            return true;
        }

        /// <summary>
        /// Rebinds every list for the current contact with handlers detached, so setting data
        /// sources and positions does not trigger edit or selection handlers, then reattaches them.
        /// </summary>
        private void ShowDataForCurrentContact(int productID = 0)
        {
            RegisterEvents(false);
            ShowContactNotes();
            ShowPriceSeasons();
            // Products are bound after notes and seasons; the position set below depends on this
            // binding.
            ShowProducts();

            if (productID != 0)
            {
                // Searches the list actually bound, which may be the active-only copy; e.g. a
                // saved product 42 that is inactive while the checkbox is off is not found, and
                // the grid stays on its first row.
                var foundProduct = (bsProduct.DataSource as List<Server.Database.Product>).Where(p => { return p.PrimaryKey == productID; }).SingleOrDefault();

                if (foundProduct != null)
                    bsProduct.Position = bsProduct.IndexOf(foundProduct);
            }

            // Runs after the position is chosen, so the detail panes follow the selected product.
            ShowProductInfo();
            RegisterEvents(true);
        }

        #endregion

        /// <summary>
        /// Clone List(t).
        /// </summary>
        /// <typeparam name="T">Type.</typeparam>
        /// <param name="lst">Source.</param>
        private void CloneList<T>(List<T> lst)
        {
            // Snapshots every item into _Original; items that do not derive from NxTableBASE make
            // the cast null and the assignment throw.
            foreach (var item in lst)
            {
                (item as Server.Database.NxTableBASE)._Original = item._Clone<T>();
            }
        }

        /// <summary>
        /// Account has changes in it.
        /// </summary>
        /// <typeparam name="T">Type.</typeparam>
        /// <param name="lst">source.</param>
        /// <returns></returns>
        private bool ListHasChanges<T>(List<T> lst)
        {
            // Compares each item with its own _Original through App.Cache.ObjectsDifferent and
            // returns true at the first difference; an empty list returns false.
            foreach (var item in lst)
            {
                var obj = item as Server.Database.NxTableBASE;
                var hasChanges = App.Cache.ObjectsDifferent(item, obj._Original);

                if (hasChanges == true)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Show Product.
        /// </summary>
        private void ShowProducts()
        {
            var crCompany = bsContact.Current as Server.Database.Contact;

            if (chkShowInActiveProducts.Checked == true)
            {
                // Binding _Products itself means rows added in the grid go straight into the
                // master list.
                bsProduct.DataSource = _Products;
                colActive.Visible = true;
            }
            else
            {
                // ToList builds a new list, but its elements are the same Product objects, so
                // edits to existing rows still reach _Products.
                bsProduct.DataSource = _Products.Where(p => p.Active == true).ToList();
                // The Active column is only useful when inactive rows can appear, so it is hidden
                // here.
                colActive.Visible = false;
            }
        }

        /// <summary>
        /// Show Contact notes.
        /// </summary>
        private void ShowContactNotes()
        {
            var crCompany = bsContact.Current as Server.Database.Contact;

            bsContactNote.Filter = "ProductID=0";
            // Notes with ProductID 0 or null are contact-level notes; the rest belong to a product
            // and are not listed here.
            bsContactNote.DataSource = _Notes.Where(p => p.ProductID == 0 || p.ProductID == null).ToList();
        }

        /// <summary>
        /// Show Price Seasons.
        /// </summary>
        private void ShowPriceSeasons()
        {
            var crCompany = bsContact.Current as Server.Database.Contact;

            // Seasons are only bound while a contact is current; otherwise the previous binding is
            // left as it was.
            if (crCompany != null)
            {
                // Newest season first, e.g. seasons starting in spring and autumn of one year list
                // autumn above spring.
                var specPriceSeasons = _Seasons.OrderByDescending(p => p.SeasonStart).ToList();

                // The grid's Tag carries the contact's primary key alongside the bound seasons.
                gridPriceSeason.Tag = crCompany.PrimaryKey;
                bsPriceSeason.DataSource = specPriceSeasons;
            }
        }

        #region EVENTS

        /// <summary>
        /// Event Registeredt.
        /// </summary>
        /// <param name="register">on/off.</param>
        private void RegisterEvents(bool register = true)
        {
            // Every handler is detached first, so repeated calls never attach one twice; with
            // register false the method only detaches.
            gridViewProduct.CellValueChanging -= gridViewProduct_CellValueChanging;
            gridViewProduct.InvalidValueException -= gridViewProduct_InvalidValueException;
            gridViewProduct.ValidatingEditor -= gridViewProduct_ValidatingEditor;
            gridViewProdPrice.CellValueChanging -= gridViewProdPrice_CellValueChanging;
            gridViewProdNotes.CellValueChanging -= gridViewProdNotes_CellValueChanging;
            gridViewContactNotes.CellValueChanging -= gridViewContactNotes_CellValueChanging;
            bsProduct.CurrentItemChanged -= bsProduct_CurrentItemChanged;
            bsProdNote.AddingNew -= Notes_AddingNew;
            bsContactNote.AddingNew -= Notes_AddingNew;
            bsPriceSeason.CurrentItemChanged -= bsPriceSeason_CurrentItemChanged;
            tabsProductDetail.SelectedPageChanging -= tabbedControlGroup2_SelectedPageChanging;
            mainTabControl.CustomHeaderButtonClick -= MainTabControl_CustomHeaderButtonClick;
            chkShowInActiveProducts.CheckedChanged -= ChkShowInActiveProducts_CheckedChanged;

            chkEditNetOfTax.CheckedChanged -= chkEditNetOfTax_CheckedChanged;
            chkEditCostsOnly.CheckedChanged -= chkShowCosts_CheckedChanged;


            // Reattaches the same set of handlers that was just removed.
            if (register == true)
            {
                gridViewProduct.CellValueChanging += gridViewProduct_CellValueChanging;
                gridViewProduct.InvalidValueException += gridViewProduct_InvalidValueException;
                gridViewProduct.ValidatingEditor += gridViewProduct_ValidatingEditor;
                gridViewProdPrice.CellValueChanging += gridViewProdPrice_CellValueChanging;
                gridViewProdNotes.CellValueChanging += gridViewProdNotes_CellValueChanging;
                gridViewContactNotes.CellValueChanging += gridViewContactNotes_CellValueChanging;
                bsProduct.CurrentItemChanged += bsProduct_CurrentItemChanged;
                bsPriceSeason.CurrentItemChanged += bsPriceSeason_CurrentItemChanged;
                tabsProductDetail.SelectedPageChanging += tabbedControlGroup2_SelectedPageChanging;

                mainTabControl.CustomHeaderButtonClick += MainTabControl_CustomHeaderButtonClick;

                chkShowInActiveProducts.CheckedChanged += ChkShowInActiveProducts_CheckedChanged;

                chkEditNetOfTax.CheckedChanged += chkEditNetOfTax_CheckedChanged;
                chkEditCostsOnly.CheckedChanged += chkShowCosts_CheckedChanged;


                bsProdNote.AddingNew += Notes_AddingNew;
                bsContactNote.AddingNew += Notes_AddingNew;
            }
        }

        /// <summary>
        /// Notes, Add new event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void Notes_AddingNew(object sender, AddingNewEventArgs e)
        {
            // Builds every note added through either notes grid and also records it in _Notes.
            var contact = bsContact.Current as Server.Database.Contact;
            var product = bsProduct.Current as Server.Database.Product;
            // The temporary key from App.Cache.NextTemporaryKey marks the note as new; the note is
            // always tied to the current contact.
            var newNote = new Server.Database.ProductNote() { ProdNoteID = App.Cache.NextTemporaryKey, Fk_Contact = contact.PrimaryKey };

            // Only product notes get a ProductID, which needs a current product; contact notes
            // leave it unset, so ShowContactNotes' test for 0 or null still includes them.
            if (sender == bsProdNote)
                newNote.ProductID = product.PrimaryKey;

            // The binding source adds NewObject to its own list, while the next line adds it to
            // the master list used when notes are shown again.
            e.NewObject = newNote;
            _Notes.Add(newNote);
        }

        #endregion

        /// <summary>
        /// Show the Product Information.
        /// </summary>
        private void ShowProductInfo()
        {
            // Fills the product detail panes from the current product, or clears them when there
            // is none.
            var product = bsProduct.Current as Server.Database.Product;

            if (product == null)
            {
                // With no product selected, every detail source is cleared and the first detail
                // tab is selected.
                bsProdNote.DataSource = null;
                bsPriceSeason.DataSource = null;
                bsPricing.DataSource = null;
                bsAccount.DataSource = null;
                tabsProductDetail.SelectedTabPageIndex = 0;
                txtTicketNote.EditValue = null;
            }
            else
            {
                ShowProdNotes();

                // Exactly one account must match Fk_Account; none raises the exception with the
                // product name, and more than one makes SingleOrDefault throw.
                var account = _Accounts.Where(p => { return p.PrimaryKey == product.Fk_Account; }).SingleOrDefault()
                    ?? throw new Exception($"An account is not linked via fk_account to this Product ({product.ProdName})");

                // A fresh snapshot is taken each time the product is shown, and later edits are
                // compared against it.
                account._Original = account._Clone<Server.Database.Account>();
                bsAccount.DataSource = account;
            }

            // Called in both branches, after bsPriceSeason may have been cleared above.
            ShowPricingForSeason();
        }
    }
}
