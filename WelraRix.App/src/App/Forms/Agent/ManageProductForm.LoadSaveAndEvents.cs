/*
 * Loads one contact's products, notes, price seasons, product components, price codes, accounts
 * and price season options into the form's lists, and saves edits back through App.Cache change
 * tracking. Saving writes the contact, accounts, products, components, price codes, notes and
 * seasons, stamping related price codes with one shared time. It then pushes those changes, copies
 * the pricing grid rows into price season options, and sends the options through a separate API
 * call. The save button reads the grid, saves, reloads, redisplays and notifies the MDI parent.
 * Event handlers switch pricing columns between tax-inclusive and net views, validate product
 * names, route menu items, and read pricing back before the season changes.
 */
namespace WelraRix.App.Forms.Agent
{
    using Data;
    using Data.Agent;
    using DevExpress.Data.Filtering;
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;
    using Helpers;
    using WelraRix.Base.Extensions;
    using WelraRix.Components.GUI;
    using WelraRix.Server.Database;
    using WelraRix.Server.Database.BusinessObjects;
    using static WelraRix.Server.Database.BusinessObjects.ProductSetupBO;
    using PriceSeasonOption = WelraRix.Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption;
    using UiControls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using InternalAPI;
    public partial class ManageProductForm : FormEx
    {
        #region Business Logic

        /// <summary>
        /// Each query feeds the next, so the order is fixed: products, notes and seasons come by
        /// contact key; components by the loaded products' keys; and price codes and season options
        /// by those components' GkPriceCode values. Accounts come by the products' Fk_Account. A
        /// current Contact in bsContact is required, since its PrimaryKey is read at once.
        /// </summary>
        private async Task LoadDataForCurrentContact()
        {
            Contact contact = bsContact.Current as Contact;

            _Products = App.Cache.DB.Product.Where(p => p.Fk_Contact == contact.PrimaryKey).ToList();
            _Notes = App.Cache.DB.ProductNote.Where(p => p.Fk_Contact == contact.PrimaryKey).ToList();
            _Seasons = App.Cache.DB.PriceSeason.Where(p => p.Fk_Contact == contact.PrimaryKey).ToList();

            List<int> productIDs = _Products.Select(p => p.PrimaryKey).ToList();
            _ProductComponents = App.Cache.DB.ProductComponent.Where(p => productIDs.Contains(p.ProductID)).ToList();

            // Codes are not deduplicated, so two components sharing a price code put that code in
            // the list twice.
            List<string> gkPriceCodes = _ProductComponents.Select(p => p.GkPriceCode).ToList();

            // The season options for all collected codes come from one server call, with the codes
            // passed joined by commas into a single string.
            _PriceSeasonOptions = await _ProductSetupAPI.Get_PriceSeasonOptionForCodes(gkPriceCodes._Join(","));

            _PriceCodes = App.Cache.DB.PriceCode.Where(p => gkPriceCodes.Contains(p.GkPriceCode)).ToList();

            // A product with no account contributes 0, which can only match an account whose key
            // is 0.
            List<int> fk_Accounts = _Products.Select(p => p.Fk_Account ?? 0).ToList();
            _Accounts = App.Cache.DB.Account.Where(p => fk_Accounts.Contains(p.PrimaryKey)).ToList();

            //Clone everything so we can see what has changed since initial load.
            //This also means we keep a copy of the server state so we can properly 
            //resolve any changes
            CloneList(_Products);
            CloneList(_ProductComponents);
            CloneList(_Notes);
            CloneList(_Seasons);
            CloneList(_PriceCodes);
            CloneList(_PriceSeasonOptions);
            CloneList(_Accounts);
        }

