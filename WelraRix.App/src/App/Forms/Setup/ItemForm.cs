/*
 * A setup window for browsing and editing cached retail items in a grid with a detail panel, then
 * saving them through the application cache. The constructor wires events, and the Load handler
 * fills the supplier lookup and group lists before the first RefreshData. RefreshData asks about
 * unsaved work, then binds the active or inactive items of retail types, narrowed to one supplier
 * when one is picked. Edits set ChangesMade and snapshot each saved item into _Original.
 * SaveChanges uses that snapshot to decide which rows to send, after DuplicatePLUCodesOK has
 * checked PLU codes locally and on the server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using WelraRix.App.Forms.Pos;
using WelraRix.Base.Classes;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.DTO.Application;
using WelraRix.Server.Database;

namespace WelraRix.App.Forms.Setup
{
    public partial class ItemForm : FormEx
    {
        /// <summary>
        /// Track what PLU we've used so we don't have duplications while saving new items
        /// </summary>
        private int LastPLU { get; set; }

        /// <summary>
        /// Set by adding a row or by any property change on a bound item, and cleared after a
        /// successful save or when the user declines to save.
        /// </summary>
        private bool ChangesMade { get; set; }

        public ItemForm()
        {
            InitializeComponent();
            Load += ItemForm_Load;
            FormClosing += ItemForm_FormClosing;
            gridItem._Initialise();
            gridItem._AllowFillSelected = true;

            // Item-type choices in both the grid column and the detail editor are limited to
            // ItemTypes_Retail_Enum, so other item types cannot be picked here.
            gridItem._SetDropList<RetailItem.eItemType>(colItemType, RetailItem.ItemTypes_Retail_Enum);
            gridItem._SetDropList<RetailItem.ePriceType>(colPriceType);

            dlbItemType._SetFromEnum(RetailItem.ItemTypes_Retail_Enum);
            dlbPriceType._SetFromEnum<RetailItem.ePriceType>();
            dlbPrintRules._SetFromEnum<RetailItem.ePrintRules>();

            txtPriceEx.Validated += txtPriceEx_Validated;
            txtPriceInc.Validated += txtPriceInc_Validated;
            chkShowActive.Checked = true;
            chkShowActive.CheckedChanged += chkShowActive_CheckedChanged;
            tabControl.SelectedTabPageIndex = 0;
            bsRetailItem.CurrentChanged += bsRetailItem_CurrentChanged;
            bsRetailItem.AddingNew += bsRetailItem_AddingNew;
        }

        private void ItemForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !CheckSaveChanges();
        }

        private void chkShowActive_CheckedChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Builds each new grid row with the next PLU. With an empty cache it gets 1001 and LastPLU
        /// is untouched. If the cache's highest PLU is 1050 and LastPLU is 0, plu becomes 1051,
        /// LastPLU is raised to 1051, then bumped to 1052, so the row gets 1052. A second row added
        /// while the cache maximum is still 1050 gets 1053.
        /// </summary>
        private void bsRetailItem_AddingNew(object sender, AddingNewEventArgs e)
        {
            ChangesMade = true;
            int plu = 1001;
            if (App.Cache.DB.RetailItem.Any())
            {
                plu = App.Cache.DB.RetailItem.Max(p => p.PLUcode) + 1;
                if (LastPLU < plu)
                {
                    LastPLU = plu;
                }
                if (plu <= LastPLU)
                {
                    LastPLU++;
                    plu = LastPLU;
                }
            }
            var newItem = new RetailItem
            {
                ItemType = RetailItem.eItemType.StockItem,
                Active = true,
                PLUcode = plu,
                Fk_Contact = (int)dlbSupplier.EditValue
            };

            newItem.PropertyChanging += item_PropertyChanging;
            newItem.PropertyChanged += item_PropertyChanged;

            e.NewObject = newItem;
        }

        private void item_PropertyChanging(object sender, System.ComponentModel.PropertyChangingEventArgs e)
        {
            ChangesMade = true;
            //flag DB as changed, in cache, by making a copy inside Original()
            var item = sender as RetailItem;
            // Only items already saved (key above zero) are cloned, and only on their first
            // change. A non-null _Original later marks the row for saving and gives the old PLU to
            // compare.
            if (item._Original == null && item.PrimaryKey > 0)
            {
                item._Original = item._Clone();
            }
        }

        private void item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var item = sender as RetailItem;

            // The field names come from the grid columns ("PriceEx", "PriceInc"), so editing
            // either price recomputes the other through the session tax calculator.
            if (e.PropertyName._Same(colPriceEx.FieldName))
            {
                item.PriceInc = App.Session.TaxCalculator.AddTax(item.PriceEx);
            }
            else if (e.PropertyName._Same(colPriceInc.FieldName))
            {
                item.PriceEx = App.Session.TaxCalculator.RemoveTax(item.PriceInc);
            }
        }


        private void bsRetailItem_CurrentChanged(object sender, EventArgs e)
        {
            var item = bsRetailItem.Current as RetailItem;
            if (item != null)
            {
                // The usage and validity rules button is only enabled for multi-use vouchers,
                // admissions and memberships.
                btnUsage.Enabled = (item.ItemType == RetailItem.eItemType.MultiUseRetailVoucher || item.ItemType == RetailItem.eItemType.Admission || item.ItemType == RetailItem.eItemType.Membership);
                // Removing before adding keeps each item at one subscription however often it
                // becomes current. Items loaded by RefreshData only get these handlers here, when
                // they become the current row.
                item.PropertyChanged -= item_PropertyChanged;
                item.PropertyChanged += item_PropertyChanged;
                item.PropertyChanging -= item_PropertyChanging;
                item.PropertyChanging += item_PropertyChanging;
            }
            else
                btnUsage.Enabled = false;
        }

        private void txtPriceInc_Validated(object sender, EventArgs e)
        {
            txtPriceEx.EditValue = App.Session.TaxCalculator.RemoveTax(txtPriceInc.Value);
        }

        private void txtPriceEx_Validated(object sender, EventArgs e)
        {
            // The tax-inclusive value is rounded to 2 decimals, matching its "c" mask, while the
            // exclusive side keeps the 4 decimals of its "c4" mask.
            txtPriceInc.EditValue = Math.Round(App.Session.TaxCalculator.AddTax(txtPriceEx.Value), 2); ;
        }

        private void ItemForm_Load(object sender, EventArgs e)
        {
            // Only contacts whose retail type is not None are offered, sorted by name. A change of
            // supplier reloads the list through the handler below.
            dlbSupplier._SetPrimaryKeyLookup(App.Cache.DB.Contact.Where(p => p.RetailTypeE != (int)Contact.eRetailType.None).OrderBy(p => p.ContactName).ToArray(), "ContactName", "");
            dlbSupplier.EditValueChanged +=dlbGroup_EditValueChanged;

            // Group and subgroup choices are the distinct values across every cached item, shared
            // by the grid column combos and the detail editors.
            var lstGroups = App.Cache.DB.RetailItem.Select(p => p.ItemGroup).Distinct().ToList();
            gridItem._SetCombo(colItemGroup, lstGroups);
            dlbGroup._SetItems(lstGroups);

            var subGroups = App.Cache.DB.RetailItem.Select(p => p.SubGroup).Distinct().ToList();
            gridItem._SetCombo(colSubGroup, subGroups);
            dlbSubGroup._SetItems(subGroups);

            RefreshData();
        }

        private void dlbGroup_EditValueChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void gridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
        }

        private void RefreshData()
        {
            // The answer from the save prompt is not used here, and the list is reloaded after it
            // whatever the user chose.
            CheckSaveChanges();

            var supplier = dlbSupplier._Selected as Contact;
            var retailItemTypes = RetailItem.ItemTypes_Retail;

            IQueryable<RetailItem> cache = null;

            if (chkShowActive.Checked)
            {
                cache = App.Cache.DB.RetailItem.Where(p => p.Active == true);
            }
            else
            {
                cache = App.Cache.DB.RetailItem.Where(p => p.Active == false);
            }

            // Mono's binding reads the current row before it moves the position into a shorter list.
            bsRetailItem.Position = 0;
            if (supplier == null)
            {
                // Without a supplier the new-item row is hidden, because AddingNew needs a
                // supplier key for the new item.
                bsRetailItem.DataSource = cache.Where(p => retailItemTypes.Contains(p.ItemTypeE)).ToList();
                gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            }
            else
            {
                bsRetailItem.DataSource = cache.Where(p => p.Fk_Contact == supplier.PrimaryKey && retailItemTypes.Contains(p.ItemTypeE)).ToList();
                gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveChanges())
            {
                RefreshData();
            }
        }

        private bool SaveChanges()
        {
            // Commits any edit still pending in the current row so it is included in the checks
            // and the save.
            bsRetailItem.EndEdit();
            if (DuplicatePLUCodesOK())
            {
                foreach (RetailItem item in bsRetailItem.List)
                {
                    if (item.PrimaryKey == 0)
                    {
                        //Temporary key required by DBCache to track changes
                        item.ItemID = item.PrimaryKey = App.Cache.NextTemporaryKey;
                    }
                    // New items (given a key from NextTemporaryKey just above) and changed saved
                    // items are queued. A new item's _Original is null, since PropertyChanging
                    // only clones items with a key above zero.
                    if (item.PrimaryKey < 0 || item._Original != null)//Changes need to be saved
                    {
                        App.Cache.SaveObjectChange(item._Original, item);
                    }
                }
                App.Cache.PushChangesToServer();
                ChangesMade = false;
                return true;
            }

            else
                return false;
        }

        private bool DuplicatePLUCodesOK()
        {
            var checkDTO = new PLUCheckDTO();
            foreach (RetailItem item in bsRetailItem.List)
            {
                // Only new rows and rows whose PLU differs from the snapshot are sent for
                // checking. Unchanged rows are never re-checked.
                if (item.PrimaryKey <= 0 || (item._Original != null && ((RetailItem)item._Original).PLUcode != item.PLUcode))
                    checkDTO.ItemsToCheck.Add(new WelraRix.DTO.Application.PLUCheckDTO.ItemCheck()
                    {
                        RetailItemID = item.ItemID,
                        PLUCode = item.PLUcode,
                        Active = item.Active,
                        ItemDesc = item.ItemDesc,
                        SupplierName = dlbSupplier.Text,
                        YourChange = true
                    });
            }

            if (checkDTO.ItemsToCheck.Any())
            {
                // Duplicates are first looked for among the rows being checked. For example, two
                // new rows both with PLU 1052 form a group of 2.
                var dupes = checkDTO.ItemsToCheck.GroupBy(x => x.PLUCode).Where(g => g.Count() > 1).Select(g => g).ToList();
                if (dupes.Any())
                {
                    foreach (var dupe in dupes)
                    {
                        using (var f = new popDuplicatePLU())
                        {
                            var dupeMessage =
                                $@"The PLU Codes you have set for the following items are duplicates.{Environment.NewLine}Change the PLU codes on so that they are no longer duplicates";

                            f.ShowAsDialogue(dupeMessage, checkDTO.ItemsToCheck.Where(i => i.PLUCode == dupe.Key).ToList());

                        }

                        // Returning inside the loop means only the first duplicate group is shown
                        // before the save is refused.
                        return false;
                    }
                }
        

                // Remaining codes are checked against the database on the server. An error reply
                // or any reported duplicate blocks the save.
                var response = App.Communication.DoAppRequest(checkDTO, AppRoutes.Application_CheckDuplicatePLUCodes);
                var dupeCheckDTO = (PLUCheckDTO)response.ResponseDTO;

                if (dupeCheckDTO.HasErrors)
                {
                    return false;//allow save failure in this event because duplicates may not have been status change
                }
                else if (dupeCheckDTO.DuplicatePLUs.Any())
                {
                    using (var f = new popDuplicatePLU())
                    {
                        var message =
                            $@"The following PLU Codes that you are trying to save have been found to already exist in the database.{Environment.NewLine}Change the PLU codes on the items you are saving so that they are no longer duplicates";

                        f.ShowAsDialogue(message, dupeCheckDTO.DuplicatePLUs);

                    }

                    return false;
                }
                else
                {
                    return true;
                }
            }
            // With nothing to check, the save goes ahead without contacting the server.
            return true;
        }
        /// <summary>
        /// Returns false only when the user chose to save and that save was refused. Choosing No
        /// clears the flag but leaves the edited objects as they are until the next reload.
        /// </summary>
        private bool CheckSaveChanges()
        {
            if (ChangesMade)
            {
                var message = $"Changes have been made that have not been saved.{Environment.NewLine}These will be lost if you do not save them now.{Environment.NewLine}Do you want to save them now ?";
                var saveResponse = this.YesNo(message, "Unsaved changes");
                if (saveResponse == DialogResult.Yes)
                {
                    return SaveChanges();
                }
                else
                {
                    ChangesMade = false;
                    return true;
                }
            }
            return true;
        }

        private void btnUsage_Click(object sender, EventArgs e)
        {
            var selected = bsRetailItem.Current as RetailItem;
            if (selected != null)
            {
                using (var form = new ItemValidityForm())
                {
                    // The validity form receives the current item's primary key.
                    form.ShowAsDialogue(selected.PrimaryKey);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which offers to save pending changes and cancels the
            // close if that save fails.
            Close();
        }
    }
}
