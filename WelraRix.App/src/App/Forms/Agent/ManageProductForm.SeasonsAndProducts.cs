/*
 * Handles the seasons and products side of the product management screen: it shows notes and
 * pricing for the current product and season, fills the drop lists, adds seasons, products and
 * companies, copies and deletes seasons, recalculates commission and lists unsaved sections. It
 * reads the current row from the binding sources (bsProduct, bsPriceSeason, bsAccount, bsContact)
 * and filters the form's lists (_Notes, _PriceSeasonOptions, _ProductComponents, _PriceCodes) into
 * the grids. It stores the key objects in the grids' Tag properties so later actions know which
 * contact, season and price code they work on. New or deleted records go through
 * App.Cache.SaveObjectChange and then PushChangesToServer, after which the data for the current
 * contact is reloaded and shown again. Adding, copying and deleting seasons first call
 * CheckForSave and stop if it returns false.
 */
using WelraRix.App.Data;
using WelraRix.App.Data.Agent;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.DTO.Application;
using WelraRix.DTO.Public;
using WelraRix.InternalAPI;
using WelraRix.Server.Database;
using static WelraRix.Server.Database.BusinessObjects.ProductSetupBO;
using PriceSeasonOption = WelraRix.Server.Database.BusinessObjects.ProductSetupBO.PriceSeasonOption;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Agent
{
    public partial class ManageProductForm : FormEx
    {
        /// <summary>
        /// Puts the current product's notes, ordered by NoteOrder, into the notes grid and stores a
        /// Keys_ProductNote in its Tag so note edits know their contact and product. With no
        /// current product nothing changes, so the grid keeps its previous list.
        /// </summary>
        private void ShowProdNotes()
        {
            Product product = bsProduct.Current as Product;
            if (product != null)
            {
                // A product with no contact is given Pk_Contact -1 in the keys.
                Keys_ProductNote keys = new Keys_ProductNote()
                {
                    Pk_Contact = product.Fk_Contact ?? -1,
                    Pk_Product = product.PrimaryKey,
                };
                bsProdNote.DataSource = _Notes
                                    .Where(p => p.ProductID == keys.Pk_Product)
                                    .OrderBy(p => p.NoteOrder)
                                    .ToList();
                gridProdNotes.Tag = keys;
            }
        }

        /// <summary>
        /// Builds the pricing lines for the current season and product. Both must be present,
        /// otherwise the pricing grid is emptied.
        /// </summary>
        private void ShowPricingForSeason()
        {
            PriceSeason priceSeason = bsPriceSeason.Current as PriceSeason;
            Product product = bsProduct.Current as Product;
            // Cleared first so a ticket note from the previously shown product is not left behind
            // when there is no season, product or component.
            txtTicketNote.EditValue = null;
            if (priceSeason == null || product == null)
            {
                bsPricing.DataSource = null;
                return;
            }
            // The price code comes from the product's component with the lowest Priority. For
            // example, with components of Priority 2 and 1 the Priority 1 component is used. A
            // product with no components falls back to its own GkProdCode.
            ProductComponent firstProdComp = App.Cache.DB.ProductComponent.Where(p => p.ProductID == product.PrimaryKey).OrderBy(p => p.Priority).FirstOrDefault();
            string gkPriceCode = firstProdComp != null ? firstProdComp.GkPriceCode : product.GkProdCode;
            Keys_PriceSeason keys = new Keys_PriceSeason()
            {
                PriceSeasonID = priceSeason.PrimaryKey,
                GkPriceCode = gkPriceCode,
                Pk_Product = product.PrimaryKey,
            };
            // Options are matched on season ID and on price code ignoring case. Each line takes
            // EditCostsOnly from the checkbox as it is when the list is built. Lines sort by
            // ListOrder, and equal OrderNum values break ties alphabetically by OptionCode.
            List<PriceLineObj> priceLineObjs = _PriceSeasonOptions
                                    .Where(p => p.PriceSeasonID == keys.PriceSeasonID &&
                                    p.GkPriceCode.ToLower() == keys.GkPriceCode.ToLower())
                                    .ToList()
                                    .Select(pso =>
                                    new PriceLineObj()
                                    {
                                        Pk_PriceSeasonOption = pso.Fk_PriceSeasonOption,
                                        OptionCode = pso.OptionCode,
                                        ListOrder = pso.OrderNum,
                                        PlacesPerUnit = pso.PlacesPU,
                                        CodeOptionAs = pso.CodeOptionAs,
                                        CostInc = pso.UnitCostInc,
                                        PriceInc = pso.UnitPriceInc,
                                        EditCostsOnly = chkEditCostsOnly.Checked,
                                    })
                                    .OrderBy(p => p.ListOrder).ThenBy(p => p.OptionCode)
                                    .ToList();
            bsPricing.DataSource = priceLineObjs;
            // CopySeason reads the season ID and price code back from this Tag.
            gridProdPrice.Tag = keys;
            if (firstProdComp != null)
            {
                txtTicketNote.EditValue = firstProdComp.VoucherNote;
            }
        }

        /// <summary>
        /// Fills the filter drop lists and grid combos from the distinct values found in cached
        /// products and contacts, sorted by value.
        /// </summary>
        private void PopulateDropLists()
        {
            dlbAccountType._SetFromEnum<Account.eClientAccountType>(false);

            List<string> dlGT1 = App.Cache.DB.Product.OrderBy(p => p.GroupType1).Select(p => p.GroupType1).Distinct().ToList();
            List<string> dlGT2 = App.Cache.DB.Product.OrderBy(p => p.GroupType2).Select(p => p.GroupType2).Distinct().ToList();
            List<string> dlGT3 = App.Cache.DB.Product.OrderBy(p => p.GroupType3).Select(p => p.GroupType3).Distinct().ToList(); 
            List<string> dlRegion = App.Cache.DB.Product.OrderBy(p => p.Region).Select(p => p.Region).Distinct().ToList();
            List<string> dlContactGroup = App.Cache.DB.Contact.OrderBy(p => p.ContactGroup).Select(p => p.ContactGroup).Distinct().ToList();

            dlbProdGroup1._SetItems(dlGT1);
            dlbProdGroup2._SetItems(dlGT2);
            dlbProdGroup3._SetItems(dlGT3);
            dlbRegion._SetItems(dlRegion);
            dlbProdType._SetLookup<Product.eTypeForTicket>("");
            dlbContactGroup._SetItems(dlContactGroup);

            // Only the first two group types and region get combo editors in the product grid. The
            // third group type is used in the drop list only.
            gridProduct._SetCombo(colGroupType1, dlGT1);
            gridProduct._SetCombo(colGroupType2, dlGT2);
            gridProduct._SetCombo(colRegion, dlRegion);
            gridProduct._SetDropList<Product.eTypeForTicket>(colProdType); 
            gridProdNotes._SetDropList<ProductNote.eNoteType>(colProdNoteE);

            // A non-empty name in the system settings replaces the designer label. The grid column
            // caption copies the label so both show the same text.
            ItemForGroupType1.Text = string.IsNullOrEmpty(App.Session.SysSettings.Prod_GroupType1_Name) ? ItemForGroupType1.Text : App.Session.SysSettings.Prod_GroupType1_Name;
            colGroupType1.Caption = ItemForGroupType1.Text;

            ItemForGroupType2.Text = string.IsNullOrEmpty(App.Session.SysSettings.Prod_GroupType2_Name) ? ItemForGroupType2.Text : App.Session.SysSettings.Prod_GroupType2_Name;
            colGroupType2.Caption = ItemForGroupType2.Text;

            ItemForGroupType3.Text = string.IsNullOrEmpty(App.Session.SysSettings.Prod_GroupType3_Name) ? ItemForGroupType3.Text : App.Session.SysSettings.Prod_GroupType3_Name;
            gridContactNotes._SetDropList<ProductNote.eNoteTypeForCompany>(colProdNoteE1);
        }

        /// <summary>
        /// Opens a date picker with CheckPriceSeasonDate as its date check, so a start date already
        /// used by a season of this contact is refused. On OK the season is created and pushed,
        /// then the contact's data is reloaded.
        /// </summary>
        private async Task AddSeason()
        {
            if (!CheckForSave())
            {
                return;
            }
            using (popDate form = new popDate())
            {
                form.ShowAsDialogue(null, "Select date", CheckPriceSeasonDate);
                if (form.DialogResult == DialogResult.OK)
                {
                    AddPriceSeason(form.SelectedDate);
                    await LoadDataForCurrentContact();
                    ShowDataForCurrentContact(0);
                }
            }
        }

        /// <summary>
        /// Creates a season for the contact held in gridPriceSeason.Tag, which must be an int here.
        /// The code comes from the current time with a 12-hour hour: 3 March at 14:05:09 gives
        /// "0303020509". The global code appends "@" and the session's server code.
        /// </summary>
        private void AddPriceSeason(DateTime seasonStart)
        {
            string seasonCode = "{0:ddMMhhmmss}".FormatEx(DateTime.Now);
            PriceSeason priceSeason = new PriceSeason()
            {
                PriceSeasonID = App.Cache.NextTemporaryKey,
                Fk_Contact = (int)gridPriceSeason.Tag,
                SeasonStart = seasonStart,
                SeasonCode = seasonCode,
                PriceSeasonSvrCode = App.Session.IbisServerCode,
                GkSeasonCode = "{0}@{1}".FormatEx(seasonCode, App.Session.IbisServerCode)
            };
            // save change:
            App.Cache.SaveObjectChange(null, priceSeason);
            // The new season is pushed at once instead of waiting for the form's save, then the
            // season and product panels are refreshed.
            App.Cache.PushChangesToServer();
            ShowPriceSeasons();
            ShowProductInfo();
        }

        /// <summary>
        /// Trims only the local copy, so a name of spaces is refused. The message stays empty when
        /// the name is valid.
        /// </summary>
        private bool IsProductValid(string productName, out string message)
        {
            bool result = true;
            message = "";
            productName = productName.Trim();
            if (productName.Length == 0)
            {
                result = false;
                message = "The Product name cannot be blank";
            }
            return result;
        }

        /// <summary>
        /// Adds a product to the current contact through AddEntityHelper. If that throws, the error
        /// is shown and the method still goes on with newKey 0.
        /// </summary>
        private async Task AddProduct(string productName, Product.eType productType)
        {
            Contact contact = bsContact.Current as Contact;
            int newKey = 0;
            try
            {
                newKey = AddEntityHelper.AddProduct(contact, productName, productType);
            }
            catch (Exception ex)
            {
                NxDialogExtra.Critical(this, ex.Message, "Cannot Add Company");
            }
            // Event handlers are unhooked while the data reloads, so selection changes made by the
            // reload do not trigger them. They are hooked again afterwards.
            RegisterEvents(false);
            // A contact with no seasons gets one starting today, so the new product has a season
            // to be priced in.
            if (!App.Cache.DB.PriceSeason.Where(p => p.Fk_Contact == contact.PrimaryKey).Any())
            {
                AddPriceSeason(DateTime.Today);
            }
            await LoadDataForCurrentContact();
            ShowDataForCurrentContact(newKey);
            CheckProductHasComponent();
            RegisterEvents(true);
            ShowProductInfo();
            // Enabled so the user can save the new product straight away.
            btnSave.Enabled = true;
        }

        /// <summary>
        /// Makes sure the current product has at least one component. If it has none, it reuses the
        /// price code whose GkPriceCode matches the product's GkProdCode ignoring case, or creates
        /// one from the product's fields. It then creates a component using that code, and pushes
        /// the new records to the server together.
        /// </summary>
        private void CheckProductHasComponent()
        {
            Product product = bsProduct.Current as Product;
            if (product == null)
            {
                return;
            }
            if (!_ProductComponents.Any(p => p.ProductID == product.PrimaryKey))
            {
                PriceCode priceCode = _PriceCodes.Where(p => p.GkPriceCode.ToLower() == product.GkProdCode.ToLower()).FirstOrDefault();
                if (priceCode == null)
                {
                    priceCode = new PriceCode()
                    {
                        PriceCodeID = App.Cache.NextTemporaryKey,
                        CostAccount = product.AccountCode,
                        GkContactCode = product.GkContactCode,
                        GkPriceCode = product.GkProdCode,
                        PriceCode1 = product.ProdCode,
                        PriceSvrCode = product.ProdSvrCode,
                        LastUpdated = DateTime.Now
                    };
                    App.Cache.SaveObjectChange(null, priceCode);
                }
                ProductComponent prodComp = new ProductComponent()
                {
                    ProdCompID = App.Cache.NextTemporaryKey,
                    ProductID = product.PrimaryKey,
                    ComponentName = product.ProdName,
                    GkPriceCode = product.GkProdCode,
                    ProdComp = product.ProdCode,
                    ServiceSvrCode = product.ProdSvrCode,
                };
                App.Cache.SaveObjectChange(null, prodComp);
                App.Cache.PushChangesToServer();
            }
        }

        /// <summary>
        /// Same rule as product names: a name that is blank after trimming is refused with a
        /// message.
        /// </summary>
        private bool IsCompanyValid(string companyName, out string message)
        {
            bool result = true;
            message = "";
            companyName = companyName.Trim();
            if (companyName.Length == 0)
            {
                result = false;
                message = "The Company name cannot be blank";
            }
            return result;
        }

        /// <summary>
        /// Returns false only when AddEntityHelper throws. Single throws if the new key is not
        /// found in the cache. With events unhooked, the form then shows the new contact's data by
        /// its GkContactCode.
        /// </summary>
        private async Task<bool> AddCompany(string companyName)
        {
            int newPk = 0;
            try
            {
                newPk = AddEntityHelper.AddCompany(companyName);
            }
            catch (Exception ex)
            {
                NxDialogExtra.Critical(this, ex.Message, "Cannot Add Company");
                return false;
            }

            Contact contact = App.Cache.DB.Contact.Where(p => p.PrimaryKey == newPk).Single();
            RegisterEvents(false);
            await ShowForContact(contact.GkContactCode, 0, 0);
            return true;
        }
        /// <summary>
        /// Copy one season's price codes/pricing to another season
        /// </summary>
        /// <returns></returns>
        private async Task CopySeason()
        {
            // Copying needs at least one season in the list. It is blocked when the system
            // settings manage seasons per price code.
            if (!CheckForSave())
            {
                return;
            }
            if (bsPriceSeason.Count > 0)
            {
                if (App.Session.SysSettings.Prod_SeasonBelowPriceCode)
                {
                    NxDialogExtra.Critical(
                        this, 
                        "This functionality is not currently available for seasons managed by price code.", 
                        "Not Available");
                    return;
                }
                using (popCopyPriceSeason form = new popCopyPriceSeason())
                {
                    List<PriceSeason> seasons = bsPriceSeason.DataSource as List<PriceSeason>;
                    Keys_PriceSeason keys = gridProdPrice.Tag as Keys_PriceSeason;
                    // The dialog gets the contact's seasons and, as the starting choice, the
                    // season currently held in the pricing grid's keys.
                    form.ShowAsDialogue(seasons, keys.PriceSeasonID, Format_PriceSeasonDate);
                    // A zero ID for either season means nothing is copied.
                    if (form.FromPriceSeasonID != 0 && form.ToPriceSeasonID != 0)
                    {
                        await CopySeason(form.FromPriceSeasonID, form.ToPriceSeasonID, form.OverwritePricing);
                    }
                }
            }
        }

        /// <summary>
        /// The request carries the current pricing grid's price code along with the two season IDs
        /// and the overwrite choice.
        /// </summary>
        private async Task CopySeason(int fromPriceSeasonID, int toPriceSeasonID, bool overwritePrices)
        {
            PriceSeasonCopyDTO request = new PriceSeasonCopyDTO()
            {
                CopyFromPriceSeasonID = fromPriceSeasonID,
                CopyToPriceSeasonID = toPriceSeasonID,
                OverwritePricing = overwritePrices,
                GkPriceCode = (gridProdPrice.Tag as Keys_PriceSeason).GkPriceCode
            };
            // The copy runs on the server; the returned DTO is discarded and the local cache is
            // refreshed and the pricing service's cached answers dropped instead, so the reloaded
            // grids show the copied pricing.
            _ = (PriceSeasonCopyDTO)App.Communication.DoAppRequest(request, AppRoutes.Application_CopyPriceSeason, true, true, 0).ResponseDTO;
            App.Cache.UpdateCache(true);
            _ProductSetupAPI.CacheReset();
            await LoadDataForCurrentContact();
            ShowDataForCurrentContact(0);
        }

        /// <summary>
        /// Validation callback for the date picker. It compares dates only with SameDate, so the
        /// time of day is ignored. Every season in the list is checked, including the current one.
        /// When no season list is bound, any date is accepted.
        /// </summary>
        private bool CheckPriceSeasonDate(DateTime selectedDate)
        {
            if (bsPriceSeason.DataSource == null)
                return true;
            int pk = (int)gridPriceSeason.Tag;
            List<PriceSeason> data = bsPriceSeason.DataSource as List<PriceSeason>;
            foreach (PriceSeason season in data)
            {
                if (season.SeasonStart.SameDate(selectedDate))
                {
                    NxDialogExtra.Info(
                        this,
                        "A price season already exists starting on {0}".FormatEx(selectedDate.ToString(Format_PriceSeasonDate)),
                        "Season already exists");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only changes the in-memory season; nothing is pushed here. Because the current season is
        /// also checked by CheckPriceSeasonDate, choosing its existing start date again is refused.
        /// </summary>
        private void ChangeSeasonDate()
        {
            if (bsPriceSeason.Current != null)
            {
                using (popDate form = new popDate())
                {
                    PriceSeason current = bsPriceSeason.Current as PriceSeason;
                    form.ShowAsDialogue(current.SeasonStart, string.Format("Change from '{0}'", current.SeasonStart.ToString(Format_PriceSeasonDate)), CheckPriceSeasonDate);
                    if (form.DialogResult == DialogResult.OK)
                        current.SeasonStart = form.SelectedDate;
                }
            }
        }

        /// <summary>
        /// After a yes or no confirmation that defaults to No, deletes the current season and its
        /// options under an hourglass.
        /// </summary>
        private async Task DeleteCurrentSeason()
        {
            if (!CheckForSave())
            {
                return;
            }
            PriceSeason priceSeason = bsPriceSeason.Current as PriceSeason;
            if (priceSeason == null)
            {
                NxDialogExtra.Exclamation(this, "No price season selected", "Delete pricing season");
                return;
            }
            if (NxDialogExtra.YesNo(
                    this, 
                    "Delete price season starting: {0:ddd d MMMM yyyy}".FormatEx(priceSeason.SeasonStart), 
                    "Delete pricing season", 
                    false,
                    icon: MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (new HourGlassII())
                {
                    // get the original is safer, because business rule in caching may have changed the object
                    PriceSeason original = App.Cache.DB.PriceSeason.Where(p => p.PriceSeasonID == priceSeason.PriceSeasonID).FirstOrDefault();
                    // get price season options. these will say they are changed because value of datetime is different to the form value
                    List<PriceSeasonOption> priceSeasonOptions = await _ProductSetupAPI.Get_PriceSeasonOptionForSeasons(original.PriceSeasonID);

                    // The options are marked for deletion before the season itself, and all the
                    // deletions go to the server in one push.
                    foreach (var option in priceSeasonOptions)
                    {
                        App.Cache.SaveObjectChange(option, null);
                    }

                    App.Cache.SaveObjectChange(original, null);
                    App.Cache.PushChangesToServer();
                    await LoadDataForCurrentContact();
                    ShowDataForCurrentContact(0);
                }
            }
        }
        /// <summary>
        /// Sets the commission of every pricing line in the current season to the current account's
        /// commission, after a yes or no confirmation.
        /// </summary>
        private void ReCalculateCommission()
        {
            PriceSeason season = bsPriceSeason.Current as PriceSeason;
            List<PriceLineObj> lines = bsPricing.DataSource as List<PriceLineObj>;
            // Either a missing season or a missing pricing list shows the same "no season"
            // message.
            if (season == null || lines == null)
            {
                NxDialogExtra.Exclamation(this, "No price season selected", "Update commission");
                return;
            }
            Account account = bsAccount.Current as Account;
            string commission = account.Commission;
            if (NxDialogExtra.YesNo(
                    this, 
                    "Update commission to {0} on season starting: {1:ddd d MMMM yyyy}".FormatEx(commission, season.SeasonStart), 
                    "Update commission", 
                    false,
                    icon: MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Pending grid edits are read into the lines first, so the new commission is
                // applied on top of them rather than lost.
                ReadPricingFromUI();
                foreach (PriceLineObj line in lines)
                {
                    line.SetCommissionRate(commission);
                }
                ShowPriceSeasons();
                ShowProductInfo();
            }
        }

        /// <summary>
        /// Returns null when nothing has changed. Otherwise it returns the names of the changed
        /// sections joined with _AppendNewLine. Contact and account are compared with their
        /// _Original copies, and the lists are checked with ListHasChanges. For example, an edited
        /// contact and one changed option give "Contact" and "Pricing".
        /// </summary>
        private string GetDataChanges()
        {
            string emessage = null;

            Contact contactCurrent = bsContact.Current as Contact;
            if (contactCurrent != null && App.Cache.ObjectsDifferent(contactCurrent, contactCurrent._Original))
            {
                emessage = emessage._AppendNewLine("Contact");
            }

            Account accountCurrent = bsAccount.Current as Account;
            if (accountCurrent != null && App.Cache.ObjectsDifferent(accountCurrent, accountCurrent._Original))
            {
                emessage = emessage._AppendNewLine("Account");
            }

            if (_Products != null && this.ListHasChanges(_Products))
            {
                emessage = emessage._AppendNewLine("Product");
            }

            if (_Notes != null && this.ListHasChanges(_Notes))
            {
                emessage = emessage._AppendNewLine("Notes");
            }

            if (_Seasons != null && this.ListHasChanges(_Seasons))
            {
                emessage = emessage._AppendNewLine("Seasons");
            }

            // Pricing changes are detected on the option list itself, not on the pricing lines
            // shown in the grid.
            if (_PriceSeasonOptions != null && this.ListHasChanges(_PriceSeasonOptions))
            {
                emessage = emessage._AppendNewLine("Pricing");
            }

            return emessage;
        }

    }
}