        /// <summary>
        /// Copies the pricing grid rows into _PriceSeasonOptions for the season and price code held
        /// in the grid's Tag. With no Tag, nothing is read, and the ticket note is not stored
        /// either.
        /// </summary>
        private void ReadPricingFromUI()
        {
            Keys_PriceSeason keys = (gridProdPrice.Tag as Keys_PriceSeason);

            if (keys == null) return;

            foreach (object obj in bsPricing.List)
            {
                PriceLineObj priceLine = (obj as PriceLineObj);

                if (priceLine != null)
                {
                    PriceSeasonOption seasonOption = null;

                    if (priceLine.Pk_PriceSeasonOption == 0)
                    {
                        seasonOption = new PriceSeasonOption();
                        seasonOption.PriceSeasonOptionID = App.Cache.NextTemporaryKey;
                        seasonOption.Fk_PriceSeasonOption = seasonOption.PriceSeasonOptionID;
                        seasonOption.PriceSeasonID = keys.PriceSeasonID;
                        seasonOption.GkPriceCode = keys.GkPriceCode;
                        _PriceSeasonOptions.Add(seasonOption);
                        priceLine.Pk_PriceSeasonOption = seasonOption.PriceSeasonOptionID;
                    }
                    else
                        seasonOption = (from p in _PriceSeasonOptions where p.PriceSeasonOptionID == priceLine.Pk_PriceSeasonOption select p).SingleOrDefault();

                    seasonOption.OptionCode = priceLine.OptionCode;
                    seasonOption.OrderNum = priceLine.ListOrder;
                    seasonOption.PlacesPU = priceLine.PlacesPerUnit;
                    seasonOption.CodeOptionAs = priceLine.CodeOptionAs;
                    seasonOption.UnitCostEx = priceLine.CostEx;
                    // Only the tax-inclusive values are rounded to 2 decimals, using Math.Round's
                    // default to-even midpoint rule. The Ex values are stored unrounded.
                    seasonOption.UnitCostInc = Math.Round(priceLine.CostInc, 2);
                    seasonOption.UnitPriceEx = priceLine.PriceEx;
                    seasonOption.UnitPriceInc = Math.Round(priceLine.PriceInc, 2);
                }
            }

            // The ticket note goes to the product's component with the lowest Priority. If the
            // product has no component, the note text is not stored.
            ProductComponent pc = (from p in _ProductComponents where p.ProductID == keys.Pk_Product orderby p.Priority select p).FirstOrDefault();
            if (pc != null)
            {
                pc.VoucherNote = txtTicketNote.Text;
            }
        }

        /// <summary>
        /// Every LastUpdated set during one save gets the same dtNow. Tracked changes are recorded
        /// entity by entity and then pushed together. Price season options are not tracked this
        /// way: they are read from the grid after the push and sent with their own API call.
        /// </summary>
        private async Task SaveData()
        {
            using (new HourGlassII())
            {
                DateTime dtNow = System.DateTime.Now;

                Contact c = bsContact.Current as Contact;
                // CompanyName is overwritten with ContactName on every save.
                c.CompanyName = c.ContactName;
                App.Cache.SaveObjectChange(c._Original, c);

                foreach (Account ac in _Accounts)
                {
                    // LastUpdated changes only when the account differs from its loaded clone.
                    // Unchanged accounts keep their time but are still passed to SaveObjectChange.
                    if (App.Cache.ObjectsDifferent(ac._Original, ac)) ac.LastUpdated = dtNow;
                    App.Cache.SaveObjectChange(ac._Original, ac);
                }

                foreach (Product p in _Products)
                {
                    // A changed product marks every price code reached through its components'
                    // GkPriceCode as updated. This happens before the price code loop below, so
                    // those codes then compare as different there too.
                    if (App.Cache.ObjectsDifferent(p._Original, p))
                    {
                        //find product components
                        List<ProductComponent> pcList = _ProductComponents
                            .Where(pc => pc.ProductID == p.ProductID).ToList();
                        SetPriceCodeLastUpdated(pcList, dtNow);
                    }
                    App.Cache.SaveObjectChange(p._Original, p);
                }

                foreach (var item in _ProductComponents)
                {
                    if (App.Cache.ObjectsDifferent(item._Original, item))
                    {
                        var pcList = new List<ProductComponent>() { item };
                        SetPriceCodeLastUpdated(pcList, dtNow);
                    }
                    App.Cache.SaveObjectChange(item._Original, item);
                }

                foreach (PriceCode pc in _PriceCodes)
                {
                    if (App.Cache.ObjectsDifferent(pc._Original, pc)) pc.LastUpdated = dtNow;
                    App.Cache.SaveObjectChange(pc._Original, pc);
                }

                foreach (ProductNote p in _Notes)
                {
                    // A note with empty text is passed to SaveObjectChange with null as the new
                    // state instead of its clone pair. It does not stamp any price code.
                    if (p.ProdNoteTxt.Empty())
                    {
                        //don't save 
                        App.Cache.SaveObjectChange(p, null);
                    }
                    else
                    {
                        if (App.Cache.ObjectsDifferent(p._Original, p))
                        {
                            //find product components
                            List<ProductComponent> pcList = _ProductComponents
                                .Where(pc => pc.ProductID == p.ProductID).ToList();
                            SetPriceCodeLastUpdated(pcList, dtNow);
                        }
                        App.Cache.SaveObjectChange(p._Original, p);
                    }
                }

                // Seasons are saved as they are, without stamping price codes or LastUpdated.
                foreach (var item in _Seasons)
                {
                    App.Cache.SaveObjectChange(item._Original, item);
                }
                App.Cache.PushChangesToServer();

                // This repeats the read done by btnSave_Click. The repeat is harmless because rows
                // added by the first read already carry their keys, so they are updated rather
                // than added again.
                ReadPricingFromUI();

                await _ProductSetupAPI.Put_PriceSeasonOptionForCodes(_PriceSeasonOptions);
            }
        }

