/*
 * A customer search-and-edit screen. A one-row parameter grid fills a CustomerSearchObj, and a
 * timer tick runs the search through CustomerController. The results are sorted by first name and
 * the first hit is loaded. Focusing a result row fetches the full CustomerObj into bsCustomer, and
 * every change of that data source rebinds the members, loyalty and history lists. Unsaved edits
 * are found by comparing the customer's XML serialization with the PreEditXML snapshot taken at
 * load and save. SaveRequired asks about saving before a search, a new customer, leaving a result
 * row or closing. Clicks in the loyalty grid open an edit popup, apply a discount or promotion in
 * the POS form, or return a card in Membership mode.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.Forms.Pos;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using WelraRix.Base.Extensions;
using WelraRix.App.Data.Customer;
using WelraRix.App.Communication.UrlTemplates;
using System.Drawing;
using WelraRix.Base;
using WelraRix.Utility;
using WelraRix.App.Forms.Booking;
using WelraRix.App.UiControls;
using System.IO;
using System.Drawing.Imaging;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Properties;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using WelraRix.Components.GUI;
using WelraRix.Components.Classes;

namespace WelraRix.App.Forms.Customer 
{
    public partial class ManageCustomersForm : FormEx
    {
        /// <summary>
        /// Every customer read, search, repair and write on this screen goes through this one
        /// controller instance.
        /// </summary>
        CustomerController Controller = new CustomerController();

        /// <summary>
        /// Lookup data fetched once in the constructor; it supplies the marketing regions and is
        /// passed to the add-customer popup.
        /// </summary>
        CustomerMeta CustomerMeta { get; set; }
        /// <summary>
        /// Set after the first search has run RepairCustomerData, so that repair runs at most once
        /// per form instance.
        /// </summary>
        bool RepaidCustomerDataCompleted { get; set; }
        /// <summary>
        /// XML of the customer as last loaded or saved. It stays null until the first load, and
        /// SaveRequired reports nothing to save while it is empty.
        /// </summary>
        string PreEditXML { get; set; }
        /// <summary>
        /// Set only in Membership mode, when a saved program's card cell is clicked, just before
        /// DialogResult becomes OK. The caller reads it after the dialog closes.
        /// </summary>
        public Poke_Card SelectedCard { get; private set; }

        /// <summary>
        /// Only Membership changes behaviour: it hides the Use customer button and makes a card
        /// click return the card instead of opening the lookup.
        /// </summary>
        ManageCustomerUse ScreenUse { get; set; }

        /// <summary>
        /// With mdiChild false the form is centred rather than parented, which is how
        /// ShowAsDialogue expects it, because WinForms will not show an MDI child modally.
        /// </summary>
        public ManageCustomersForm(bool mdiChild = true, ManageCustomerUse screenUse = ManageCustomerUse.Other)
        {
            InitializeComponent();
            // Mono's BindingSource does not follow a child list (DataMember) of a single object,
            // so the customer's lists are bound to it directly each time the customer changes;
            // each is emptied first, as Mono tells the grid of a shorter list before it moves its
            // position into it (its Current then throws "list position").
            BindCustomerLists();
            // Every assignment to bsCustomer.DataSource (load, save, clear, add new) therefore
            // rebinds the three child grids without any further call.
            bsCustomer.DataSourceChanged += (s, e) => BindCustomerLists();

            SavePosition += Form_SavePosition;

            if (mdiChild)
            {
                MdiParent = App.Forms.MdiParent;
            }
            else
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            if (screenUse == ManageCustomerUse.Membership)
            {
                layoutControlItemUseCust.Visibility = LayoutVisibility.Never;
            }
            ScreenUse = screenUse;

            Icon = Resources.ibissquare32bit;

            // Only the tab, results grid, Save and card-store buttons start disabled; the search
            // inputs stay usable so a first search can be made.
            EnableControls(false, false);

            CustomerMeta = new CustomerMeta();
            CustomerMeta = Controller.GetCustomerMeta();

            SetMaxTextLengths();

            InitialiseGrids();
            // Gives the parameter grid a fresh CustomerSearchObj as its single editable row, and
            // bsCustomer an empty CustomerObj.
            ClearSearch();

            // The region's Name field is passed for both field arguments, matching the
            // MarketingRegion string that the designer binds to this control.
            dlbMarketing._SetLookup(CustomerMeta.MarketingRegions.ToArray(), "Name", "Name", "");
            // Copied into SearchObj.IsActive at each search, so inactive customers are excluded
            // unless the user unticks this box.
            chkActiveOnly.Checked = true;

            // The same draw handler serves the loyalty and members grids, so placeholder dates are
            // blanked in both.
            gridViewLoyaltyProgram.CustomDrawCell += gridView_CustomDrawCell;
            gridViewLoyaltyProgram.RowCellStyle += gridViewLoyaltyProgram_RowCellStyle;
            gridViewLoyaltyProgram.RowStyle += gridViewLoyaltyProgram_RowStyle;
            gridViewLoyaltyProgram.MouseUp += gridViewLoyaltyProgram_MouseUp;

            gridViewMembers.CustomDrawCell += gridView_CustomDrawCell;
            gridViewMembers.CellValueChanged += gridViewMembers_CellValueChanged;
            gridViewMembers.FocusedRowChanged += gridViewMembers_FocusedRowChanged;

            grdSearchResults._Initialise();
            // Clicks on the hyperlinked ID cell come back through _RowColumnHit and hand that
            // customer to the POS or departures form.
            grdSearchResults._SetColTextHyperlink(colID);
            grdSearchResults._RowColumnHit += grdSearchResults__RowColumnHit;

            HourGlass.Enabled = false;
        }

        /// <summary>
        /// Reads the customer with "as", so the designer's typeof(CustomerObj) or a null source
        /// gives null, and all three lists are then bound to null.
        /// </summary>
        private void BindCustomerLists()
        {
            var customer = bsCustomer.DataSource as CustomerObj;
            // The designer set these to property names of bsCustomer. Once a plain list becomes
            // the DataSource, a leftover member name would be looked up on the list items and
            // fail.
            bsMember.DataMember = bsLoyaltyPrograms.DataMember = bsHistory.DataMember = "";
            bsMember.DataSource = bsLoyaltyPrograms.DataSource = bsHistory.DataSource = null;
            bsMember.DataSource = customer?.Members;
            bsLoyaltyPrograms.DataSource = customer?.LoyaltyPrograms;
            bsHistory.DataSource = customer?.HistoryItems;
        }

        void Form_SavePosition(object sender, EventArgs e)
        {
            App.Session.SaveFormPosition(this, true);
        }

        /// <summary>
        /// Only a click in the ID column on a real row acts; clicks on other columns are ignored
        /// here.
        /// </summary>
        void grdSearchResults__RowColumnHit(object rowObj, DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo)
        {
            var customerRow = (rowObj as CustomerSearchObj.Customer);

            if (hitInfo.Column == colID && rowObj != null)
            {
                UseSelected(customerRow.ID);
            }
        }

        /// <summary>
        /// Marking the edited member as Update is what makes the next save write it. Members whose
        /// cells were not edited keep their existing action.
        /// </summary>
        void gridViewMembers_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var view = (GridView)sender;
            var member = (CustomerObj.Member)view.GetRow(e.RowHandle);
            if (member != null)
            {
                member.CRUDaction = CRUDactionType.Update;
            }
        }

        /// <summary>
        /// Hit-tests the release point and dispatches on the column: the name opens the edit popup,
        /// the discount applies a POS discount, and the card either returns the card or opens the
        /// loyalty lookup.
        /// </summary>
        void gridViewLoyaltyProgram_MouseUp(object sender, MouseEventArgs e)
        {
            GridView view = (GridView)sender;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(new Point(e.X, e.Y));
            var row = view.GetRow(info.RowHandle);
            // A release over a header, empty space or a non-cell area has no row or no column, so
            // nothing happens.
            if (row == null | info.Column == null) return;
            CustomerObj.LoyaltyProgram LoyaltyProgramme = (CustomerObj.LoyaltyProgram)row;

            if (info.Column == colLoyaltyProgramName)
            {
                using (popCustomerLoyalty popLoyaltyProgramme = new popCustomerLoyalty())
                {
                    // The popup is given the customer's last name as currently typed, not as last
                    // saved.
                    popLoyaltyProgramme.ShowData(LoyaltyProgramme, txtLastName.Text);
                    popLoyaltyProgramme.ShowDialog();

                    if (popLoyaltyProgramme.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        popLoyaltyProgramme.ReadData(LoyaltyProgramme);
                        // Only an OK copies the popup's values back and flags the program for
                        // update.
                        LoyaltyProgramme.CRUDaction = CRUDactionType.Update;
                    }
                }
                // This refresh and the save run whether the popup was accepted or cancelled, so
                // any other pending edits to the customer are written too.
                bsLoyaltyPrograms.ResetBindings(false);
                SaveCurrentCustomer();

                return;
            }

            if (info.Column == colDiscountPluCode)
            {
                // A discount applies only to a saved (ID > 0), active and unexpired program. An
                // expiry of today still qualifies, because both sides are compared as dates
                // without time. This is the same rule under which gridView_CustomDrawCell blanks
                // the cell text.
                if (LoyaltyProgramme.ID > 0 && LoyaltyProgramme.Active)
                {
                    if (LoyaltyProgramme.ExpiryDate.Date >= DateTime.Now.Date)
                    {
                        UseLoyaltyDiscount(LoyaltyProgramme);
                    }
                }
            }
            if (info.Column == colCardNumber)
            {
                if (ScreenUse == ManageCustomerUse.Membership)
                {
                    // An unsaved program (ID 0) has no card to hand back, so the click is ignored.
                    if (LoyaltyProgramme.ID == 0) return;
                    SelectedCard = new Poke_Card(LoyaltyProgramme.CardNumber);
                    DialogResult = DialogResult.OK;
                    return;
                }

                if (LoyaltyProgramme != null)
                {
                    var customer = (CustomerObj)bsCustomer.Current;
                    using (CustomerLoyaltyLookupForm frmLookUp = new CustomerLoyaltyLookupForm(customer,LoyaltyProgramme,false))
                    {
                        frmLookUp.ShowDialog();
                        if (frmLookUp.DialogResult == DialogResult.OK)
                        {
                            // The POS form is found by its registry key. If it is not open, the
                            // lookup's result is not applied anywhere.
                            PosForm frmPos = (PosForm)App.Forms.MdiParent.GetFormObj("welrarix.nxpos");
                            if (frmPos != null)
                            {
                                frmPos.HideMe(false);
                                // UsePromo applies the program's promotion codes under the
                                // customer reference; otherwise its discount PLU is applied as a
                                // loyalty discount.
                                if (frmLookUp.UsePromo)
                                {
                                    frmPos.SetCustomerReference(customer.ID, LoyaltyProgramme.ID);
                                    frmPos.ApplyPromotion(LoyaltyProgramme.PromoCodes);
                                }
                                else
                                {
                                    frmPos.ApplyCustomerLoyaltyDiscount(LoyaltyProgramme.DiscountPluCode, customer.ID, LoyaltyProgramme.ID);
                                }
                                frmPos.BringToFront();
                            }
                        }
                    }
                }
            }
        }

        void gridViewLoyaltyProgram_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
        }

        /// <summary>
        /// Dates at or before DateTimeEx.MIN_VALID_DATETIME are treated as unset and drawn blank.
        /// </summary>
        void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue is DateTime && (DateTime)e.CellValue <= DateTimeEx.MIN_VALID_DATETIME)
            {
                e.DisplayText = "";
            }
            // Hides the discount link text on rows where a click would do nothing, mirroring the
            // ID, Active and expiry test in the mouse-up handler.
            if (sender == gridViewLoyaltyProgram && e.Column == colDiscountPluCode)
            {
                CustomerObj.LoyaltyProgram LoyaltyProgramme = (CustomerObj.LoyaltyProgram)((GridView)sender).GetRow(e.RowHandle);

                if (LoyaltyProgramme != null)
                {
                    if (LoyaltyProgramme.ID == 0 | !LoyaltyProgramme.Active | LoyaltyProgramme.ExpiryDate.Date < DateTime.Now.Date)
                    {
                        e.DisplayText = "";
                    }
                }
            }
        }

        /// <summary>
        /// Caps entry at the lengths in TextLengths; for example, a last name stops at 50
        /// characters.
        /// </summary>
        private void SetMaxTextLengths()
        {
            txtFirstName.Properties.MaxLength = (int)TextLengths.FirstName;
            txtLastName.Properties.MaxLength = (int)TextLengths.LastName;
            txtEmail.Properties.MaxLength = (int)TextLengths.Email;
            txtPhone.Properties.MaxLength = (int)TextLengths.Phone;
            txtRatingRef.Properties.MaxLength = (int)TextLengths.Reference;
        }

        private void InitialiseGrids()
        {
            // The Layout hook re-copies column widths whenever the parameter grid's layout
            // changes, such as after a column resize.
            gridViewSearchParameters.Layout += gridViewSearchParameters_Layout;
            gridViewSearchParameters.VertScrollVisibility = ScrollVisibility.Never;
            SetGridColumns();

            grdLoyaltyPrograms._SetColCheckBox(colActive);
            // These three hyperlink columns are the ones gridViewLoyaltyProgram_MouseUp dispatches
            // on.
            grdLoyaltyPrograms._SetColTextHyperlink(colLoyaltyProgramName);
            grdLoyaltyPrograms._SetColTextHyperlink(colDiscountPluCode);
            grdLoyaltyPrograms._SetColTextHyperlink(colCardNumber);
            grdLoyaltyPrograms._Initialise();

            this.grdMembers.EditorKeyUp += grdMembers_EditorKeyUp;
            searchGridTextEditor.KeyDown += searchGridTextEditor_KeyDown;
            this.grdSearch.KeyUp += grdSearch_KeyUp;
        }

        /// <summary>
        /// Escape anywhere in the parameter grid resets the search, results and loaded customer.
        /// </summary>
        void grdSearch_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                this.ClearSearch();
            }
        }

        void searchGridTextEditor_KeyDown(object sender,KeyEventArgs e) {
            // Return arms the timer instead of searching at once. With no Interval set in the
            // designer the WinForms default of 100 ms applies, so the search runs after this key
            // event has finished.
            if (e.KeyCode == Keys.Return) {
                tmrSearch.Enabled = true;
            } else if (e.KeyCode == Keys.Escape) {
               ClearSearch();
            }
        }

        private void tmrSearch_Tick(object sender,EventArgs e) {
            // The timer disarms itself first, so each arming produces exactly one search.
            tmrSearch.Enabled = false;
            this.SearchCustomers();
        }

        void grdMembers_EditorKeyUp(object sender, KeyEventArgs e)
        {
        }
        void gridViewSearchParameters_Layout(object sender, EventArgs e)
        {
            SetGridColumns();
        }

        /// <summary>
        /// Lines up the results grid under the parameter grid by copying widths between columns at
        /// the same visible position. For example, the Card column (index 0, width 71) sets the
        /// width of the ID column, and Phone num (index 3, width 126) sets Phone. Hidden columns
        /// have a VisibleIndex of -1 and never match.
        /// </summary>
        void SetGridColumns()
        {
            for (var i = 0; i < gridViewSearchParameters.Columns.Count; i++)
            {
                GridColumn gridColumn1 = null;
                GridColumn gridColumn2 = null;
                foreach (GridColumn column in gridViewSearchParameters.Columns)
                {
                    if (column.VisibleIndex == i)
                    {
                        gridColumn1 = column;
                    }
                }
                foreach (GridColumn column in gridViewSearchResults.Columns)
                {
                    if (column.VisibleIndex == i)
                    {
                        gridColumn2 = column;
                    }
                }
                if (gridColumn1 != null && gridColumn2 != null) gridColumn2.Width = gridColumn1.Width;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Proceeds unless the user asked to save and the save failed; answering No lets the
            // search replace the unsaved edits.
            if(!SaveRequired()) {
                tmrSearch.Enabled = true;
            }
        }

        private void SearchCustomers()
        {
            // EndEdit pushes any value still being typed in a parameter cell into SearchObj before
            // it is read.
            bsCustomerSearch.EndEdit();
            CustomerSearchObj SearchObj = bsCustomerSearch.DataSource as CustomerSearchObj;
            // A full search needs part of the last name; without it the search stops before
            // anything is cleared.
            if (chkFullSearch.Checked && SearchObj.LastNameLike._NullOrEmpty())
            {
                NxDialogExtra.Exclamation(this, "When doing a full search (up to 2000 records) part of the last name is required","Invalid search input");
                return;
            }

            bsSearchResult.DataSource = null;
            SetGridColumns();
            if (!RepaidCustomerDataCompleted)
            {
                Controller.RepairCustomerData();
                RepaidCustomerDataCompleted = true;
            }

            HourGlass.Enabled = true;
            EnableControls(false, false);
            SetInformationLabel("Searching.Please Wait.....");

            // An empty CustomerObj has ID 0 and no last name, so SaveRequired treats it as nothing
            // to save while results load. Through BindCustomerLists it also empties the tabs.
            bsCustomer.DataSource = new CustomerObj();

            SearchObj.IsActive = chkActiveOnly.Checked;
            SearchObj.FullSearch = chkFullSearch.Checked;

            var resultLst = (Controller.SearchCustomers(SearchObj));
            // Results are sorted by first name here, whatever order the controller returns.
            bsSearchResult.DataSource = resultLst.Customers.OrderBy(p => p.FirstName).ToList();
            lblInformation.Text = resultLst.SearchResultMessage;

            // After rebinding, Current is the first sorted row, or null when nothing matched, in
            // which case no customer is loaded.
            var hitItem = bsSearchResult.Current as CustomerSearchObj.Customer;
            if (hitItem != null)
            {
                LoadCustomer(hitItem.ID);
            }

            EnableControls(true, true);
            SetGridColumns();
            HourGlass.Enabled = false;
        }

        /// <summary>
        /// Negative handles such as group or new-item rows are skipped; only real data rows load a
        /// customer.
        /// </summary>
        private void gridViewSearchResults_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle >= 0)
            {
                var custSearchRow = gridViewSearchResults.GetRow(e.FocusedRowHandle) as CustomerSearchObj.Customer;
                if (custSearchRow != null)
                {
                    LoadCustomer(custSearchRow.ID);
                }
            }
        }

        /// <summary>
        /// The snapshot is taken from the freshly fetched object before binding, so any later XML
        /// difference comes from the user's edits.
        /// </summary>
        private void LoadCustomer(int customerID)
        {
            var Cust = Controller.GetCustomer(customerID);
            PreEditXML = Cust._SerializeToXML();
            bsCustomer.DataSource = Cust;
        }

        private void gridViewSearchResults_BeforeLeaveRow(object sender, RowAllowEventArgs e)
        {
            // Leaving a row is blocked only when the user chose to save and the save failed.
            e.Allow = !this.SaveRequired();
        }

        private CustomerObj.Member CurrentMember()
        {
            return (CustomerObj.Member)bsMember.Current;
        }

        public CustomerObj CurrentCustomer()
        {
            return (CustomerObj)this.bsCustomer.Current;
        }

        public CustomerSearchObj.Customer CurrentSearchCustomer()
        {
            return bsSearchResult.Current as CustomerSearchObj.Customer;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveCurrentCustomer();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.ClearSearch();
            this.SetGridColumns();
            EnableControls(false, false);
            this.lblInformation.Text = "";
        }

        /// <summary>
        /// Returns true to mean "stop what you were doing", which happens only when the user
        /// answered Yes and SaveCurrentCustomer failed. For example, the user clears the last name,
        /// answers Yes, the save refuses, and the caller cancels. Every other path returns false,
        /// including a No answer.
        /// </summary>
        private bool SaveRequired()
        {
            if(PreEditXML._NullOrEmpty()) return false;

            var Cust = (CustomerObj)bsCustomer.Current;
            // An unsaved customer with no last name, such as the blank one set by a search or
            // clear, has nothing worth saving.
            if(Cust.ID == 0 && Cust.LastName._NullOrEmpty()) return false;

            var EditedCustXML = Cust._SerializeToXML();
            // Any change that alters the serialized XML counts as an edit; identical XML means no
            // prompt.
            if (PreEditXML == EditedCustXML) 
                return false;

            string message = string.Format("You have changed some details for the Customer '{0}'.{1}Do you want to save your changes ?",
                    Cust.FullName, Environment.NewLine);
            if (NxDialogExtra.YesNo(this, message, "Save Changes ?") == DialogResult.Yes)
            {
                if (!this.SaveCurrentCustomer()) return true;
            }
            return false;
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            // Whatever was typed into the search parameters becomes the new customer's first name,
            // last name, email, phone and address, and the customer starts as Active.
            if (!SaveRequired())
            {
                CustomerSearchObj SearchObj = bsCustomerSearch.DataSource as CustomerSearchObj;
                CustomerObj obj = new CustomerObj { FirstName = SearchObj.FirstNameLike, 
                                                    LastName = SearchObj.LastNameLike,
                                                    Email = SearchObj.EmailLike,
                                                    Phone = SearchObj.PhoneLike,
                                                    PostalAddress  = SearchObj.PostAddressLike,
                                                    Active = true,
                                                    CRUDaction = CRUDactionType.Update
                };
                using (popAddCustomer frmAddCustomer = new popAddCustomer(obj, CustomerMeta))
                {
                    frmAddCustomer.ShowDialog();
                    // Cancelling the popup leaves the current customer and controls untouched.
                    if (frmAddCustomer.DialogResult != DialogResult.OK) return;
                }
                obj = Controller.UpdateCustomer(obj, true);
                bsCustomer.DataSource = obj;
                EnableControls(true, true);
            }
        }

        /// <summary>
        /// The first four controls are always set. The search inputs and navigation buttons change
        /// only when includeSearchGrid is true, so ShowAsDialogue can enable editing without
        /// touching them.
        /// </summary>
        void EnableControls(bool enable, bool includeSearchGrid)
        {
            tabCustomer.Enabled = enable;
            grdSearchResults.Enabled = enable;
            btnSave.Enabled = enable;
            btnCreditCardStore.Enabled = enable;
            if (includeSearchGrid)
            {
                grdSearch.Enabled = enable;
                btnClear.Enabled = enable;
                btnSearch.Enabled = enable;
                btnAddNew.Enabled = enable;
                btnClose.Enabled = enable;
                btnUseCustomer.Enabled = enable;
                chkFullSearch.Enabled = enable;
                chkActiveOnly.Enabled = enable;
            }
        }

        private void SetInformationLabel(string info)
        {
            this.lblInformation.Text = info;
        }

        private void btnCapturePhoto_Click(object sender, EventArgs e)
        {
            // The new-item row and "no row" handles have no member object to attach a photo to.
            if (this.gridViewMembers.FocusedRowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle
                || this.gridViewMembers.FocusedRowHandle == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
            {
                NxDialogExtra.Critical(this, "You must select a member before you can add a photo.", "No Member selected");
                return;
            }
            var picPath = this.GetPicturePath();
            // GetPicturePath has already shown the reason when it returns empty.
            if (string.IsNullOrEmpty(picPath))
                return;

            using (var frmCamera = new popCamera())
            {
                if (frmCamera.ShowDialog() == DialogResult.OK && frmCamera.Image != null)
                {
                    // The file is written from a copy of the camera image.
                    Image image = (Image)frmCamera.Image.Clone();
                    try
                    {
                        image.Save(picPath, ImageFormat.Bmp);

                    }
                    catch (Exception ex)
                    {

                        string msgP = string.Format("An unexpected error occurred when trying to save the picture and it was <b>not</b> saved.{0}{1}",
                            Environment.NewLine, ex.GetBaseException().Message);
                        // On a write failure the member is left unchanged, so it never points at a
                        // file that was not written.
                        NxDialog.Critical(this, msgP, "Picture not saved !");
                        return;
                    }
                    var member = CurrentMember();
                    member.GraphicURL = picPath;
                    member.CRUDaction = CRUDactionType.Update;
                    pictureBoxMember.ImageLocation = picPath;
                    this.txtPhotoPath.EditValue = picPath;
                    pictureBoxMember.Refresh();
                    pictureBoxMember.SizeMode = PictureBoxSizeMode.Zoom;
                   
                    // The photo path is saved straight away rather than waiting for the Save
                    // button.
                    this.SaveCurrentCustomer();
                }
            }
        }

        /// <summary>
        /// Checks that the configured photo directory is set and exists, then builds a name of "P",
        /// eight date digits, an underscore, six time digits and ".bmp". On any problem it shows
        /// the message and returns an empty string.
        /// </summary>
        public string GetPicturePath()
        {
            string picDir = App.Session.SysSettings.Customer_PicDir;
            string msg = "";
            if (picDir._NullOrEmpty())
            {
                msg = "The path for to save customer photos has not been specified." + Environment.NewLine;
                msg += "Please set a path in the 'Graphics directory' setting in the 'Customer management' section of the System settings screen.";
            }
            else
            {
                if (!Directory.Exists(picDir))
                {
                    msg = "The path set to save customer photos to does not exist or cannot be accessed." + Environment.NewLine;
                    msg += "Please check the 'Graphics directory' setting in the 'Customer management' section of the System settings screen." + Environment.NewLine + Environment.NewLine;
                    msg += "<b>Current setting '" + picDir + "'</b>";
                }
            }
            if (msg == "")
            {
                return Path.Combine(picDir, "P" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".bmp");

            }
            NxDialogExtra.Exclamation(this.Parent,msg, "Cannot Continue");
            return "";
            
        }

        /// <summary>
        /// Replacing bsCustomer's source triggers BindCustomerLists, which empties the member,
        /// loyalty and history grids; the picture is reset to the placeholder.
        /// </summary>
        private void ClearSearch()
        {
            CustomerSearchObj SearchObj = new CustomerSearchObj();
            bsCustomerSearch.DataSource = SearchObj;
            bsCustomer.DataSource = new CustomerObj();
            this.bsCustomer.ResetBindings(false);
            bsSearchResult.DataSource = null;
            bsLoyaltyPrograms.ResetBindings(false);
            bsMember.ResetBindings(false);
            bsHistory.ResetBindings(false);
            ClearMemberPicture();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ManageCustomersForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled only when the user chose to save and the save failed.
            if (SaveRequired())
                e.Cancel = true;
        }

        /// <summary>
        /// For "CustomerRef", data holds a card number. The search is reset to that card alone and
        /// run at once, not through the timer. Any other call does nothing, and "done" is returned
        /// in every case.
        /// </summary>
        public override object ExecuteMethod(FormEx sender, string targetForm, string paramData, object data)
        {
            //Don't check modal here - used for shell
            if (paramData == "CustomerRef")
            {
                string cardNumber = data.ToString();
                if (cardNumber._HasValue())
                {
                    this.ClearSearch();
                    (bsCustomerSearch.DataSource as CustomerSearchObj).CardNumber = cardNumber;
                    this.SearchCustomers();
                }
            }
            return "done";
        }

        private void UseLoyaltyDiscount(CustomerObj.LoyaltyProgram LoyaltyProgramme)
        {
            CustomerObj custObj = this.CurrentCustomer();
            // Programs without a discount PLU (0 or less) send nothing to the POS.
            if (LoyaltyProgramme.DiscountPluCode > 0)
            {
                PosForm.Poke_SetCustomerLoyalty Data = new PosForm.Poke_SetCustomerLoyalty
                {
                    Pk_Customer = custObj.ID,
                    Pk_CustomerLoyalty = LoyaltyProgramme.ID,
                    PluDiscount = LoyaltyProgramme.DiscountPluCode
                };
                App.Forms.PokeForm(this, eNxForms.NxPos, Data, null, true, true);
            }
        }
        /// <summary>
        /// Requires a last name, sends the current customer to the controller and rebinds the
        /// returned object. The snapshot is retaken from that result. If the result carries an
        /// Error, the message is shown, the customer is reloaded from storage by ID and false is
        /// returned, so callers such as SaveRequired can cancel their action.
        /// </summary>
        private bool SaveCurrentCustomer()
        {
            if (txtLastName.Text._NullOrEmpty())
            {
                NxDialogExtra.Critical(this, "Last name is a required field", "Missing field");
                txtLastName.Focus();
                return false;
            }
            bool Saved = true;

            this.EnableControls(false, false);
            this.SetInformationLabel("Saving. Please Wait...");
            CustomerObj obj = (CustomerObj)bsCustomer.Current;
            obj.CRUDaction = CRUDactionType.Update;
            // The controller returns a new object, which replaces the bound one.
            obj = Controller.UpdateCustomer(obj,false);
            bsCustomer.DataSource = obj;
            bsCustomer.ResetBindings(false);

            bsLoyaltyPrograms.ResetBindings(false);
            bsMember.ResetBindings(false);

            // Retaken after a save so the saved state no longer counts as an unsaved edit.
            PreEditXML = obj._SerializeToXML();
            EnableControls(true, true);
            if (obj.Error.HasValue())
            {
                NxDialogExtra.Critical(this, "The customer could not be saved. \r\n\r\n" + obj.Error, "Error Saving Customer");
                // Reloading discards the failed object and resets the snapshot to the stored
                // customer.
                LoadCustomer(obj.ID);
                Saved = false;
            }
            this.SetInformationLabel("");
            return Saved;
        }
        private void btnShowOld_Click(object sender, EventArgs e)
        {
            int id = 0;
            CustomerObj obj = this.CurrentCustomer();
            if (obj != null)
            {
                id = obj.ID;
            }
            App.Forms.MdiParent.ShowForm("ibiscustomer.lookup", true,false);
            App.Forms.MdiParent.Execute(this, "ibiscustomer.lookup", "CustomerNum", id);
        }

    
        private void btnUseCustomer_Click(object sender, EventArgs e)
        {
            // As a modal dialog the button only closes with OK; the caller then reads
            // CurrentCustomer.
            if (this.Modal)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            var cust = this.CurrentCustomer();
            if (cust != null)
            {
                this.UseSelected(cust.ID);
            }
        }

        /// <summary>
        /// A Poke_Card with a non-blank number starts a card search, and a Poke_Customer loads that
        /// customer directly. Both are then passed on to the base class.
        /// </summary>
        public override void Poke(Form sender, object data, object result)
        {
            var cardData = data as Poke_Card;
            if (cardData != null && (!string.IsNullOrWhiteSpace(cardData.CardNum)))
            {
                // Full search is turned off because it demands a last name and would reject a
                // card-only search.
                this.chkFullSearch.Checked = false;
                var custSearch = new CustomerSearchObj();
                custSearch.CardNumber = cardData.CardNum;
                this.bsCustomerSearch.DataSource = custSearch;
                gridViewSearchParameters.SetRowCellValue(
                    gridViewSearchParameters.FocusedRowHandle,
                    colCardNumber,
                    cardData.CardNum);

                // The search runs on the next timer tick, not inside this call.
                tmrSearch.Enabled = true;
            }
            var cust = data as Poke_Customer;
            if (cust != null)
            {
                this.LoadCustomer(cust.PK_Customer);
            }
            base.Poke(sender, data, result);
        }

        /// <summary>
        /// Does nothing in a modal dialog. It first offers the customer to the POS form and, only
        /// if the POS did not use the poke, offers it to the departures form to attach to a
        /// booking.
        /// </summary>
        private void UseSelected(int pk_Customer)
        {
            if (this.Modal) return;
            PosForm.Poke_SetCustomer Data = new PosForm.Poke_SetCustomer { Pk_Customer = pk_Customer };
            App.Forms.PokeForm(this, eNxForms.NxPos, Data,null,false,true);
            if (!Data.PokeUsed)
            {
                DeparturesForm.Poke_AddBookingToCustomer AddBookingData = new DeparturesForm.Poke_AddBookingToCustomer();
                AddBookingData.Pk_Customer = pk_Customer;
                App.Forms.PokeForm(this, eNxForms.Departures, AddBookingData, true, true, false);
            }
        }

        /// <summary>
        /// Inactive customers get a silver-to-white gradient and active ones plain white, so they
        /// stand out when Active Only is unticked.
        /// </summary>
        private void gridViewSearchResults_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                var custobj = gridViewSearchResults.GetRow(e.RowHandle) as CustomerSearchObj.Customer;
                if(custobj != null) {
                    if (custobj.IsActive)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.White;
                        e.Appearance.BackColor2 = System.Drawing.Color.White;
                    }
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Silver;
                        e.Appearance.BackColor2 = System.Drawing.Color.White;
                    }
                }
            }
        }

        private void btnDeleteMember_Click(object sender, EventArgs e)
        {
            var member = (CustomerObj.Member)bsMember.Current;
            if (member == null) return;
            string msg = "Are you sure you want to delete the member record for '" + member.Name + "' ?";
            if (NxDialogExtra.YesNo(this, msg, "Are You Sure ?", false) == DialogResult.Yes)
            {
                // The member is only marked Delete; the save sends that mark to the controller. If
                // the save refuses, for example because the last name is empty, the mark stays on
                // the member.
                member.CRUDaction = CRUDactionType.Delete;
                SaveCurrentCustomer();
            }
        }

        /// <summary>
        /// Same colour scheme as the search results: inactive programs shaded silver.
        /// </summary>
        private void gridViewLoyaltyProgram_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                var lpobj = (CustomerObj.LoyaltyProgram)gridViewLoyaltyProgram.GetRow(e.RowHandle);
                if (lpobj != null)
                {

                    if (lpobj.Active)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.White;
                        e.Appearance.BackColor2 = System.Drawing.Color.White;
                    }
                    else
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Silver;
                        e.Appearance.BackColor2 = System.Drawing.Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the built-in placeholder image, centred, with no file path.
        /// </summary>
        private void ClearMemberPicture()
        {
            pictureBoxMember.Image = Resources.Einstein;
            pictureBoxMember.ImageLocation = null;
            txtPhotoPath.EditValue = "";
            pictureBoxMember.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxMember.Refresh();
        }
        private void DisplayMemberPicture()
        {

            // Clearing first means a member without a photo, or no selection, shows the
            // placeholder.
            ClearMemberPicture();
            var row = this.gridViewMembers.FocusedRowHandle;
            if (row != DevExpress.XtraGrid.GridControl.NewItemRowHandle && row != DevExpress.XtraGrid.GridControl.InvalidRowHandle && CurrentMember() != null)
            {
                string picURL = CurrentMember().GraphicURL;
                if (!string.IsNullOrWhiteSpace(picURL))
                {
                    pictureBoxMember.SizeMode = PictureBoxSizeMode.Zoom;
                    // The photo is loaded from the stored path and zoomed to fit.
                    pictureBoxMember.ImageLocation = picURL;
                }
                txtPhotoPath.EditValue = picURL;
                pictureBoxMember.Refresh();
            }
        }


        private void gridViewMembers_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            DisplayMemberPicture();
        }

        /// <summary>
        /// Resizing can change column widths, so the two grids are lined up again.
        /// </summary>
        private void ManageCustomersForm_Resize(object sender, EventArgs e)
        {
            SetGridColumns();
        }

        private void grdSearchResults_Click(object sender, EventArgs e)
        {

        }

        private void bsCustomerSearch_CurrentChanged(object sender, EventArgs e)
        {

        }

        private void ManageCustomersForm_Load(object sender, EventArgs e)
        {
            // Puts the keyboard in the parameter grid, so typing and Return start a search
            // straight away.
            this.grdSearch.Focus();
        }

        /// <summary>
        /// Loads the given customer and enables editing, then shows the form modally over the MDI
        /// parent. The form must have been built with mdiChild false.
        /// </summary>
        public void ShowAsDialogue(int pk_Customer,string caption=null)
        {
            if (caption != null)
                this.Text = caption;
            this.LoadCustomer(pk_Customer);
            this.EnableControls(true, false);
            this.ShowDialog(App.Forms.MdiParent);
        }

        private void grdSearch_Click(object sender, EventArgs e)
        {

        }

        private void btnCreditCardStore_Click(object sender, EventArgs e)
        {
            var cust = this.CurrentCustomer();
            if (cust == null) return;
            // The URL object is built for the current customer's ID and shown in the popup.
            AppFormsUrls_StoreCreditCard_PxPay oUrl = new AppFormsUrls_StoreCreditCard_PxPay(cust.ID);
            using (popPxPay popUp = new popPxPay())
            {
                popUp.ShowForm(oUrl);
            }

        }

        private void tabCustomer_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Opening Members for a customer with none adds one member named after the customer
            // and marked Update, so there is a row to attach a photo to. It is stored with the
            // next save.
            if (e.Page == tabMembers)
            {
                var cust = this.CurrentCustomer();
                if (!cust.Members.Any())
                {
                    cust.Members.Add(new CustomerObj.Member { Name = cust.FullName, CRUDaction = CRUDactionType.Update });
                    this.bsMember.ResetBindings(false);
                }
            }

        }
        #region Private enums

        /// <summary>
        /// Maximum lengths applied to the detail text boxes by SetMaxTextLengths.
        /// </summary>
        private enum TextLengths
        {
            FirstName = 100,
            LastName = 50,
            Email = 100,
            Reference = 50,
            Phone = 50
        }

        #endregion
        #region Pokes

        /// <summary>
        /// Poke payload that makes the form load this customer key directly.
        /// </summary>
        public class Poke_Customer
        {
            public int PK_Customer { get; set; }
        }
        /// <summary>
        /// Carries a card number both ways: into Poke, to start a card search, and out through
        /// SelectedCard in Membership mode.
        /// </summary>
        public class Poke_Card
        {
            public Poke_Card(string cardNum)
            {
                CardNum = cardNum;
            }
            public string CardNum { get; private set; }
        }
        /// <summary>
        /// The code only tests for Membership; GiftVoucher and Other behave the same.
        /// </summary>
        public enum ManageCustomerUse
        {
            GiftVoucher = 10,
            Membership = 20,
            Other = 30
        }

        #endregion



    }
}
