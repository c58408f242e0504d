using System.Collections.Generic;
using System.Windows.Forms;
using WelraRix.App.ClassesGeneral;
using WelraRix.App.Forms.Migrated.ItinBooking;
using WelraRix.App.Forms.Shell;
using System.Media;
using DevExpress.Data.ExpressionEditor;
using DevExpress.XtraEditors;
using WelraRix.App.Extensions;
using WelraRix.App.IOM;
using WelraRix.App.Settings;
using WelraRix.Server.Database.BusinessObjects.BookingBO;
using WelraRix.Server.Database.BusinessObjects.ClassRetail;
using WelraRix.Server.Database.BusinessObjects.ItineraryBO;
using WelraRix.Server.Database.Definitions.Enums;
using WelraRix.Server.Database.Definitions.TypeObjects;
using WelraRix.Server.Database.Utilities.Json;
using WelraRix.Server.Database.Utilities.XtraGrid;
using WelraRix.Server.UiToSql;

namespace WelraRix.App.Forms.Itinerary
{
    public partial class ItineraryForm : NxForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.layoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.LblRetailItem = new DevExpress.XtraEditors.LabelControl();
            this.pictureEx1 = new WelraRix.App.UiControls.PictureEx();
            this.PdfViewer = new DevExpress.XtraPdfViewer.PdfViewer();
            this.GridPackageOptions = new DevExpress.XtraGrid.GridControl();
            this.GridViewPackageOptions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColPackageOptionUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEx5 = new WelraRix.App.UiControls.TextEx();
            this.BsPackage = new System.Windows.Forms.BindingSource(this.components);
            this.textEx4 = new WelraRix.App.UiControls.TextEx();
            this.NumGroupPackage = new WelraRix.App.UiControls.TextEx();
            this.MemoNote = new WelraRix.App.UiControls.MemoEx();
            this.TxtBookingChange = new DevExpress.XtraEditors.TextEdit();
            this.checkBoxEx1 = new WelraRix.App.UiControls.CheckBoxEx();
            this.BsBooking = new System.Windows.Forms.BindingSource(this.components);
            this.TreePersonHistory = new DevExpress.XtraTreeList.TreeList();
            this.colCaption2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColPersonHistoryDetail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.BsPersonHistory = new System.Windows.Forms.BindingSource(this.components);
            this.TimeDropoff = new WelraRix.App.UiControls.TimeEx();
            this.ListMarketingRegion = new WelraRix.App.UiControls.DropListEx();
            this.ListDropoffs = new WelraRix.App.UiControls.DropListEx();
            this.ListPickups = new WelraRix.App.UiControls.DropListEx();
            this.TextAccountInfo = new DevExpress.XtraEditors.TextEdit();
            this.TimePickup = new WelraRix.App.UiControls.TimeEx();
            this.PersonCtrl = new WelraRix.App.UiControls.PersonCtrl();
            this.TimeProd = new WelraRix.App.UiControls.TimeEx();
            this.PictureEx = new WelraRix.App.UiControls.PictureEx();
            this.DateProd = new WelraRix.App.UiControls.DateEx();
            this.BtnShowPackageDetail = new DevExpress.XtraEditors.SimpleButton();
            this.BtnPackageToPOS = new DevExpress.XtraEditors.SimpleButton();
            this.BtnBookFunctions = new DevExpress.XtraEditors.DropDownButton();
            this.BtnBookingToPOS = new DevExpress.XtraEditors.SimpleButton();
            this.BtnReceipt = new DevExpress.XtraEditors.SimpleButton();
            this.BtnReceiptToPOS = new DevExpress.XtraEditors.SimpleButton();
            this.richEditControl1 = new DevExpress.XtraRichEdit.RichEditControl();
            this.BtnStoreCC = new DevExpress.XtraEditors.SimpleButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.BtnSetIdentifier = new DevExpress.XtraEditors.SimpleButton();
            this.ListPackagePerson = new WelraRix.App.UiControls.DropListEx();
            this.ListBookPerson = new WelraRix.App.UiControls.DropListEx();
            this.TreeBooking = new DevExpress.XtraTreeList.TreeList();
            this.colCaption1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPrice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colUnits2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TreeBookingUnitsEditor = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colLineTotal2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colResource2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPlacesPerUnit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPlaces = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ColItemCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.BsBookTree = new System.Windows.Forms.BindingSource(this.components);
            this.BookItemTreeCheckbox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.TreeComponents = new DevExpress.XtraTreeList.TreeList();
            this.colCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNodeType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSelected = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.PackageTreeItemCheckbox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.BsPackageItems = new System.Windows.Forms.BindingSource(this.components);
            this.BtnInspector = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSavePerson = new DevExpress.XtraEditors.SimpleButton();
            this.TxtBookID = new WelraRix.App.UiControls.TextEx();
            this.lblRhsLower = new DevExpress.XtraEditors.LabelControl();
            this.lblRhsTop = new DevExpress.XtraEditors.LabelControl();
            this.BtnPackageReschedule = new DevExpress.XtraEditors.SimpleButton();
            this.BtnCancelPackage = new DevExpress.XtraEditors.SimpleButton();
            this.TxtPackageName = new WelraRix.App.UiControls.TextEx();
            this.ListPackageAccount = new WelraRix.App.UiControls.DropListEx();
            this.ListPackageExtraInfo = new WelraRix.App.UiControls.DropListEx();
            this.TxtVoucherRef = new WelraRix.App.UiControls.TextEx();
            this.BtnCreatePackage = new DevExpress.XtraEditors.SimpleButton();
            this.BtnEditBooking = new DevExpress.XtraEditors.DropDownButton();
            this.ListBookStatus = new WelraRix.App.UiControls.DropListEx();
            this.TxtBookName = new WelraRix.App.UiControls.TextEx();
            this.BtnSaveBooking = new DevExpress.XtraEditors.SimpleButton();
            this.PrivateNoteText = new WelraRix.App.UiControls.MemoEx();
            this.ListSaleType = new WelraRix.App.UiControls.DropListEx();
            this.ListExtraInfo = new WelraRix.App.UiControls.DropListEx();
            this.ListAccount = new WelraRix.App.UiControls.DropListEx();
            this.TxtVoucher = new WelraRix.App.UiControls.TextEx();
            this.PublicNoteText = new WelraRix.App.UiControls.MemoEx();
            this.BtnClearPersonIdentifier = new DevExpress.XtraEditors.SimpleButton();
            this.BtnReceiptToEmail = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TabsRHS = new DevExpress.XtraLayout.TabbedControlGroup();
            this.TabPackage = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem56 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LCG_GroupRate = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlQuantity = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.LCG_PackageOptions = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TabBooking = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ListSaleTypeLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutBookingName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ListAccountLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutProdDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutProdTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutPickupTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutAccountInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem59 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutPickup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutDropoff = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutMarketing = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutDropoffTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.LayoutBookingChange = new DevExpress.XtraLayout.LayoutControlItem();
            this.TabPerson = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.LayoutBtnSetIdentifier = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutBtnClearPersonIdentifier = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TabRetailItem = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem65 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem15 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.TabReceipt = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TabGiftVoucher = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.colFk_Person = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNxID1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFirstName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLastName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colGender = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEmail1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPhoneMobile = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDateOfBirth = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEmailStatusE = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colWeight = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colValidationCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colBalance = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colActive = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMemberships = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIdentifier = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPhysicalAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPhotoRef = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDateTimeAdded = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDateTimeLastEdit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFullEmail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPrivateNote = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFullName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAge = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.col_ErrNum = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.col_Message = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TimerSearch = new System.Windows.Forms.Timer(this.components);
            this.BookingValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.htmlContentPopup1 = new DevExpress.XtraEditors.HtmlContentPopup(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.BtnAddDayNote = new DevExpress.XtraEditors.SimpleButton();
            this.RadioBtnAll = new System.Windows.Forms.RadioButton();
            this.RadioBtnXld = new System.Windows.Forms.RadioButton();
            this.RadioBtnActive = new System.Windows.Forms.RadioButton();
            this.TreeDayNotes = new DevExpress.XtraTreeList.TreeList();
            this.colDayNoteTxt = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.BsDayNotes = new System.Windows.Forms.BindingSource(this.components);
            this.TreeSearch = new DevExpress.XtraTreeList.TreeList();
            this.TreeSearchColCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.BsSearchTree = new System.Windows.Forms.BindingSource(this.components);
            this.BtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.DateWorking = new WelraRix.App.UiControls.DateEx();
            this.TextSearch = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutDayNotes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem61 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem63 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem64 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dataLayoutControl2 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtItineraryNum = new WelraRix.App.UiControls.TextEx();
            this.BtnNewItinerary = new DevExpress.XtraEditors.SimpleButton();
            this.BtnItineraryToPos = new DevExpress.XtraEditors.DropDownButton();
            this.BtnAddPerson = new DevExpress.XtraEditors.SimpleButton();
            this.BtnAvailability = new DevExpress.XtraEditors.SimpleButton();
            this.BtnItineraryFunctions = new DevExpress.XtraEditors.DropDownButton();
            this.NoteInternal = new WelraRix.App.UiControls.MemoEx();
            this.TreeItinerary = new DevExpress.XtraTreeList.TreeList();
            this.TreeColCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPaxUnits = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colValueInc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colBalanceInc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem54 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.TimerDayNotes = new System.Windows.Forms.Timer(this.components);
            this.TimerPersonHistory = new System.Windows.Forms.Timer(this.components);
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridPackageOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewPackageOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsPackage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEx4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumGroupPackage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBookingChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEx1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsBooking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreePersonHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsPersonHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeDropoff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListMarketingRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListDropoffs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListPickups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextAccountInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimePickup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeProd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateProd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateProd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListPackagePerson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListBookPerson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeBooking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeBookingUnitsEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsBookTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookItemTreeCheckbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PackageTreeItemCheckbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsPackageItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBookID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPackageName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListPackageAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListPackageExtraInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtVoucherRef.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListBookStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBookName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrivateNoteText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListSaleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListExtraInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListAccount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtVoucher.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PublicNoteText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabsRHS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabPackage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCG_GroupRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCG_PackageOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabBooking)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListSaleTypeLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutBookingName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListAccountLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutProdDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutProdTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutPickupTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutAccountInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPickup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDropoff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutMarketing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDropoffTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutBookingChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutBtnSetIdentifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutBtnClearPersonIdentifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabRetailItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabGiftVoucher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BookingValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.htmlContentPopup1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TreeDayNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsDayNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BsSearchTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateWorking.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateWorking.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutDayNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl2)).BeginInit();
            this.dataLayoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtItineraryNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoteInternal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeItinerary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            base.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.LblRetailItem);
            this.layoutControl1.Controls.Add(this.pictureEx1);
            this.layoutControl1.Controls.Add(this.PdfViewer);
            this.layoutControl1.Controls.Add(this.GridPackageOptions);
            this.layoutControl1.Controls.Add(this.textEx5);
            this.layoutControl1.Controls.Add(this.textEx4);
            this.layoutControl1.Controls.Add(this.NumGroupPackage);
            this.layoutControl1.Controls.Add(this.MemoNote);
            this.layoutControl1.Controls.Add(this.TxtBookingChange);
            this.layoutControl1.Controls.Add(this.checkBoxEx1);
            this.layoutControl1.Controls.Add(this.TreePersonHistory);
            this.layoutControl1.Controls.Add(this.TimeDropoff);
            this.layoutControl1.Controls.Add(this.ListMarketingRegion);
            this.layoutControl1.Controls.Add(this.ListDropoffs);
            this.layoutControl1.Controls.Add(this.ListPickups);
            this.layoutControl1.Controls.Add(this.TextAccountInfo);
            this.layoutControl1.Controls.Add(this.TimePickup);
            this.layoutControl1.Controls.Add(this.PersonCtrl);
            this.layoutControl1.Controls.Add(this.TimeProd);
            this.layoutControl1.Controls.Add(this.PictureEx);
            this.layoutControl1.Controls.Add(this.DateProd);
            this.layoutControl1.Controls.Add(this.BtnShowPackageDetail);
            this.layoutControl1.Controls.Add(this.BtnPackageToPOS);
            this.layoutControl1.Controls.Add(this.BtnBookFunctions);
            this.layoutControl1.Controls.Add(this.BtnBookingToPOS);
            this.layoutControl1.Controls.Add(this.BtnReceipt);
            this.layoutControl1.Controls.Add(this.BtnReceiptToPOS);
            this.layoutControl1.Controls.Add(this.richEditControl1);
            this.layoutControl1.Controls.Add(this.BtnStoreCC);
            this.layoutControl1.Controls.Add(this.splitter1);
            this.layoutControl1.Controls.Add(this.BtnSetIdentifier);
            this.layoutControl1.Controls.Add(this.ListPackagePerson);
            this.layoutControl1.Controls.Add(this.ListBookPerson);
            this.layoutControl1.Controls.Add(this.TreeBooking);
            this.layoutControl1.Controls.Add(this.TreeComponents);
            this.layoutControl1.Controls.Add(this.BtnInspector);
            this.layoutControl1.Controls.Add(this.BtnSavePerson);
            this.layoutControl1.Controls.Add(this.TxtBookID);
            this.layoutControl1.Controls.Add(this.lblRhsLower);
            this.layoutControl1.Controls.Add(this.lblRhsTop);
            this.layoutControl1.Controls.Add(this.BtnPackageReschedule);
            this.layoutControl1.Controls.Add(this.BtnCancelPackage);
            this.layoutControl1.Controls.Add(this.TxtPackageName);
            this.layoutControl1.Controls.Add(this.ListPackageAccount);
            this.layoutControl1.Controls.Add(this.ListPackageExtraInfo);
            this.layoutControl1.Controls.Add(this.TxtVoucherRef);
            this.layoutControl1.Controls.Add(this.BtnCreatePackage);
            this.layoutControl1.Controls.Add(this.BtnEditBooking);
            this.layoutControl1.Controls.Add(this.ListBookStatus);
            this.layoutControl1.Controls.Add(this.TxtBookName);
            this.layoutControl1.Controls.Add(this.BtnSaveBooking);
            this.layoutControl1.Controls.Add(this.PrivateNoteText);
            this.layoutControl1.Controls.Add(this.ListSaleType);
            this.layoutControl1.Controls.Add(this.ListExtraInfo);
            this.layoutControl1.Controls.Add(this.ListAccount);
            this.layoutControl1.Controls.Add(this.TxtVoucher);
            this.layoutControl1.Controls.Add(this.PublicNoteText);
            this.layoutControl1.Controls.Add(this.BtnClearPersonIdentifier);
            this.layoutControl1.Controls.Add(this.BtnReceiptToEmail);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(594, 2);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(3495, -771, 650, 849);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(593, 629);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // LblRetailItem
            // 
            this.LblRetailItem.AllowHtmlString = true;
            this.LblRetailItem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LblRetailItem.Location = new System.Drawing.Point(112, 114);
            this.LblRetailItem.Name = "LblRetailItem";
            this.LblRetailItem.Size = new System.Drawing.Size(391, 1);
            this.LblRetailItem.StyleController = this.layoutControl1;
            this.LblRetailItem.TabIndex = 174;
            // 
            // pictureEx1
            // 
            this.pictureEx1._AutoSave = true;
            this.pictureEx1._MaxDimension = 400;
            this.pictureEx1.ImageSize = 0;
            this.pictureEx1.Location = new System.Drawing.Point(112, 308);
            this.pictureEx1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureEx1.Name = "pictureEx1";
            this.pictureEx1.NoEdit = true;
            this.pictureEx1.Size = new System.Drawing.Size(391, 316);
            this.pictureEx1.TabIndex = 173;
            // 
            // PdfViewer
            // 
            this.PdfViewer.Location = new System.Drawing.Point(5, 66);
            this.PdfViewer.Name = "PdfViewer";
            this.PdfViewer.NavigationPaneInitialVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Visible;
            this.PdfViewer.Size = new System.Drawing.Size(583, 558);
            this.PdfViewer.TabIndex = 166;
            this.PdfViewer.Visible = false;
            // 
            // GridPackageOptions
            // 
            this.GridPackageOptions.Location = new System.Drawing.Point(5, 369);
            this.GridPackageOptions.MainView = this.GridViewPackageOptions;
            this.GridPackageOptions.Name = "GridPackageOptions";
            this.GridPackageOptions.Size = new System.Drawing.Size(290, 172);
            this.GridPackageOptions.TabIndex = 165;
            this.GridPackageOptions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewPackageOptions});
            // 
            // GridViewPackageOptions
            // 
            this.GridViewPackageOptions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.ColPackageOptionUnits,
            this.gridColumn6});
            this.GridViewPackageOptions.GridControl = this.GridPackageOptions;
            this.GridViewPackageOptions.Name = "GridViewPackageOptions";
            this.GridViewPackageOptions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.GridViewPackageOptions.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.GridViewPackageOptions.OptionsView.ShowGroupPanel = false;
            this.GridViewPackageOptions.OptionsView.ShowIndicator = false;
            this.GridViewPackageOptions.RowHeight = 25;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Price";
            this.gridColumn1.DisplayFormat.FormatString = "$0.00";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn1.FieldName = "UnitPriceInc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 61;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Name";
            this.gridColumn2.FieldName = "Name";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn2.OptionsFilter.AllowFilter = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 94;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Code";
            this.gridColumn3.FieldName = "Code";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn3.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "PlacesPerUnit";
            this.gridColumn4.FieldName = "PlacesPerUnit";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            this.gridColumn4.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn4.OptionsFilter.AllowFilter = false;
            // 
            // ColPackageOptionUnits
            // 
            this.ColPackageOptionUnits.AppearanceCell.Options.UseTextOptions = true;
            this.ColPackageOptionUnits.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColPackageOptionUnits.AppearanceHeader.Options.UseTextOptions = true;
            this.ColPackageOptionUnits.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColPackageOptionUnits.Caption = "Units";
            this.ColPackageOptionUnits.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ColPackageOptionUnits.FieldName = "UnitsEdit";
            this.ColPackageOptionUnits.Name = "ColPackageOptionUnits";
            this.ColPackageOptionUnits.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ColPackageOptionUnits.OptionsFilter.AllowAutoFilter = false;
            this.ColPackageOptionUnits.OptionsFilter.AllowFilter = false;
            this.ColPackageOptionUnits.Visible = true;
            this.ColPackageOptionUnits.VisibleIndex = 2;
            this.ColPackageOptionUnits.Width = 41;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "Amount";
            this.gridColumn6.DisplayFormat.FormatString = "$0.00";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "AmountInc";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn6.OptionsColumn.ReadOnly = true;
            this.gridColumn6.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn6.OptionsFilter.AllowFilter = false;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 3;
            this.gridColumn6.Width = 45;
            // 
            // textEx5
            // 
            this.textEx5._NoHighLight = false;
            this.textEx5._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BsPackage, "GroupTotal", true));
            this.textEx5.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textEx5.Enabled = false;
            this.textEx5.Location = new System.Drawing.Point(82, 340);
            this.textEx5.Name = "textEx5";
            this.textEx5.Properties.Appearance.Options.UseTextOptions = true;
            this.textEx5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEx5.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEx5.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEx5.Properties.MaskSettings.Set("mask", "c");
            this.textEx5.Size = new System.Drawing.Size(208, 20);
            this.textEx5.StyleController = this.layoutControl1;
            this.textEx5.TabIndex = 164;
            // 
            // BsPackage
            // 
            this.BsPackage.DataSource = typeof(WelraRix.Server.Database.BusinessObjects.BookingBO.PackageInstance);
            // 
            // textEx4
            // 
            this.textEx4._NoHighLight = false;
            this.textEx4._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.textEx4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BsPackage, "GroupPriceInc", true));
            this.textEx4.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.textEx4.Enabled = false;
            this.textEx4.Location = new System.Drawing.Point(175, 316);
            this.textEx4.Name = "textEx4";
            this.textEx4.Properties.Appearance.Options.UseTextOptions = true;
            this.textEx4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEx4.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEx4.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEx4.Properties.MaskSettings.Set("mask", "c");
            this.textEx4.Size = new System.Drawing.Size(115, 20);
            this.textEx4.StyleController = this.layoutControl1;
            this.textEx4.TabIndex = 163;
            // 
            // NumGroupPackage
            // 
            this.NumGroupPackage._NoHighLight = false;
            this.NumGroupPackage._SetStyle = WelraRix.App.UiControls.TextEx.StyleE.Select_Style;
            this.NumGroupPackage.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BsPackage, "GroupCount", true));
            this.NumGroupPackage.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.NumGroupPackage.Location = new System.Drawing.Point(82, 316);
            this.NumGroupPackage.Name = "NumGroupPackage";
            this.NumGroupPackage.Properties.Appearance.Options.UseTextOptions = true;
            this.NumGroupPackage.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.NumGroupPackage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Down, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Decrease value", "-", null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Increase value", "+", null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.NumGroupPackage.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.NumGroupPackage.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.NumGroupPackage.Properties.MaskSettings.Set("allowBlankInput", true);
            this.NumGroupPackage.Properties.MaskSettings.Set("mask", "[0-9][0-9]*");
            this.NumGroupPackage.Size = new System.Drawing.Size(89, 20);
            this.NumGroupPackage.StyleController = this.layoutControl1;
            this.NumGroupPackage.TabIndex = 162;
            // 
            // MemoNote
            // 
            this.MemoNote.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BsPackage, "InternalNote", true));
            this.MemoNote.Enabled = false;
            this.MemoNote.HighlightIfFocused = true;
            this.MemoNote.Location = new System.Drawing.Point(5, 156);
            this.MemoNote.Name = "MemoNote";
            this.MemoNote.Size = new System.Drawing.Size(290, 126);
            this.MemoNote.StyleController = this.layoutControl1;
            this.MemoNote.TabIndex = 161;
            // 
            // TxtBookingChange
            // 
            this.TxtBookingChange.EditValue = "sdfsdf";
            this.TxtBookingChange.Location = new System.Drawing.Point(5, 66);
            this.TxtBookingChange.Name = "TxtBookingChange";
            this.TxtBookingChange.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.TxtBookingChange.Properties.Appearance.Options.UseBackColor = true;
            this.TxtBookingChange.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtBookingChange.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TxtBookingChange.Properties.ReadOnly = true;
            this.TxtBookingChange.Size = new System.Drawing.Size(583, 20);
            this.TxtBookingChange.StyleController = this.layoutControl1;
            this.TxtBookingChange.TabIndex = 159;
            // 
            // checkBoxEx1
            // 
            this.checkBoxEx1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.BsBooking, "AttentionRequired", true));
            this.checkBoxEx1.HighlightIfFocused = true;
            this.checkBoxEx1.Location = new System.Drawing.Point(511, 124);
            this.checkBoxEx1.Name = "checkBoxEx1";
            this.checkBoxEx1.Properties.Caption = "";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