        /// <summary>
        /// For each component, every loaded price code with the same GkPriceCode is stamped and
        /// recorded. Components sharing a code stamp it several times with the same time, and an
        /// empty list does nothing.
        /// </summary>
        private void SetPriceCodeLastUpdated(List<ProductComponent> components, DateTime lastChanged)
        {
            foreach (ProductComponent pc in components)
            {
                foreach (PriceCode pricecode in (from p in _PriceCodes
                                                 where p.GkPriceCode == pc.GkPriceCode
                                                 select p).ToList())
                {
                    pricecode.LastUpdated = lastChanged;
                    App.Cache.SaveObjectChange(pricecode._Original, pricecode);
                }
            }
        }
        #endregion

        #region Save/Cancel

        /// <summary>
        /// The grid is read first so its edits are included in the save. Reloading afterwards
        /// replaces the lists and their clones, so the next comparison is made against the state
        /// just saved.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            using (new HourGlassII())
            {
                //Convert binding source to GridView's temp table
                ReadPricingFromUI();

                await SaveData();//save all the changes back to the server

                //Reload all the data & clones/new originals
                await LoadDataForCurrentContact();

                ShowDataForCurrentContact(0);

                NotifyProductChanged();
            }
        }

        /// <summary>
        /// The "ProductsChanged" notice carries the selected product's GkProdCode and is sent only
        /// when a product is selected.
        /// </summary>
        private void NotifyProductChanged()
        {
            Product prod = bsProduct.Current as Product;
            if (prod != null)
                App.Forms.MdiParent.NotifyListener(this, "ProductsChanged", prod.GkProdCode);
        }

        #endregion

        #region Pricing Events

