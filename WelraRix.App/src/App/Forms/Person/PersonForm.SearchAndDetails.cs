/*
 * Implements the person screen's search and detail panels. Typing in either search box arms
 * SearchPersonTimer, and its tick runs one person search, by card text if any and otherwise by
 * name text. The current row of bsPersonSearch then drives what the left-hand tabs load:
 * memberships by email, transactions and balance, or history. The vertical grids colour value
 * cells that were edited or match a person alert, and colour header cells that match the current
 * membership's questions. Pokes from other forms wait for _PrepareFormTask before their data is
 * applied.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraSpellChecker.Parser;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using WelraRix.App.Communication.UrlTemplates;
using WelraRix.App.Forms.Membership;
using WelraRix.App.Forms.Pos;
using WelraRix.App.Forms.Shell;
using WelraRix.App.Helpers;
using WelraRix.App.UiControls;
using WelraRix.Base;
using WelraRix.Base.Extensions;
using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.InternalAPI;
using static WelraRix.Server.Database.BusinessObjects.MembershipBO;
using static WelraRix.Server.Database.BusinessObjects.PersonBO;
using static WelraRix.Server.Database.BusinessObjects.PosBO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MembershipSearch = WelraRix.Server.Database.BusinessObjects.MembershipBO.Search;
using PersonSearch = WelraRix.Server.Database.BusinessObjects.PersonBO.Search;

namespace WelraRix.App.Forms.Person
{
    public partial class PersonForm : NxForm
    {
        #region Methods

        /// <summary>
        /// Finds memberships by email, shows the first message any of them carries, lists them
        /// newest StartDate first and switches to the Memberships tab.
        /// </summary>
        private async Task ShowMemberships(string emailAddress)
        {
            // Clears the green edit marks that Vgrid_KeyUp left on VGridMembership rows, so a new
            // list starts uncoloured.
            ResetRowColoring(VGridMembership);

            var memberships = await _MembershipAPI.Get_Search_Email(emailAddress);
            // Only the first membership with a message is shown; when none has one, the error
            // layout is hidden and its text is set to null.
            var firstMessage = memberships.Where(p => p._Message.HasValue()).FirstOrDefault();

            LayoutMembershipError.Visibility = firstMessage == null ? LayoutVisibility.Never : LayoutVisibility.Always;
            TextMembershipError.Text = firstMessage?._Message;

            bsMemberships.DataSource = memberships.OrderByDescending(p => p.StartDate).ToList();

            tabsLHS.SelectedTabPage = MembershipsTab;
        }

        /// <summary>
        /// Re-queries the memberships already listed, by their Fk_PersonMembership keys joined as
        /// CSV. It returns without a query when the source is not a List&lt;MembershipSearch&gt;,
        /// including when it is null.
        /// </summary>
        private async Task RefreshCurrentMemberships()
        {
            var memList = bsMemberships.DataSource as List<MembershipSearch>;
            if (memList == null)
            {
                return;
            }
            // The handle is captured before rebinding so the same row position can be re-expanded
            // afterwards.
            int rowID = gridviewMemberships.FocusedRowHandle;
            var fk_PersonMembershipList = memList.Select(p => p.Fk_PersonMembership).ToList();

            var memberships = await _MembershipAPI.Get_Search_PersonMembership(fk_PersonMembershipList._JoinCSV());
            bsMemberships.DataSource = memberships;

            // Any exception from re-expanding is discarded, so the refresh still completes with
            // the new data bound.
            try
            {
                gridviewMemberships.ExpandMasterRow(rowID);
            }
            catch { }
        }

        private async Task ShowPersonDetails(int fk_Person)
        {
            // SavePersonData and SaveMembershipData are awaited in turn, and both finish before
            // PersonCtrl loads the new person.
            await SavePersonData(true);
            await SaveMembershipData(true);

            await PersonCtrl.LoadPerson(fk_Person);

            // The photo is loaded on the timer's next tick rather than here; timerShowImage_Tick
            // switches the timer off again.
            timerShowImage.Enabled = true;
        }

        /// <summary>
        /// Lists settlements for the current search row. With no current row the grid is cleared.
        /// </summary>
        private async Task ListTransactions()
        {
            var item = bsPersonSearch.Current as PersonSearch;
            if (item == null)
            {
                bsTransactions.DataSource = null;
                return;
            }

            var settlements = await _PosAPI.Get_PersonSettlement(item.Fk_Person, true);
            // VisibleIndex 2 shows the void column and -1 hides it, so the column tracks the
            // checkbox.
            colIsVoid.VisibleIndex = chkShowVoid.Checked ? 2 : -1;
            // The balance is read from the first settlement, and is 0 when there are none; for
            // example 12.5 is shown as "$12.50".
            var balance = settlements.FirstOrDefault()?.Balance ?? 0;
            BalanceText.Text = balance.ToString("$0.00");
            if (chkShowVoid.Checked)
            {
                bsTransactions.DataSource = settlements;
            }
            else
            {
                bsTransactions.DataSource = settlements.Where(p => !p.IsVoid).ToList();
            }
        }

        /// <summary>
        /// Loads each left-hand tab's data when it is selected. Memberships and history need a
        /// current search row and are left unchanged without one.
        /// </summary>
        private async void tabsLHS_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
        {
            if (tabsLHS.SelectedTabPage == TransactionsTab)
            {
                await ListTransactions();
            }
            else
            if (tabsLHS.SelectedTabPage == MembershipsTab)
            {
                var row = bsPersonSearch.Current as PersonSearch;
                if (row != null)
                {
                    await ShowMemberships(row.EmailAddress);
                }
            }
            else
            if (tabsLHS.SelectedTabPage == tabHistory)
            {
                var row = bsPersonSearch.Current as PersonSearch;
                if (row != null)
                {
                    var history = await _PersonAPI.Get_History(row.Fk_Person);

                    bsHistory.DataSource = history;
                }
            }
        }
        /// <summary>
        /// Lists memberships whose card matches txtCardSearch, and switches to the Memberships tab
        /// when any are found.
        /// </summary>
        private async void timerSearchCard_Tick(object sender, EventArgs e)
        {
            SearchMemberTimer.Enabled = false;
            if (txtCardSearch.Text == null)
            {
                bsMemberships.DataSource = null;
                return;
            }
            var list = await _MembershipAPI.Get_Search_Card(txtCardSearch.Text, true);

            bsMemberships.DataSource = list;

            if (list.Count >0)
            {
                // The handler is detached while the tab changes; otherwise it would run
                // ShowMemberships by email and replace the card results just bound.
                tabsLHS.SelectedPageChanged -= tabsLHS_SelectedPageChanged;
                tabsLHS.SelectedTabPage = MembershipsTab;
                tabsLHS.SelectedPageChanged += tabsLHS_SelectedPageChanged;
            }
        }

        /// <summary>
        /// Runs once per arming of SearchPersonTimer, which it switches off first.
        /// </summary>
        private async void timerSearchPerson_Tick(object sender, EventArgs e)
        {
            SearchPersonTimer.Enabled = false;
            TransactionsTab.Enabled = false;

            // With both boxes empty, the results are cleared and no query is made.
            if (string.IsNullOrEmpty(txtSearch.Text) && string.IsNullOrEmpty(txtCardSearch.Text))
            {
                bsPersonSearch.DataSource = null;
                UpdateSearchResult();
                return;
            }

            // Card text wins over name text. With "smith" and "1234" in the two boxes, the key is
            // "1234" and cardMode is true.
            bool cardMode = false;
            string key = txtSearch.Text._Trim();
            if (!string.IsNullOrEmpty(txtCardSearch.Text))
            {
                key = txtCardSearch.Text._Trim();
                cardMode = true;
            }
            var persons = await _PersonAPI.Get_Search(key, 50, 0, cardMode);

            bsPersonSearch.DataSource = persons;
            UpdateSearchResult();
            // Restores the saved grid view state after the new rows are bound.
            _GridHelper_SaveState.RestoreViewState();
        }

        private void txtCardSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Return in the card box clears the name box, so the next search runs in card mode
            // only.
            if (e.KeyCode == Keys.Return)
            {
                if (!string.IsNullOrEmpty(txtCardSearch.Text))
                {
                    txtSearch.Text = "";
                }
                RunSearchTimer();
            }
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Typing a name clears the card box, so timerSearchPerson_Tick searches by name
            // instead of card.
            if (!string.IsNullOrEmpty(txtSearch.Text))
            {
                txtCardSearch.Text = "";
            }
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            RunSearchTimer();
        }
        #endregion Methods

        #region Functions

        /// <summary>
        /// The search runs from the timer's tick 200 ms later rather than inside the key handler.
        /// </summary>
        private void RunSearchTimer()
        {
            SearchPersonTimer.Interval = 200;
            SearchPersonTimer.Enabled = true;
        }

        /// <summary>
        /// On the Membership tab the header reads "&lt;membership name&gt; - &lt;person name&gt;".
        /// The name comes from the membership list entry whose Key equals the current row's
        /// Fk_Membership. On any other tab it is the person's full name.
        /// </summary>
        private async Task UpdateHeaderLabel()
        {
            if (tabsRHS.SelectedTabPage == MembershipTab)
            {
                var mem = bsMemberships.Current as MembershipSearch;
                // Without a current membership the header keeps its previous text.
                if (mem == null)
                {
                    return;
                }
                var listItems = await _MembershipAPI.Get_List_Membership();
                var result = listItems.Where(p => p.Key == mem.Fk_Membership).FirstOrDefault();

                HeaderLabel.Text = $"{result.Value} - {mem.PersonFullName}";
            }
            else
            {
                HeaderLabel.Text = PersonCtrl.FullName;
            }
        }

        /// <summary>
        /// Color.Empty returns each row to its default cell colour.
        /// </summary>
        private void ResetRowColoring(VGridControl vGrid)
        {
            foreach (BaseRow row in vGrid.Rows)
            {
                row.AppearanceCell.BackColor = Color.Empty;
            }
        }
        #endregion Functions

        #region Event Handling

        /// <summary>
        /// Marks the focused editor row green while its typed text differs from the field's
        /// original DataRow value.
        /// </summary>
        private void Vgrid_KeyUp(object sender, KeyEventArgs e)
        {
            var vGrid = sender as VGridControl;
            var row = vGrid.FocusedRow as EditorRow;
            var data = (vGrid.DataSource as BindingSource).Current as DataRowView;

            if (row != null && data != null)
            {
                string fieldName = row.Properties.FieldName;
                object orgValue = data.Row[fieldName, DataRowVersion.Original];
                bool differs = false;

                // When both the original value and the editor text are empty, differs stays false,
                // so the row counts as unchanged.
                if (orgValue.IsNullOrEmpty() && vGrid.ActiveEditor.Text._NullOrEmpty())
                {
                    differs = vGrid.ActiveEditor.Text._HasValue();
                }
                else
                {
                    // The original value is compared with the editor's text, not with the bound
                    // current value.
                    differs = !orgValue.Equals(vGrid.ActiveEditor.Text);
                }

                row.AppearanceCell.BackColor = differs ? Color.PaleGreen : Color.Empty;
                vGrid.ActiveEditor.BackColor = differs ? Color.PaleGreen : Color.Empty;
            }
        }

        /// <summary>
        /// Colours a value cell MistyRose when its field matches a person alert code, and PaleGreen
        /// when its current value differs from the original.
        /// </summary>
        private void VGridPerson_CustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e)
        {
            var vGrid = e.Row.Grid as VGridControl;
            string fieldName = e.Row.Properties.FieldName;
            var data = (vGrid.DataSource as BindingSource).Current as DataRowView;

            if (data != null)
            {
                if (_PersonAlerts != null)
                {
                    string codeName = fieldName;
                    // Only the part after the dot, as returned by TextAfter, is matched against
                    // alert codes; "Person.Email" is matched as "Email".
                    if (fieldName.Contains("."))
                    {
                        codeName = codeName.TextAfter(".");
                    }

                    var hit = _PersonAlerts.Any(p => p.Code._Same(codeName, true));
                    if (hit)
                    {
                        e.Appearance.BackColor = Color.MistyRose;
                    }
                }
                // This check runs after the alert check, so a changed cell shows green even when
                // it also has an alert.
                var row = data.Row;
                var orgValue = row[fieldName, DataRowVersion.Original];
                var curValue = row[fieldName];
                if (!orgValue.Equals(curValue))
                {
                    e.Appearance.BackColor = Color.PaleGreen;
                }
            }
        }

        /// <summary>
        /// Set while Get_Memberships is awaited, so the draw events that keep firing meanwhile do
        /// not start more loads.
        /// </summary>
        private bool _MembershipsLoading;

        /// <summary>
        /// Colours header cells for fields that the current membership asks of the owner or the
        /// beneficiary.
        /// </summary>
        private async void VGridPerson_CustomDrawRowHeaderCell(object sender, CustomDrawRowHeaderCellEventArgs e)
        {
            string field = e.Row.Properties.FieldName;
            if (string.IsNullOrEmpty(field))
            {
                return;
            }
            var personMembership = bsMemberships.Current as MembershipSearch;

            if (personMembership == null)
            {
                return;
            }

            // While _Memberships is not loaded, every draw pass returns here without colouring.
            // After the load, the control is invalidated so the headers are drawn again with the
            // data. The event args from this pass are not used once the await has finished.
            if (_Memberships == null)
            {
                if (!_MembershipsLoading)
                {
                    _MembershipsLoading = true;
                    try
                    {
                        _Memberships = await _MembershipAPI.Get_Memberships();
                    }
                    finally
                    {
                        _MembershipsLoading = false;
                    }
                    (sender as Control)?.Invalidate();
                }
                return;
            }
            var membership = _Memberships.Where(p => p.Fk_Membership == personMembership.Fk_Membership).FirstOrDefault();
            if (membership != null)
            {
                bool anyHit = false;

                if (membership.Questions_Owner._Contains(field))
                {
                    e.Appearance.BackColor = Color.FromArgb(210, 194, 193);
                    anyHit = true;
                }

                // When a field is in both lists, the beneficiary colour is applied last and wins.
                if (membership.Questions_Beneficiary._Contains(field))
                {
                    e.Appearance.BackColor = Color.FromArgb(219, 186, 185);
                    anyHit = true;
                }

                // Rows in neither list are drawn the default way. When no membership matches
                // Fk_Membership, nothing is set here.
                if (!anyHit)
                {
                    e.DefaultDraw();
                }
            }
        }
        /// <summary>
        /// After a person is added, their email is searched, with 20 passed to Get_Search, so the
        /// new person appears in the results.
        /// </summary>
        private async void btnNewPerson_Click(object sender, EventArgs e)
        {
            using (AddPersonForm addPersonForm = new AddPersonForm("Select", ""))
            {
                await addPersonForm.ShowAsDialogue(new List<int>());
                if (addPersonForm.DialogResult == DialogResult.OK)
                {
                    var person = await _PersonAPI.Get_Person(addPersonForm.Fk_Person);
                    var searchResults = await _PersonAPI.Get_Search(person.Email, 20, 0, false);
                    bsPersonSearch.DataSource = searchResults;
                    UpdateSearchResult();
                }
            }
        }

        /// <summary>
        /// Switches itself off so it runs once each time ShowPersonDetails arms it.
        /// </summary>
        private async void timerShowImage_Tick(object sender, EventArgs e)
        {
            timerShowImage.Enabled = false;
            if (PersonCtrl.CurrentDataRow == null)
            {
                pictureEx.ClearImage();
                return;
            }
            string fileName = StringEx.ToString(PersonCtrl.CurrentDataRow["PhotoRef"]);
            // With no PhotoRef, the image name is generated from the row's primary key.
            if (!fileName._HasValue())
            {
                int pk = (int)PersonCtrl.CurrentDataRow.Row["PrimaryKey"];
                fileName = PictureEx.GenerateImageName(PictureEx.eImageType.Person, pk);
            }
            await pictureEx.LoadFromServer(fileName);
        }

        /// <summary>
        /// Asks for an identifier and stores the trimmed text for the loaded person. A cancelled or
        /// empty reply does nothing.
        /// </summary>
        private async void BtnSetPersonIdentifier_Click(object sender, EventArgs e)
        {
            if (PersonCtrl.CurrentDataRow == null)
            {
                return;
            }
            string prompt = $"Set Identifier for {PersonCtrl.CurrentDataRow["FullName"]}"; ;
            var reply = InputBox.Show(prompt, "Set identifier");
            if (reply.OK && reply.Text.HasValue())
            {
                PersonTab.Enabled = false;
                int fk_Person = (int)PersonCtrl.CurrentDataRow["PrimaryKey"];

                try
                {
                    await _PersonAPI.Put_Identifier(fk_Person, reply.Text.Trim());
                }
                catch
                {
                    string msg = "The system could not set the person's identifier\n\n";
                    var found = await _PersonAPI.Get_ByIdentifier(reply.Text.Trim());
                    if (found != null)
                    {
                        msg += $"The identifier '{found.Identifier}' is being used by '{found.FullName}'";
                    }
                    NxDialogExtra.Exclamation(this, msg, "Problem setting person identifier");
                }
                finally
                {
                    await PersonCtrl.LoadPerson(fk_Person);
                }
            }
        }

        private void CreditCardStoreButton_Click(object sender, EventArgs e)
        {
            var row = bsPersonSearch.Current as PersonSearch;
            if (row == null)
            {
                return;
            }
            var url = new AppFormsUrls_StoreCreditCard_PersonPxPay(row.Fk_Person);
            // The popup is disposed when ShowForm returns.
            using (popPxPay popPxPay = new popPxPay())
            {
                popPxPay.ShowForm(url);
            }
        }

        private void UseCustomerButton_Click(object sender, EventArgs e)
        {
            var row = bsPersonSearch.Current as PersonSearch;
            if (row == null)
            {
                return;
            }
            // Passes the selected person's key to the POS form through a poke.
            var poke = new PosForm.Poke_SetPerson { Fk_Person = row.Fk_Person };

            App.Forms.PokeForm(this, eNxForms.NxPos, poke, null, true);
        }

        #endregion Event Handling

        #region Poking


        /// <summary>
        /// The continuation runs on the UI synchronization context once _PrepareFormTask completes.
        /// Its result, the task from DoPokeDataAsync, is not awaited here.
        /// </summary>
        public override async void Poke(Form sender, object data, object result)
        {
            await _PrepareFormTask.ContinueWith(x => DoPokeDataAsync(data), TaskScheduler.FromCurrentSynchronizationContext());
        }

        public override async Task PokeAsync(Form sender, object data, object result)
        {
            // As in Poke: a screen just opened finishes its preparation first.
            await _PrepareFormTask;
            await DoPokeDataAsync(data);
        }

        #endregion Poking
    }
}
