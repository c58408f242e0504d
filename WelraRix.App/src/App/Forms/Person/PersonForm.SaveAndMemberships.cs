/*
 * Runs the person/customer screen's setup, its saving and its grid clicks. PrepareForm loads the
 * person and membership layouts, lookup lists and a membership DataTable into the binding sources.
 * The save methods then read those sources, and membership saves reload through the same layout.
 * Clicks on membership rows show the person, then send a lookup to the POS form, open an
 * add-member popup handled by AddToMembershipMenu_Click, or remove a member after confirmation.
 * Clicks on retail items check that a card reference is unused and then send an add-item request
 * to the POS form.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using WelraRix.App.App_API.DynamicForms;
using WelraRix.App.Forms.Dynamic.Helpers;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.UiControls;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.MembershipBO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Form = System.Windows.Forms.Form;

namespace WelraRix.App.Forms.Person
{
    using Membership = WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership;
    /// <summary>
    /// Person/customer search page
    /// </summary>
    public partial class PersonForm : Shell.NxForm
    {
        #region Initialisation

        /// <summary>
        /// Opens AddPersonForm in select mode, hiding people already listed in the membership
        /// results, and returns the chosen Fk_Person, or 0 when the dialog does not end with OK.
        /// </summary>
        private async System.Threading.Tasks.Task<int> FindPerson()
        {
            // Stays empty when bsMemberships holds anything other than a list of Search, so no one
            // is excluded.
            List<int> dontReturnThesePks = new List<int>();

            if (bsMemberships.DataSource is List<WelraRix.Server.Database.BusinessObjects.MembershipBO.Search> membershipSearches)
            {
                List<int> primaryIDs = membershipSearches.Select(p => p.Fk_Person).ToList();
                List<int> childIds = membershipSearches.SelectMany(p => p.Children.Select(q => q.Fk_Person)).ToList();
                // Union drops duplicates: primaries [5,7] and children [7,9] give [5,7,9].
                dontReturnThesePks = primaryIDs.Union(childIds).ToList();
            }

            using (var form = new AddPersonForm("Select", ""))
            {
                int personID = 0;
                await form.ShowAsDialogue(dontReturnThesePks);
                if (form.DialogResult == DialogResult.OK)
                {
                    personID = form.Fk_Person;
                }
                return personID;
            }
        }

        /// <summary>
        /// Special initialisaton of lookup lists etc when ctrl is associated with a BindingSource.
        /// </summary>
        private async System.Threading.Tasks.Task PrepareForm()
        {
            try
            {
                // The person layout sizes the form, drives the event helper and loads the panel
                // lists. The membership layout formats the vertical grid and is reused when
                // membership changes are reloaded.
                _PersonDFM = await _DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.Person);
                _PersonMembershipDFM = await _DynamicFormAPI.Get_TableLayout(DynamicFormAPI.TableNames.PersonMembership);
                DynamicFormHelper.SizeForm(_PersonDFM, this);
                _DynamicEventHelper = new DynamicEventHelper(this, _PersonDFM, bsPersonSearch);
                _DynamicEventHelper.RegisterCommonControls();

                // Binds a DataTable from the membership layout to bsPersonMembership, so
                // SaveMembershipData finds a DataTable as its source.
                DataTable dt = await _DynamicFormAPI.Get_TableData(_PersonMembershipDFM, "PrimaryKey=0");
                bsPersonMembership.DataSource = dt;

                await DynamicPanelHelper.LoadLists(layoutParent, _PersonDFM, _DynamicFormAPI);

                List<RetailItem> ri = await _MembershipAPI.Get_RetailItems();
                bsRetailItem.DataSource = ri;

                List<Membership> memberships = await _MembershipAPI.Get_Memberships();
                // The membership column's drop list shows Name and stores Fk_Membership.
                gridMemberships._SetDropList(colFk_Membership, memberships, "Fk_Membership", "Name");

                await PersonCtrl.Initialise();

                DynamicVGridHelper.FormatVGrid(VGridMembership, _PersonMembershipDFM, false);
                await DynamicVGridHelper.LoadLists(_PersonMembershipDFM, VGridMembership, _DynamicFormAPI);
                // The data source is attached only after the grid has been formatted and its lists
                // loaded.
                VGridMembership.DataSource = bsPersonMembership;
                txtSearch.Focus();
                // Memberships are fetched a second time here into the _Memberships field.
                _Memberships = await _MembershipAPI.Get_Memberships();
            }
            catch (Exception ex)
            {
                // A failure at any step skips all later steps. For example, if the retail items
                // fail to load, the membership drop list and the vertical grid are never set up.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Puts the edited picture's name into PhotoRef on the current person row before saving, so
        /// the saved row carries it. The image itself goes to the server only after the row save.
        /// </summary>
        private async System.Threading.Tasks.Task SavePersonData(bool withPrompt)
        {
            if (pictureEx.Edited)
            {
                DataRow dr = PersonCtrl.CurrentDataRow.Row;
                var pk = (int)dr["PrimaryKey"];
                dr["PhotoRef"] = pictureEx.CurrentName;
            }

            // Runs whether or not the picture changed, so field edits alone are saved too.
            await PersonCtrl.SaveCurrent(withPrompt);

            if (pictureEx.Edited)
            {
                pictureEx.SaveToServer();
            }
        }

        /// <summary>
        /// Builds a summary of changes from the current membership row, optionally asks the user,
        /// then sends every changed field in the table and reloads the row. It does nothing when
        /// the source is not a DataTable.
        /// </summary>
        private async System.Threading.Tasks.Task SaveMembershipData(bool withPrompt)
        {
            // Check if the underlying DataSource is a DataTable
            if (bsPersonMembership.DataSource is DataTable dt)
            {
                // Generate a summary of the data changes
                string dataChangesSummary = DataSetHelper.DataChangesSummary(bsPersonMembership.Current as DataRowView);

                // Check if a picture has been edited, and append "Picture" to the summary if true
                if (pictureEx.Edited)
                {
                    // An edited picture alone counts as a change, so the prompt appears even when
                    // no membership field changed. In that case the change list below can be empty
                    // and nothing is sent.
                    dataChangesSummary = dataChangesSummary._AppendNewLine("Picture");
                }

                // Exit if there are no data changes
                if (dataChangesSummary.Empty())
                {
                    // Returns before any prompt or server call when neither fields nor picture
                    // changed.
                    return;
                }

                // Prompt the user to confirm the changes if withPrompt is true
                if (withPrompt)
                {
                    string msg = $"Save the following changes to membership information?\r\n\r\n{dataChangesSummary}";
                    if (NxDialogExtra.YesNo(this, msg, "Save changes") == DialogResult.No)
                    {
                        // Answering No leaves the pending changes in the DataTable unsaved.
                        return;
                    }
                }

                // Get the changes from the DataTable and convert them into a list of PatchData objects
                List<WelraRix.Server.Database.BusinessObjects.DynamicFormsBO.PatchData> changesFromBindingSource =
                    DataSetHelper.GetDataTableChanges(dt, "PrimaryKey");
                // Copies each change field by field into the PatchData type that
                // Put_PersonMembership takes.
                List<PatchData> changes = changesFromBindingSource.Select(p => new PatchData()
                {
                    FieldName = p.FieldName,
                    NewValue = p.NewValue,
                    NxID = p.NxID,
                    OldValue = p.OldValue,
                    PrimaryKey = p.PrimaryKey,
                    TableName = p.TableName
                }).ToList();

                // If there are changes, send them to the server and reload the data
                if (changes.Count > 0)
                {
                    // The membership tab is disabled while changes are sent and the row reloaded,
                    // so it cannot be edited mid-save.
                    MembershipTab.Enabled = false;
                    await _MembershipAPI.Put_PersonMembership(changes);
                    var dataTable =
                        await _DynamicFormAPI.Get_TableData(_PersonMembershipDFM, $"PrimaryKey={changes[0].PrimaryKey}");
                    bsPersonMembership.DataSource = dataTable;
                    MembershipTab.Enabled = true;
                }
            }
        }

        #endregion Initialisation

        /// <summary>
        /// Styles the detail view shown when a membership row is expanded
        /// </summary>
        private void gridviewMemberships_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            // The sender is the master grid view, which supplies the detail view just expanded.
            GridView gridview = sender as GridView;
            GridView viewDetail = gridview.GetDetailView(e.RowHandle, e.RelationIndex) as GridView;

            viewDetail.Appearance.Row.BackColor = Color.AliceBlue;
            viewDetail.RowHeight = 0;
            viewDetail.OptionsBehavior.Editable = false;// Prevent editing.
            viewDetail.OptionsView.ShowIndicator = false; // Hide the detail view's indicator column.
            viewDetail.OptionsView.ShowColumnHeaders = false; // Hide column headers.
            viewDetail.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            // Detail rows share the master's row-click handler, so clicks on child rows reach the
            // SearchChild branch there. The handler is attached on each expansion.
            viewDetail.RowClick += gridviewMemberships_RowClick;
            viewDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

            // Hides the key, status and personal-data columns so only the name, summary and remove
            // link stay visible.
            GridViewHelper.HideColumnForField(viewDetail, "Fk_Person");
            GridViewHelper.HideColumnForField(viewDetail, "Fk_PersonMembership");
            GridViewHelper.HideColumnForField(viewDetail, "Fk_PersonMembershipPerson");
            GridViewHelper.HideColumnForField(viewDetail, "StatusE");
            GridViewHelper.HideColumnForField(viewDetail, "EmailAddress");
            GridViewHelper.HideColumnForField(viewDetail, "CardRef");
            GridViewHelper.HideColumnForField(viewDetail, "Status");
            GridViewHelper.HideColumnForField(viewDetail, "Age");
            GridViewHelper.HideColumnForField(viewDetail, "IsChild");
            GridViewHelper.HideColumnForField(viewDetail, "DateOfBirth");
            // The name goes to the far right at width 150, then the summary after it, then the
            // Remove hyperlink as the last column.
            GridViewHelper.MoveColFarRight(viewDetail, "PersonFullName", 150);
            GridViewHelper.MoveColFarRight(viewDetail, "Summary", null);
            GridViewHelper.AddHyperlinkColumn(viewDetail, "Remove", HorzAlignment.Far, 50);
        }

        /// <summary>
        /// Adds the person picked in AddPersonForm to the membership described by the
        /// AddToMembership in the menu item's Tag. Adults are linked directly. Children first get
        /// their date of birth confirmed and saved, then are checked against ChildAge.
        /// </summary>
        private async void AddToMembershipMenu_Click(object sender, EventArgs e)
        {
            DXMenuItem item = (DevExpress.Utils.Menu.DXMenuItem)sender;
            AddToMembership addItem = (AddToMembership)item.Tag;

            using (var form = new AddPersonForm("Select", ""))
            {
                form.ShowAsDialogue();
                if (form.DialogResult == DialogResult.OK)
                {
                    if (addItem.AsChild)
                    {
                        // Child additions load the full person record so their stored date of
                        // birth can prefill the date dialog.
                        WelraRix.Server.Database.BusinessObjects.PersonBO.Person person = await _PersonAPI.Get_Person(form.Fk_Person);
                        using (popDateOfBirth popDOB = new popDateOfBirth(person.DateOfBirth))
                        {
                            popDOB.ShowAsDialogue();
                            if (popDOB.DialogResult != System.Windows.Forms.DialogResult.OK)
                            {
                                // Cancelling the date dialog returns before the membership refresh
                                // at the end.
                                return;
                            }
                            // Records old and new dates in ISO format so the server gets a single
                            // DateOfBirth patch.
                            WelraRix.Server.Database.BusinessObjects.PersonBO.PatchData update = new WelraRix.Server.Database.BusinessObjects.PersonBO.PatchData()
                            {
                                PrimaryKey = person.Fk_Person,
                                FieldName = "DateOfBirth",
                                TableName = "Person",
                                OldValue = person.DateOfBirth._ToIsoFormat(),
                                NewValue = popDOB.Date._ToIsoFormat()
                            };
                            person.DateOfBirth = popDOB.Date;
                            await _PersonAPI.Put_Patch(new List<WelraRix.Server.Database.BusinessObjects.PersonBO.PatchData>() { update });
                        }
                        int? age = person.Age;
                        int max = addItem.Membership.ChildAge;
                        // Compares the age to the cutoff. With ChildAge 16, age 17 is rejected and
                        // age 16 is added. A null age also passes, because the comparison is
                        // false.
                        if (age > max && age != null)
                        {
                            var msg = $"<b>{person.FullName}</b> not added because their age of <b>{person.Age}</b> is greater that the child cutoff age of <b>{addItem.Membership.ChildAge}</b>";
                            NxDialogExtra.Exclamation(this, msg, "Child too old");
                        }
                        else
                        {
                            await _MembershipAPI.Put_Relationship(person.Fk_Person, addItem.Fk_PersonMembership, true);
                        }
                    }
                    else
                    {
                        // Adults are linked with the child flag false and no age check.
                        await _MembershipAPI.Put_Relationship(form.Fk_Person, addItem.Fk_PersonMembership, false);
                    }
                }
            }
            // The list is refreshed whether or not a person was added, except after a cancelled
            // date dialog.
            await RefreshCurrentMemberships();
        }

        /// <summary>
        /// Handles clicks on master rows (Search) and detail rows (SearchChild). Both show the
        /// person, and the clicked column's name suffix picks the extra action.
        /// </summary>
        private async void gridviewMemberships_RowClick(object sender, RowClickEventArgs e)
        {
            var view = sender as GridView;
            var hi = view.CalcHitInfo(e.X, e.Y);
            object rowObj = view.GetRow(hi.RowHandle);

            if (rowObj is Search searchObj)
            {
                await ShowPersonDetails(searchObj.Fk_Person);
                // Matches by suffix with the project's _EndsWith extension, not string.EndsWith.
                if (hi.Column != null && hi.Column.Name._EndsWith("_UseThis")) // NB _EndsWith extension method NOT EndsWith
                {
                    // Sends the POS form a lookup string such as fk_PersonMembership=12 for this
                    // membership.
                    var eventObj = new WelraRix.App.Forms.Pos.PosForm.Poke_MembershipLookup()
                    {
                        SearchString = $"fk_PersonMembership={searchObj.Fk_PersonMembership}",
                    };
                    App.Forms.PokeForm(this, eNxForms.NxPos, eventObj, null, true, false);

                }
                else if (hi.Column != null && hi.Column.Name._EndsWith("_add"))
                {
                    //Get the membership
                    var mems = await _MembershipAPI.Get_Dataset_PersonMembership(searchObj.Fk_PersonMembership);

                    //& double check there's space : normals first then children
                    Membership m = mems.Memberships[0];
                    // Adults and children are counted apart against the Adults and Children
                    // limits. With Adults 2 and one adult present, the item reads "Add adult (1
                    // remaining)" and is enabled.
                    int normalsCount = mems.PersonMembershipPersons.Where(p => p.IsChild == false).Count();
                    int childrenCount = mems.PersonMembershipPersons.Where(p => p.IsChild == true).Count();

                    var memMenu = new DevExpress.Utils.Menu.DXPopupMenu();
                    var addNormal = new AddToMembership();
                    addNormal.Fk_PersonMembership = searchObj.Fk_PersonMembership;
                    addNormal.Enabled = normalsCount < m.Adults;
                    addNormal.Caption = addNormal.Enabled ? $"Add adult ({m.Adults - normalsCount} remaining)" : "Add adult - no space remaining";
                    addNormal.Membership = m;
                    // The AddToMembership object travels in the menu item's Tag for
                    // AddToMembershipMenu_Click. Full items stay in the menu but are disabled.
                    memMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(addNormal.Caption, new EventHandler(AddToMembershipMenu_Click)) { Tag = addNormal, Enabled = addNormal.Enabled });

                    // A child item appears only when the membership allows children at all.
                    if (m.Children > 0)
                    {
                        var addChild = new AddToMembership();
                        addChild.Fk_PersonMembership = searchObj.Fk_PersonMembership;
                        addChild.Enabled = childrenCount < m.Children;
                        addChild.Caption = addChild.Enabled ? $"Add child ({m.Children - childrenCount} remaining)" : "Add child - no space remaining";
                        addChild.Membership = m;
                        addChild.AsChild = true;
                        memMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(addChild.Caption, new EventHandler(AddToMembershipMenu_Click))
                        {
                            Tag = addChild,
                            Enabled = addChild.Enabled
                        });

                    }
                    // Shows the popup where the user clicked. The choice is handled later in
                    // AddToMembershipMenu_Click.
                    memMenu.ShowPopup(view.GridControl, e.Location);
                }
                // Choosing a primary member switches to the membership tab and clears the
                // remembered child.
                tabsRHS.SelectedTabPage = MembershipTab;
                _CurrentMembershipSearchChild = null;
            }
            if (rowObj is SearchChild childObj)
            {
                await ShowPersonDetails(childObj.Fk_Person);
                if (hi.Column != null && hi.Column.Name._EndsWith("_remove"))
                {
                    // The confirmation names the membership by its key, not its name.
                    if (MessageBox.Show($"Remove {childObj.PersonFullName} from {childObj.Fk_PersonMembership}", "Change membership", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        await _MembershipAPI.Delete_Relationship(childObj.Fk_Person, childObj.Fk_PersonMembership);
                        await RefreshCurrentMemberships();
                    }
                }
                // Choosing a child leaves the membership tab for the person tab and remembers that
                // child as the current selection.
                if (tabsRHS.SelectedTabPage == MembershipTab)
                {
                    tabsRHS.SelectedTabPage = PersonTab;
                }
                _CurrentMembershipSearchChild = childObj;
            }
            // The header is updated for every click, including rows that are neither type.
            await UpdateHeaderLabel();
        }

        private async void gridviewPersonSearch_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            var view = sender as GridView;
            // Clicking any cell shows the person. Only the memberships column, and only when it
            // has a value, also loads memberships by the person's email address.
            if (view.GetRow(e.RowHandle) is WelraRix.Server.Database.BusinessObjects.PersonBO.Search person)
            {
                await ShowPersonDetails(person.Fk_Person);
                if (e.Column == colMemberships && person.Memberships._HasValue())
                {
                    await ShowMemberships(person.EmailAddress);
                }
            }
        }

        /// <summary>
        /// Sells the clicked membership item to the selected customer through the POS
        /// </summary>
        private async void gridviewRetailItem_RowClick(object sender, RowClickEventArgs e)
        {
            // Only cells in a column whose field name ends in "_add" start a sale. Clicks
            // elsewhere do nothing.
            GridHitInfo hitInfo = RetailItemGridView.CalcHitInfo(e.X, e.Y);
            RetailItem retailItem = RetailItemGridView.GetRow(hitInfo.RowHandle) as RetailItem;

            if (retailItem != null)
            {
                if (hitInfo.Column != null && hitInfo.Column.FieldName._EndsWith("_add"))
                {
                    // Extract necessary details from PersonCtrl and bsPersonSearch
                    string personName = PersonCtrl.FullName;
                    // Prefers the person open in PersonCtrl and falls back to the row selected in
                    // the search grid when its Fk_Person is 0.
                    int personId = PersonCtrl.Fk_Person;

                    // If PersonCtrl has no selected person, try getting details from bsPersonSearch
                    if (personId == 0 && bsPersonSearch.Current is WelraRix.Server.Database.BusinessObjects.PersonBO.Search chosenPerson)
                    {
                        personName = chosenPerson.FullName;
                        personId = chosenPerson.Fk_Person;
                    }

                    // If no person ID is available, prompt the user to select a customer
                    if (personId == 0)
                    {
                        MessageBox.Show("Please select a Customer to add a membership to");
                        // Switches to the customer search tab so a customer can be picked.
                        tabsLHS.SelectedTabPage = CustomerSearchTab;
                        return;
                    }

                    // Prepare the prompt message and get user input
                    var msg = $"Add membership <b>{retailItem.Name}</b> to <b>{personName}</b> \r\n\r\n Card reference:";
                    // The card reference box is prefilled with a newly generated ID.
                    InputBoxResult reply = InputBox.Show(msg, "New membership", App.NewNxID(true));
                    if (reply.OK)
                    {
                        // A blank reference does nothing, with no message.
                        if (reply.Text.HasValue())
                        {
                            //If the card has already been used, the new membership is not created.
                            List<Search> membershipOwners = await _MembershipAPI.Get_Search_Card(reply.Text.Trim(), true);
                            if (membershipOwners.Count > 0)
                            {
                                string warningText = $"The identifier '{reply.Text.Trim()}' is being used by '{membershipOwners[0].FullName}' \r\n";
                                warningText += $"The new membership can't be created";
                                NxDialogExtra.Exclamation(this, warningText, "Person identifier already used");
                                return;
                            }

                            // Prepare and pass the details to the POS system
                            var eventObj = new WelraRix.App.Forms.Pos.PosForm.Poke_AddItem()
                            {
                                PluOrBarcode = retailItem.PluCode.ToString(),
                                Units = 1,
                                Pk_Person = personId,
                                VoucherReference = reply.Text
                            };
                            App.Forms.PokeForm(this, eNxForms.NxPos, eventObj, null, true, false);

                        }
                    }
                }
            }
        }
    }
}