        /// <summary>
        /// The grid and the binding source are refreshed so the new column layout shows at once.
        /// </summary>
        private void chkEditNetOfTax_CheckedChanged(object sender, EventArgs e)
        {
            SetPriceColumnVisibility();
            gridProdPrice.Refresh();
            gridViewProdPrice.RefreshData();
            bsPricing.ResetBindings(false);
        }
        /// <summary>
        /// Looks at the toggle button states to determine what needs to be visible
        /// </summary>
        private void SetPriceColumnVisibility()
        {
            // These columns are hidden first so that only the pair chosen below stays visible.
            // Price always takes slot 4. Net of tax picks the Ex columns and otherwise the
            // inclusive ones. Costs only puts cost at slot 6, while the other mode shows
            // commission rate at 5 and commission at 6.
            colCommission.VisibleIndex = -1;
            colPrice.VisibleIndex = -1;
            colCommissionEx.VisibleIndex = -1;
            colPriceEx.VisibleIndex = -1;
            colCostEx.VisibleIndex = -1;
            colCostInc.VisibleIndex = -1;

            if (chkEditNetOfTax.Checked)
            {
                if (chkEditCostsOnly.Checked)
                {
                    colPriceEx.VisibleIndex = 4;
                    colCostEx.VisibleIndex = 6;
                }
                else
                {
                    colPriceEx.VisibleIndex = 4;
                    colCommissionRate.VisibleIndex = 5;
                    colCommissionEx.VisibleIndex = 6;
                }
            }
            else
            {
                if (chkEditCostsOnly.Checked)
                {
                    colPrice.VisibleIndex = 4;
                    colCostInc.VisibleIndex = 6;
                }
                else
                {
                    colPrice.VisibleIndex = 4;
                    colCommissionRate.VisibleIndex = 5;
                    colCommission.VisibleIndex = 6;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Menu
        private void btnManagePricing_Click(object sender, EventArgs e)
        {
            // The drop-down menu opens just below the button, at its left edge, using the default
            // look-and-feel's menu manager.
            btnManagePricing.DropDownControl.Show(
                 DevExpress.Utils.Menu.MenuManagerHelper.GetMenuManager(DevExpress.LookAndFeel.UserLookAndFeel.Default),
                btnManagePricing,
                new Point(0, btnManagePricing.Height)
                );
        }

        private async void MenuManagePricing_Click(object sender, EventArgs e)
        {
            // The clicked menu item's Tag chooses the action. A Tag value not listed here does
            // nothing.
            switch ((EditMenuFunctions)((sender as DXMenuItem).Tag))
            {
                case EditMenuFunctions.AddSeason:
                    await AddSeason();
                    break;
                case EditMenuFunctions.CopyToNewSeason:
                    await CopySeason();
                    break;
                case EditMenuFunctions.EditSeasonStartDate:
                    ChangeSeasonDate();
                    break;
                case EditMenuFunctions.DeleteSeason:
                    await DeleteCurrentSeason();
                    break;
                case EditMenuFunctions.UpdateCommissionFromAccount:
                    ReCalculateCommission();
                    break;
            }
        }
        #endregion



        #region Product Events

        private void bsPricing_AddingNew(object sender, AddingNewEventArgs e)
        {
            // A new pricing row starts with the current account's Commission, converted by Val(),
            // as its rate. This needs a current Account in bsAccount.
            e.NewObject = new PriceLineObj() { CommissionRatePercent = (bsAccount.Current as Account).Commission.Val() };
        }

        #region Add Product

        private void AddProduct_Validating(object sender, InputBoxValidatingArgs e)
        {
            //Fix text
            string prodName = e.Text.ToLower().Trim();

            String strMessage;
            e.Cancel = ! IsProductValid(prodName, out strMessage);
            e.Message = strMessage;
}
        #endregion

        private void gridViewProduct_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            // The grid's invalid-value exception is handled with ExceptionMode.Ignore, so its
            // default error handling is not used for values rejected in
            // gridViewProduct_ValidatingEditor.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
        }

        private void gridViewProduct_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            GridView gridView = sender as GridView;

            // Only the ProdName column is validated. The value is checked as typed, without the
            // lowercasing and trimming that AddProduct_Validating applies.
            if(gridView.FocusedColumn.FieldName == "ProdName")
            {
                string strName = (string)e.Value;

                String strMessage;

                if (IsProductValid(strName, out strMessage) == false)
                {
                    e.Valid = false;
                    e.ErrorText = strMessage;
                }
            }
        }
               
        private void tabbedControlGroup2_SelectedPageChanging(object sender, LayoutTabPageChangingEventArgs e)
        {
            // The tab page cannot change while no product is selected.
            if ((bsProduct.Current as Product) == null)
                e.Cancel = true;
        }

        private void gridViewContactNotes_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {

        }
        #endregion

        #region Product Note Events
        private void gridViewProdNotes_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            ProductNote pn = bsProdNote.Current as ProductNote;
        }
        #endregion

        #region Product Component Events
        #endregion

        #region Product Price Events
        #endregion

        #region Price Code Events

        private void gridViewProduct_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
        }

        private void gridViewProdPrice_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
        }

        #endregion

        private void bsPriceSeason_CurrentItemChanged(object sender, EventArgs e)
        {
            using (new HourGlassII())
            {
                // Edits to the rows now in the grid are copied into _PriceSeasonOptions before
                // ShowPricingForSeason runs, so switching seasons does not lose them.
                ReadPricingFromUI();

                ShowPricingForSeason();
            }
        }

        private void bsProduct_CurrentItemChanged(object sender, EventArgs e)
        {
            ShowProductInfo();
        }

        private void chkShowCosts_CheckedChanged(object sender, EventArgs e)
        {
            // The grid is read before it is shown again, so toggling cost display keeps the edits
            // already made.
            ReadPricingFromUI();

            ShowPricingForSeason();

            SetPriceColumnVisibility();
        }

        private void ManageProductForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CheckForSave runs before the notice, so listeners hear about the product after any
            // save it performs.
            CheckForSave();
            NotifyProductChanged();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
