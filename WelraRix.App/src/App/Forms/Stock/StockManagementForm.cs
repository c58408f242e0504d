/*
 * Provides a stock window with four tabs, for purchases, credit notes, transfers and adjustments,
 * plus a summary grid of saved records and a line grid for each record type. The constructor
 * builds the controls, binds the purchase grid and starts PrepareForm without waiting for it. It
 * then shows the tab headers and selects the purchase tab while loading goes on. PrepareForm loads
 * the lists and the search grid, binds the summary grid and reads this till's device record. Only
 * after that does it attach the lookup, cell and draw handlers, create the grid helpers, call
 * SetEvents(true) and handle the current summary row once. The API clients, item lists, open
 * record objects and currentType are fields shared by the handlers in this class. A continuation
 * on the UI thread calls CheckPrepareFormTask once PrepareForm has finished in any state.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraScheduler;
using WelraRix.App.Helpers;
using WelraRix.App.Session;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using WelraRix.DTO.Public;
using WelraRix.InternalAPI;
using WelraRix.Utility;
using Microsoft.Identity.Client;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Remoting.Contexts;
using System.Threading.Tasks;
using System.Windows.Forms;
using static WelraRix.App.UiControls.DropListEx;
using TabPage = System.Windows.Forms.TabPage;

namespace WelraRix.App.Forms.Stock
{
    public partial class StockManagementForm : WelraRix.App.Forms.Shell.NxForm
    {
        /// <summary>
        /// Both API clients are built when the form is constructed and share the session's HTTP
        /// client, so App_Session.HttpClientApi must already be set before this form is created.
        /// </summary>
        StockAPI _StockAPI = new StockAPI(WelraRix.App.Session.App_Session.HttpClientApi);
        /// <summary>
        /// PrepareForm uses this client to read the device record stored in _TillInfo.
        /// </summary>
        SetupAPI _SetupAPI = new SetupAPI(WelraRix.App.Session.App_Session.HttpClientApi);
        /// <summary>
        /// PrepareForm assigns this field four times, once for each line grid, so afterwards it
        /// holds only the helper made for the adjustment grid.
        /// </summary>
        private GridHelper_EditableColumns _GridHelper_EditableColumns;
        List<Server.Database.BusinessObjects.StockBO.Supplier> _Suppliers;
        int currentID;
        /// <summary>
        /// The item lists start empty rather than null, so code can enumerate them before anything
        /// is loaded.
        /// </summary>
        private List<Server.Database.BusinessObjects.StockBO.RetailItem> retailItems = new List<Server.Database.BusinessObjects.StockBO.RetailItem>();
        private List<Server.Database.BusinessObjects.StockBO.StockItem> locationStock = new List<Server.Database.BusinessObjects.StockBO.StockItem>();
        private List<Server.Database.BusinessObjects.StockBO.StockItem> retailTransferToItems = new List<Server.Database.BusinessObjects.StockBO.StockItem>();
        private List<Server.Database.BusinessObjects.StockBO.StockItem> retailAdjustmentItems = new List<Server.Database.BusinessObjects.StockBO.StockItem>();
        /// <summary>
        /// Each record type starts as a new, empty object instead of null, so a tab can be used
        /// before a saved record is opened.
        /// </summary>
        private Server.Database.RetailPurchase retailPurchase = new Server.Database.RetailPurchase();
        private Server.Database.RetailTransfer retailTransfer = new Server.Database.RetailTransfer();
        private Server.Database.RetailAdjustment retailAdjustment = new Server.Database.RetailAdjustment();
        /// <summary>
        /// Defaults to Purchase, the same tab the constructor selects.
        /// </summary>
        private Server.Database.BusinessObjects.StockBO.StockProcessE currentType = Server.Database.BusinessObjects.StockBO.StockProcessE.Purchase;

        /// <summary>
        /// Filled by PrepareForm from the till name; until then it is null.
        /// </summary>
        Server.Database.BusinessObjects.SetupBO.Device _TillInfo;

        string _CurrentSignature = "";

        /// <summary>
        /// Container for designer components; the controls declared below are read by the
        /// constructor and PrepareForm only after InitializeComponent has run.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControl layoutControlLeftPanel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private WelraRix.App.UiControls.DropListEx ListMonth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton BtnRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn TreeSearchColCaption;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private System.Windows.Forms.BindingSource bsStockTree;
        /// <summary>
        /// The constructor turns on its tab headers and selects PurchaseTab. Both steps run after
        /// PrepareForm reaches its first pending await, not after the data has loaded.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup TabMainPanel;
        /// <summary>
        /// The tab selected at startup, which matches the Purchase default of currentType.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup PurchaseTab;
        private DevExpress.XtraLayout.LayoutControlGroup TransferTab;
        private DevExpress.XtraLayout.LayoutControlGroup AdjustmentTab;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private WelraRix.App.UiControls.DateEx DateDelivered;
        private WelraRix.App.UiControls.DateEx DateOrdered;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem txtDeliveredControlItem;
        private WelraRix.App.UiControls.TextEx TxtReference;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.SimpleButton BtnSavePurchase;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        /// <summary>
        /// Not bound to a grid in the code here; the purchase lines use bsPurchaseItems.
        /// </summary>
        private System.Windows.Forms.BindingSource bsPurchase;
        /// <summary>
        /// The constructor binds it to gridControlPurchase before PrepareForm starts, so the
        /// purchase grid has a data source for the whole life of the form.
        /// </summary>
        private System.Windows.Forms.BindingSource bsPurchaseItems;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private System.Windows.Forms.BindingSource bsTransferItems;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.SimpleButton BtnSaveTransfer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private WelraRix.App.UiControls.MemoEx transferNote;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private WelraRix.App.UiControls.DateEx ProcessedDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private System.Windows.Forms.BindingSource bsTransfer;
        private WelraRix.App.UiControls.TextEx txtSearchID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private System.Windows.Forms.BindingSource bsAdjustment;
        private System.Windows.Forms.BindingSource bsAdjustmentItems;
        private DevExpress.XtraEditors.SimpleButton BtnSaveAdjustment;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private WelraRix.App.UiControls.MemoEx adjustmentNote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private WelraRix.App.UiControls.DateEx dateEx1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraEditors.SimpleButton btnAddItemsAdj;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraEditors.SimpleButton btnAddItemsPurchase;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTax;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraEditors.TextEdit TxtSubTotal;
        private DevExpress.XtraEditors.TextEdit TxtDiscount;
        private DevExpress.XtraEditors.TextEdit TxtFreight;
        private DevExpress.XtraEditors.TextEdit TxtGst;
        private DevExpress.XtraEditors.TextEdit TxtTotalCost;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        /// <summary>
        /// Unlike gridSummary, this grid is bound in the constructor rather than after data has
        /// loaded.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlPurchase;
        /// <summary>
        /// Gets its cell-change and draw handlers and an editable-columns helper in PrepareForm,
        /// after the lists have loaded.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPurchase;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_RetailPurchase;
        private DevExpress.XtraGrid.Columns.GridColumn colItemLocationID;
        private DevExpress.XtraGrid.Columns.GridColumn colLedgerBatchID;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_RetailPurchaseItem;
        private DevExpress.XtraGrid.Columns.GridColumn colPluCode;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitsOrdered;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitsDelivered;
        private DevExpress.XtraGrid.Columns.GridColumn colReOrdered;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitCostEx;
        private DevExpress.XtraGrid.Columns.GridColumn colItemNote;
        private DevExpress.XtraGrid.Columns.GridColumn colCostEx;
        private DevExpress.XtraGrid.Columns.GridColumn colItemName;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierCode;
        /// <summary>
        /// One of three purchase lookup editors, with riLookupSupplierCode and riLookupItemName,
        /// that all raise RiLookupPurchase_EditValueChanged.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookupPLU;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookupSupplierCode;
        private DevExpress.XtraGrid.Columns.GridColumn colItemID;
        private WelraRix.App.UiControls.DropListEx supplierList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private WelraRix.App.UiControls.DropListEx locationList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riDeleteBtn;
        private DevExpress.XtraEditors.CheckedListBoxControl statusChkBoxControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraGrid.GridControl gridControlTransfer;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTransfer;
        private DevExpress.XtraGrid.Columns.GridColumn colPluCodeT;
        /// <summary>
        /// Paired with riLookupTransferName; both raise RiLookUpTransfer_EditValueChanged.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookUpTransfer;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private WelraRix.App.UiControls.DropListEx sourceList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private WelraRix.App.UiControls.DropListEx destinationList;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraGrid.Columns.GridColumn colItemNameT;
        private DevExpress.XtraGrid.Columns.GridColumn colItemGroupT;
        private DevExpress.XtraGrid.Columns.GridColumn colSourceStockT;
        private DevExpress.XtraGrid.Columns.GridColumn colDestinationStockT;
        private DevExpress.XtraGrid.Columns.GridColumn colTransferUnitsT;
        private DevExpress.XtraEditors.LabelControl lblSelectedTab;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.LayoutControl statusListControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControl statusListControlTransfer;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private WelraRix.App.UiControls.DropListEx TypeList;
        private WelraRix.App.UiControls.DropListEx LocationListAdjustment;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraGrid.GridControl gridControlAdjustment;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAdjustment;
        private DevExpress.XtraGrid.Columns.GridColumn colPluCodeA;
        /// <summary>
        /// Paired with riLookupAdjustName; both raise RiLookUpAdjustment_EditValueChanged.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookUpAdjustment;
        private DevExpress.XtraGrid.Columns.GridColumn colItemNameA;
        private DevExpress.XtraGrid.Columns.GridColumn colItemGroupA;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierCodeA;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitCostA;
        private DevExpress.XtraGrid.Columns.GridColumn colOldStockA;
        private DevExpress.XtraGrid.Columns.GridColumn colAdjustUnitsA;
        private DevExpress.XtraGrid.Columns.GridColumn colNewStockA;
        private DevExpress.XtraGrid.Columns.GridColumn colAmountA;
        private DevExpress.XtraLayout.LayoutControl statusListControlAdjustment;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraEditors.TextEdit txtTotalUnitsA;
        private DevExpress.XtraEditors.TextEdit txtTotalCostA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraEditors.TextEdit txtTotalUnits;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private WelraRix.App.UiControls.TextEx TxtScanPurchase;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private System.Windows.Forms.PictureBox HeaderPicture;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private WelraRix.App.UiControls.DateEx DateComplete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraEditors.DropDownButton btnPrintFunctions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.DropDownButton btnFunctions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private System.Windows.Forms.BindingSource itemsBindingSource;
        private DevExpress.XtraLayout.LayoutControlGroup CreditNoteTab;
        private WelraRix.App.UiControls.DropListEx supplierListCN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private WelraRix.App.UiControls.DropListEx locationListCN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem21;
        private DevExpress.XtraGrid.GridControl gridControlCreditNote;
        /// <summary>
        /// Painted by GridViewPurchase_CustomDrawCell, the same handler as the purchase grid, but
        /// its cell changes go to GridViewCreditNote_CellValueChanged.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCreditNote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private WelraRix.App.UiControls.MemoEx creditNote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem22;
        private DevExpress.XtraEditors.SimpleButton BtnSaveCreditNote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private WelraRix.App.UiControls.TextEx TxtReferenceCN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        private WelraRix.App.UiControls.DateEx DateCredit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
        private WelraRix.App.UiControls.DateEx DatecompleteCN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.TextEdit TxtSubTotalCN;
        private DevExpress.XtraEditors.TextEdit TxtDiscountCN;
        private DevExpress.XtraEditors.TextEdit TxtFreightCN;
        private DevExpress.XtraEditors.TextEdit TxtGstCN;
        private DevExpress.XtraEditors.TextEdit TxtTotalCostCN;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem63;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem64;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem65;
        private DevExpress.XtraLayout.LayoutControl statusListControlCN;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem66;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private WelraRix.App.UiControls.MemoEx purchaseNote;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem67;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem16;
        private System.Windows.Forms.BindingSource bsCreditNote;
        private System.Windows.Forms.BindingSource bsCreditNoteItems;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_RetailPurchase1;
        private DevExpress.XtraGrid.Columns.GridColumn colItemLocationID1;
        private DevExpress.XtraGrid.Columns.GridColumn colLedgerBatchID1;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_RetailPurchaseItem1;
        private DevExpress.XtraGrid.Columns.GridColumn colItemID1;
        private DevExpress.XtraGrid.Columns.GridColumn colPluCodeCN;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitsOrderedCN;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitsDelivered1;
        private DevExpress.XtraGrid.Columns.GridColumn colReOrdered1;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitCostExCN;
        private DevExpress.XtraGrid.Columns.GridColumn colItemNote1;
        private DevExpress.XtraGrid.Columns.GridColumn colCostEx1;
        private DevExpress.XtraGrid.Columns.GridColumn colItemNameCN;
        private DevExpress.XtraGrid.Columns.GridColumn colSupplierCodeCN;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleteBtn;
        private DevExpress.XtraGrid.Columns.GridColumn removeLine;
        private DevExpress.XtraEditors.DropDownButton btnTransferFunctions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.DropDownButton btnAdjustmentFunctions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleteBtnT;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riDeleteBtnT;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleteBtnA;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riDeleteBtnA;
        private DevExpress.XtraEditors.SimpleButton btnAddItemsTransfer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem68;
        private DevExpress.XtraEditors.DropDownButton btnCreditReports;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem69;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookupItemName;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookupTransferName;
        /// <summary>
        /// Has no data source until PrepareForm has finished LoadSearchGrid. It is then bound to
        /// bsSummary.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSummary;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem70;
        /// <summary>
        /// PrepareForm passes it directly to BsSummary_CurrentChanged once the events are on, so
        /// its current row is handled at startup without any user action.
        /// </summary>
        private System.Windows.Forms.BindingSource bsSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_SummaryPurchase;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_SummaryAdjustment;
        private DevExpress.XtraGrid.Columns.GridColumn colFk_SummaryTransfer;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSource;
        private DevExpress.XtraGrid.Columns.GridColumn colDestination;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusE;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colUserCode;
        private DevExpress.XtraGrid.Columns.GridColumn colUnits;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colPurchase_IsCredit;
        /// <summary>
        /// The only summary column whose shown text GridViewSummary_CustomColumnDisplayText
        /// changes.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colCaption;
        private DevExpress.XtraGrid.Columns.GridColumn colSummaryID;
        private DevExpress.XtraEditors.SimpleButton btnAddPurchase;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton btnAddAdjustment;
        private DevExpress.XtraEditors.SimpleButton btnAddTransfer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem71;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookupAdjustName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private WelraRix.App.UiControls.TextEx TxtScanAdjustment;
        private WelraRix.App.UiControls.TextEx TxtScanTransfer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem72;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem73;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleteBtnCN;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riDeleteBtnCN;
        /// <summary>
        /// With riLookupSupplierCodeCN and riLookupItemNameCN, raises
        /// RiLookupCredit_EditValueChanged rather than the purchase handler.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookupPLUCN;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookupSupplierCodeCN;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit riLookupItemNameCN;
        private DevExpress.XtraEditors.DropDownButton btnCreditFunctions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem74;
        /// <summary>
        /// PrepareForm sets Enabled from AllowCreditNote once, at its very end. Until then the
        /// button keeps whatever state it had when created.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnAddCredit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem23;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem18;
        private DevExpress.XtraEditors.SearchControl TxtSearch;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem75;
        private DevExpress.XtraGrid.Columns.GridColumn colReference;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;

        /// <summary>
        /// The form is usable before loading ends, so code run from these controls must not assume
        /// PrepareForm has completed.
        /// </summary>
        public StockManagementForm()
        {
            // Must come before the lines below, which read gridControlPurchase, bsPurchaseItems,
            // TabMainPanel and PurchaseTab.
            InitializeComponent();
            // The purchase grid is bound here, before PrepareForm starts, so its binding already
            // exists when the purchase lookups and cell handlers are attached.
            gridControlPurchase.DataSource = bsPurchaseItems;

            // PrepareForm runs synchronously only until its first pending await, then the
            // constructor continues. The task is kept so CheckPrepareFormTask can inspect how it
            // ended.
            _PrepareFormTask = PrepareForm();

            // ContinueWith with no options runs whether PrepareForm completed, faulted or was
            // cancelled. FromCurrentSynchronizationContext puts the continuation back on the UI
            // thread, which needs the form's synchronization context to already be current here.
            _PrepareFormTask.ContinueWith(_ => {
                // The finished task passed in is ignored. CheckPrepareFormTask reads the kept
                // _PrepareFormTask field instead, which refers to the same task.
                CheckPrepareFormTask();
            }, TaskScheduler.FromCurrentSynchronizationContext());

            // These lines run once PrepareForm reaches its first pending await, so the tabs can
            // show before the lists and grids have been filled.
            TabMainPanel.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            // Purchase is selected to match currentType, which also starts as Purchase. Changing
            // one without the other leaves the visible tab and the working type out of step.
            TabMainPanel.SelectedTabPage = PurchaseTab;
        }

        /// <summary>
        /// Loads data first and attaches handlers afterwards, so changes made while lists and grids
        /// are being filled raise no lookup, cell or draw events. It attaches with +=, so it must
        /// run only once per form instance, as it does from the constructor; a second run would
        /// call every handler twice.
        /// </summary>
        async Task PrepareForm()
        {
            // Lists are awaited before the search grid, and the search grid before the summary
            // grid is bound, so each step starts only after the one before it has completed.
            await LoadLists();
            // If LoadLists throws, this await and every later step are skipped. No handlers are
            // attached, and the task ends faulted, which the constructor's continuation then sees.
            await LoadSearchGrid();
            // The summary grid is bound to bsSummary only after LoadSearchGrid has finished,
            // unlike the purchase grid, which is bound in the constructor.
            gridSummary.DataSource = bsSummary;

            // The device record is requested for this machine's till name before any handler below
            // is attached. Until this await completes, _TillInfo keeps its default value.
            _TillInfo = await _SetupAPI.Get_DeviceInfo(App.Session.SettingsMachine.TillName);

            // PLU code, supplier code and item name lookups share one handler per grid, so that
            // handler is raised by whichever of the three columns was edited.
            riLookupPLU.EditValueChanged += RiLookupPurchase_EditValueChanged;
            riLookupSupplierCode.EditValueChanged += RiLookupPurchase_EditValueChanged;
            riLookupItemName.EditValueChanged += RiLookupPurchase_EditValueChanged;

            // Credit note lookups have their own handler even though the grid's columns mirror the
            // purchase grid.
            riLookupPLUCN.EditValueChanged += RiLookupCredit_EditValueChanged;
            riLookupSupplierCodeCN.EditValueChanged += RiLookupCredit_EditValueChanged;
            riLookupItemNameCN.EditValueChanged += RiLookupCredit_EditValueChanged;
            
            // Transfer and adjustment grids have only code and name lookups, so each wires two
            // editors instead of three.
            riLookUpTransfer.EditValueChanged += RiLookUpTransfer_EditValueChanged;
            riLookupTransferName.EditValueChanged += RiLookUpTransfer_EditValueChanged;
            
            riLookUpAdjustment.EditValueChanged += RiLookUpAdjustment_EditValueChanged;
            riLookupAdjustName.EditValueChanged += RiLookUpAdjustment_EditValueChanged;
            // Each line grid has its own CellValueChanged handler, including the credit note grid,
            // even though it shares a draw handler with purchases.
            gridViewPurchase.CellValueChanged += GridViewPurchase_CellValueChanged;
            gridViewCreditNote.CellValueChanged += GridViewCreditNote_CellValueChanged;
            gridViewTransfer.CellValueChanged += GridViewTransfer_CellValueChanged;
            gridViewAdjustment.CellValueChanged += GridViewAdjustment_CellValueChanged;
            // The purchase grid's own draw handler. The credit note grid is given the same one two
            // lines further down.
            gridViewPurchase.CustomDrawCell += GridViewPurchase_CustomDrawCell;
            // The credit note grid reuses the purchase draw handler, so a change to
            // GridViewPurchase_CustomDrawCell changes how both grids are painted.
            gridViewCreditNote.CustomDrawCell += GridViewPurchase_CustomDrawCell;
            // The transfer and adjustment grids each have their own draw handler, unlike credit
            // notes.
            gridViewTransfer.CustomDrawCell += GridViewTransfer_CustomDrawCell;
            // As with the other line grids, this runs only after all lists have loaded, so earlier
            // paints of this grid use default drawing.
            gridViewAdjustment.CustomDrawCell += GridViewAdjustment_CustomDrawCell;
            // Attached after gridSummary was bound above. While Get_DeviceInfo is pending, the
            // summary grid can paint with its captions not yet trimmed.
            gridViewSummary.CustomColumnDisplayText += GridViewSummary_CustomColumnDisplayText;
            
             // Each editable line grid gets a helper with no second argument.
             _GridHelper_EditableColumns = new GridHelper_EditableColumns(
                gridViewPurchase,
                null);

            // Replaces the purchase helper in the field. After this line
            // _GridHelper_EditableColumns no longer refers to the helper built for
            // gridViewPurchase.
            _GridHelper_EditableColumns = new GridHelper_EditableColumns(
              gridViewCreditNote,
              null);

            // Replaces the credit note helper in the field in the same way, leaving it set to the
            // transfer helper.
            _GridHelper_EditableColumns = new GridHelper_EditableColumns(
               gridViewTransfer,
               null);

             // This last assignment is the one the field keeps after PrepareForm ends.
             _GridHelper_EditableColumns = new GridHelper_EditableColumns(
              gridViewAdjustment,
              null);

            // Called only after every grid handler and helper above is in place, so whatever
            // SetEvents(true) turns on starts with the grids fully configured.
            SetEvents(true);
            // Called directly with bsSummary and empty arguments, so the form handles the current
            // summary row once at startup. It comes after SetEvents(true), so it sees the same
            // setup as later, user-driven position changes.
            BsSummary_CurrentChanged(bsSummary, EventArgs.Empty);
            // Checked once when the form loads; nothing in this method checks it again.
            btnAddCredit.Enabled = AllowCreditNote();

        }

        /// <summary>
        /// Changes only the text shown in the summary grid; the bound value underneath stays as
        /// loaded.
        /// </summary>
        private void GridViewSummary_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only the caption column is rewritten; every other summary column shows its text
            // unchanged.
            if (e.Column == colCaption)
            {
                //Trim leading non letter character
                e.DisplayText = e.DisplayText.TrimLeadingNonLetter();
            }
        }
    }
}
