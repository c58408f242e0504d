/*
 * Drives the client app's membership plans, person memberships, People, Manage members and
 * customer screens against a PeopleServer whose Store tables each test seeds first and checks
 * afterwards. UI tests run on the UI thread through UiQueue. They open forms from the main window
 * and call GateUi.PumpUntil until posted work has run and a condition holds. Private fields and
 * handlers are reached by reflection through GateUi.Field or GetMethod. Dialogs are answered in
 * advance, either by GateUi.WhenShown callbacks registered before the click that opens them or by
 * 50 ms timers that find them by title. Non-UI tests save rows through DynamicFormAPI and
 * DynamicEventHelper, keyed with PeopleServer.TempKey until the save replaces it.
 */
extern alias welrarixapp;

using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using welrarixapp::WelraRix.App.App_API.DynamicForms;
using welrarixapp::WelraRix.App.Forms.Dynamic.Helpers;
using welrarixapp::WelraRix.App.Session;
using welrarixapp::WelraRix.InternalAPI;
using WelraRix.Tests.Debtors;
using Xunit;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WelraRix.Tests.Departures;
using WelraRix.Tests.GateController;
using ManageCustomersForm = welrarixapp::WelraRix.App.Forms.Customer.ManageCustomersForm;
using popCustomerLoyalty = welrarixapp::WelraRix.App.Forms.Customer.popCustomerLoyalty;

namespace WelraRix.Tests.People
{
    /// <summary>
    /// The membership plans screen (the dynamic form Membership), the people screen's card prompt and
    /// the customer screen's photo, Add New popup and loyalty popup, in a client logged on to the
    /// server stand-in with its shipped seed.
    /// </summary>
    [Collection("ClientSession")]
    public class MembershipSetupTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new test-class instance for each test, so each test gets its own server.
        /// Because of PeopleServer.Seed, that server starts with no membership plans.
        /// </summary>
        private readonly PeopleServer Server = new PeopleServer();

        /// <summary>
        /// xUnit calls this after each test because the class is IDisposable; it releases that
        /// test's server.
        /// </summary>
        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>
        /// Saves a plan directly through the cache instead of a screen, then reads the plan list
        /// back through MembershipAPI. Seed left no plans, so Assert.Single proves the saved row is
        /// the only plan.
        /// </summary>
        [Fact]
        public async Task APlanSavedOnThePlansScreen_IsOfferedWithItsLimits()
        {
            var api = new DynamicFormAPI();
            // The layout gives the table the plan columns; the row built below needs them.
            var plans = await api.Get_TableLayout(DynamicFormAPI.TableNames.Membership);
            // The Active=1 filter only shapes the query. With no plans seeded the table comes back
            // empty, so the row added here is its only row.
            var table = await api.Get_TableData(plans, "Active=1");
            var row = table.NewRow();
            // The cache's next temporary key marks the row as new until the server gives it a real
            // key.
            row["PrimaryKey"] = Server.TempKey;
            row["Code"] = "FAM";
            row["Name"] = "Family pass";
            row["Adults"] = 2;
            row["Children"] = 3;
            row["PromoCodes"] = "FAM10";
            row["Active"] = true;
            table.Rows.Add(row);
            // SaveTable queues the table's changes in the cache and then pushes them. A row that
            // was only queued would not reach Get_List below.
            Server.SaveTable(table);

            var plan = Assert.Single(await new MembershipAPI(App_Session.HttpClientApi).Get_List());
            Assert.Equal("Family pass", plan.Name);
            Assert.Equal(3, plan.Children);
            // A key above zero shows the list holds the server's saved record and not the
            // temporary row.
            Assert.True(plan.Fk_Membership > 0);
        }

        /// <summary>
        /// Builds the same kind of new row, but saves it as the dynamic form's Save does. It checks
        /// that the client's own DataRow is rewritten with the key the server assigned.
        /// </summary>
        [Fact]
        public async Task ANewPlanSavedOnTheDynamicForm_TakesTheServersKeyInItsRow()
        {
            var api = new DynamicFormAPI();
            var plans = await api.Get_TableLayout(DynamicFormAPI.TableNames.Membership);
            var table = await api.Get_TableData(plans, "Active=1");
            var row = table.NewRow();
            row["PrimaryKey"] = Server.TempKey;
            row["Code"] = "SOLO";
            row["Name"] = "Single pass";
            row["Active"] = true;
            table.Rows.Add(row);
            // DoSave takes a BindingSource, so the table is wrapped the way a form's grid would
            // bind it.
            var bs = new System.Windows.Forms.BindingSource { DataSource = table };
            // The helper needs an owning form. MakeForm supplies a plain one, and the using block
            // disposes it after the awaited save.
            using (var form = DebtorsServer.MakeForm(() => new System.Windows.Forms.Form()))
            {
                await new DynamicEventHelper(form, plans, bs).DoSave(bs, false);
            }

            // Still a single row: the save updated the row in place instead of adding a second
            // one.
            var saved = Assert.Single(table.Rows.Cast<DataRow>());
            // Before the save this column held TempKey. The assertion needs a key above zero after
            // it.
            Assert.True((int)saved["PrimaryKey"] > 0);
            Assert.Equal("Single pass", saved["Name"]);
        }

        /// <summary>The plans screen opened from the main window, once its editors are bound.</summary>
        private static void OnPlansScreen(Action<Form> steps)
        {
            // Every plans-screen test goes through here, so its steps never run before the plan
            // rows are bound to the editors.
            UiQueue.OnMainWindow((main, context) =>
            {
                // The form is opened by its registered name, as the main window's menu does.
                var form = main.ShowForm("welrarix.membership");
                // Pumps until posted work has run and ui_AutoValidate has a data binding. If the
                // control is not found yet, ?. makes the comparison false and pumping continues.
                GateUi.PumpUntil(() => context.RunPosted() && form.Controls.Find("ui_AutoValidate", true).FirstOrDefault()?.DataBindings.Count > 0);
                steps(form);
            });
        }

        [Fact]
        public void APlanWithValidWhenSoldUnset_IsShownUnticked()
        {
            // The seeded plan has no AutoValidate field at all, so the check box must show a
            // missing value as unticked.
            Server.Store["Membership"].Add(new JObject { ["PrimaryKey"] = 7, ["Code"] = "DAY", ["Name"] = "Day pass", ["Active"] = true });
            OnPlansScreen(form => Assert.False(((CheckEdit)form.Controls.Find("ui_AutoValidate", true).Single()).Checked));
        }

        [Fact]
        public void APlansZeroChildren_IsAZeroInItsBoxWhenEdited()
        {
            // Children is stored as an explicit 0. The box is read only after it takes focus,
            // where the text must be "0" rather than empty.
            Server.Store["Membership"].Add(new JObject { ["PrimaryKey"] = 7, ["Code"] = "DAY", ["Name"] = "Day pass", ["Children"] = 0, ["Active"] = true });
            OnPlansScreen(form =>
            {
                var box = GateUi.Find<TextBox>(form.Controls.Find("ui_Children", true).Single());
                box.Focus();
                // Focus changes are processed through the message loop, so the check waits until
                // the box reports focus.
                GateUi.PumpUntil(() => box.Focused);
                Assert.Equal("0", box.Text);
            });
        }

        [Fact]
        public void APlansNumbers_StandAtTheRightOfTheirBoxes()
        {
            // No plan is seeded; only the Adults box's text alignment is checked.
            OnPlansScreen(form => Assert.Equal(HorizontalAlignment.Right, GateUi.Find<TextBox>(form.Controls.Find("ui_Adults", true).Single()).TextAlign));
        }

        [Fact]
        public void TheCardPromptOfANewMembership_ShowsNoTags()
        {
            // Written by the timer's tick and read after UiQueue.Run returns. It stays null if the
            // prompt was never found.
            string shown = null;
            // InputBox.Show is modal and does not return until its form closes. A timer started
            // beforehand therefore does the reading and closing.
            UiQueue.Run(context =>
            {
                // A Windows Forms timer ticks on the UI thread, including inside the modal loop
                // that Show runs.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.Text == "New membership");
                    // Ticks before the prompt is visible do nothing, and the timer keeps polling
                    // every 50 ms.
                    if (box == null)
                        return;
                    timer.Stop();
                    // GateUi.Find picks the prompt's Label. The message passed below contains <b>
                    // tags, and the expected text has none.
                    shown = GateUi.Find<Label>(box).Text;
                    // Closing the prompt ends its modal loop, so Show returns and UiQueue.Run can
                    // finish.
                    box.Close();
                };
                timer.Start();
                welrarixapp::WelraRix.Components.GUI.InputBox.Show("Add membership <b>Annual pass</b> to <b>Ana Reyes</b> \r\n\r\n Card reference:", "New membership", "AP-1");
            });
            Assert.Equal("Add membership Annual pass to Ana Reyes \r\n\r\n Card reference:", shown);
        }

        [Fact]
        public void AddNewCustomer_TabsFromFirstNameDownToPhone()
        {
            UiQueue.Run(context =>
            {
                // The popup is built over an empty customer and its meta object, and disposed at
                // the end of the block.
                using (var pop = new welrarixapp::WelraRix.App.Forms.Customer.popAddCustomer(new welrarixapp::WelraRix.App.Data.Customer.CustomerObj(), new welrarixapp::WelraRix.App.Data.Customer.CustomerMeta()))
                {
                    pop.Show();
                    var first = GateUi.Field<TextEdit>(pop, "FirstNameTextEdit");
                    first.Focus();
                    // Focus moves through the message loop, so the tab walk waits until the
                    // first-name editor holds it.
                    GateUi.PumpUntil(() => first.ContainsFocus);
                    // Three forward steps over tab stops, nested and wrapping. From first name
                    // they must land on phone, so exactly two tab stops lie between the two
                    // editors.
                    for (int i = 0; i < 3; i++)
                        pop.SelectNextControl(pop.ActiveControl, true, true, true, true);
                    Assert.True(GateUi.Field<TextEdit>(pop, "PhoneTextEdit").ContainsFocus);
                }
            });
        }

        /// <summary>
        /// The plans screen's Active box unticked lists every plan, the active with the inactive;
        /// ticked again with the last plan picked, it lists the active plan alone.
        /// </summary>
        [Fact]
        public void ThePlansActiveBox_ListsEveryPlanUnticked()
        {
            // DAY is active and OLD is not, so the Active box's filter shows one row when ticked
            // and two when unticked.
            Server.Store["Membership"].Add(new JObject { ["PrimaryKey"] = 7, ["Code"] = "DAY", ["Name"] = "Day pass", ["Active"] = true });
            Server.Store["Membership"].Add(new JObject { ["PrimaryKey"] = 8, ["Code"] = "OLD", ["Name"] = "Old pass", ["Active"] = false });
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.membership");
                // _BindingSource1 is the screen's plan list. ActiveCheckbox is the filter box the
                // screen opens ticked.
                var plans = GateUi.Field<BindingSource>(form, "_BindingSource1");
                var active = GateUi.Field<CheckEdit>(form, "ActiveCheckbox");
                // The screen opens with Active ticked, so only DAY is listed once loading
                // finishes.
                GateUi.PumpUntil(() => context.RunPosted() && plans.Count == 1);
                // The current DataSource is kept so the reload can be detected: a changed filter
                // makes the screen bind a new table.
                var shown = plans.DataSource;
                active.Checked = false;
                GateUi.PumpUntil(() => context.RunPosted() && plans.DataSource != shown);
                // Rows are sorted before comparing because the order in which the server lists
                // them is not fixed.
                Assert.Equal(new[] { "DAY", "OLD" }, ((DataTable)plans.DataSource).Rows.Cast<DataRow>().Select(p => (string)p["Code"]).OrderBy(p => p));
                // With two rows, position 1 picks the last one. That row is dropped once Active is
                // ticked again.
                plans.Position = 1;
                shown = plans.DataSource;
                active.Checked = true;
                GateUi.PumpUntil(() => context.RunPosted() && plans.DataSource != shown);
                // After the re-filter only DAY remains, so the current row must fall back to it.
                Assert.Equal("DAY", ((DataRowView)plans.Current)["Code"]);
            });
        }

        [Fact]
        public void ThePlansAddPopup_AsksItsYesNoFieldsWithCheckBoxes()
        {
            OnPlansScreen(form =>
            {
                // Registered before Add is clicked, so the popup is answered as soon as it
                // appears.
                GateUi.WhenShown<NewRecordForm>(pop =>
                {
                    pop.Controls.Find("Code", true).Single().Text = "SOLO";
                    // The yes/no field AutoValidate must be a CheckEdit on the popup rather than a
                    // text box.
                    var check = (CheckEdit)pop.Controls.Find("AutoValidate", true).Single();
                    check.Checked = true;
                    var label = check.Parent.Controls.OfType<Label>().Single(p => p.Text == "Valid when sold");
                    // The label's top must lie between one label height above the check box's top
                    // and the check box's bottom. That keeps the "Valid when sold" caption on the
                    // check box's line.
                    Assert.InRange(label.Top, check.Top - label.Height, check.Bottom);
                    GateUi.Click(pop, "OK");
                });
                GateUi.Field<SimpleButton>(form, "AddButton").PerformClick();
                // The added row, now current in the plan list, must carry the tick given in the
                // popup.
                Assert.Equal(true, ((DataRowView)GateUi.Field<BindingSource>(form, "_BindingSource1").Current)["AutoValidate"]);
            });
        }

        /// <summary>
        /// Save, then Edit in "Confirm changes" (the plans list shows both plans again), then
        /// Save again: the plan added below another is kept.
        /// </summary>
        [Fact]
        public void APlanSavedAfterEditInConfirmChanges_IsKept()
        {
            // The shared setup adds SOLO below DAY, runs these steps, then waits for SOLO on the
            // server.
            APlanAddedBelowAnother_IsKeptAfter(form =>
            {
                var save = GateUi.Field<SimpleButton>(form, "SaveButton");
                // Edit on Confirm changes goes back to the screen without saving.
                GateUi.WhenShown<ConfirmSaveForm>(pop => GateUi.Click(pop, "Edit"));
                save.PerformClick();
                // Both DAY and the still unsaved SOLO must remain listed after Edit.
                Assert.Equal(2, GateUi.Field<BindingSource>(form, "_BindingSource1").Count);
                // The second Save is answered Save, which has to send SOLO to the server.
                GateUi.WhenShown<ConfirmSaveForm>(pop => GateUi.Click(pop, "Save"));
                save.PerformClick();
            });
        }

        /// <summary>
        /// Close with a plan added below another, No to "Close screen?" (the plans list still shows
        /// both plans), then Save: the plan is kept.
        /// </summary>
        [Fact]
        public void APlanSavedAfterNoToCloseScreen_IsKept()
        {
            APlanAddedBelowAnother_IsKeptAfter(form =>
            {
                // Any form that appears is answered No; here that is the Close screen? question,
                // so the screen stays open.
                GateUi.WhenShown<Form>(box => GateUi.Click(box, "No"));
                GateUi.Field<SimpleButton>(form, "CloseButton").PerformClick();
                // Declining to close must leave the unsaved SOLO row in the list.
                Assert.Equal(2, GateUi.Field<BindingSource>(form, "_BindingSource1").Count);
                GateUi.WhenShown<ConfirmSaveForm>(pop => GateUi.Click(pop, "Save"));
                GateUi.Field<SimpleButton>(form, "SaveButton").PerformClick();
            });
        }

        /// <summary>Adds the plan SOLO below a plan of the server's on the plans screen, runs the steps and waits until the server holds SOLO.</summary>
        private void APlanAddedBelowAnother_IsKeptAfter(Action<Form> steps)
        {
            // DAY exists before Add, so SOLO becomes a second row below a row of the server's.
            Server.Store["Membership"].Add(new JObject { ["PrimaryKey"] = 7, ["Code"] = "DAY", ["Name"] = "Day pass", ["Active"] = true });
            OnPlansScreen(form =>
            {
                // The NewRecordForm is answered with the code SOLO and OK as soon as Add opens it.
                GateUi.WhenShown<NewRecordForm>(pop =>
                {
                    pop.Controls.Find("Code", true).Single().Text = "SOLO";
                    GateUi.Click(pop, "OK");
                });
                GateUi.Field<SimpleButton>(form, "AddButton").PerformClick();
                steps(form);
                // The test passes only if this wait succeeds. PumpUntil throws TimeoutException
                // when the condition never holds, as the catch in the member-row test relies on.
                GateUi.PumpUntil(() => Server.Store["Membership"].All().Any(p => (string)p["Code"] == "SOLO"));
            });
        }

        [Fact]
        public void PersonMemberships_ShowTheirPlansName()
        {
            Server.Store["Membership"].Add(new JObject { ["PrimaryKey"] = 7, ["Code"] = "FAM", ["Name"] = "Family pass", ["Active"] = true });
            // Fk_Membership 7 ties this card to the Family pass seeded above. StatusE 1 keeps it
            // in the list.
            Server.Store["personMemberships"].Add(JObject.Parse("{ Fk_PersonMembership: 5, Fk_Person: 41, Fk_Membership: 7, CardRef: 'FAM-0042', StatusE: 1 }"));
            UiQueue.OnMainWindow((main, context) =>
            {
                var view = GateUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(main.ShowForm("welrarix.personmembership"), "gridView1");
                // Waits until the plan column shows something other than the raw key 7, so the
                // plan-name lookup has loaded before the assert.
                GateUi.PumpUntil(() => context.RunPosted() && view.RowCount > 0 && view.GetRowCellDisplayText(0, view.Columns["Fk_Membership"]) != "7");
                Assert.Equal("Family pass", view.GetRowCellDisplayText(0, view.Columns["Fk_Membership"]));
            });
        }

        /// <summary>Person memberships lists none of a status below 0 (a cancelled one).</summary>
        [Fact]
        public void PersonMemberships_LeaveOutACancelledOne()
        {
            // The two memberships differ only in status: 1 for the first and -4 for the second.
            // Only AP-0041 should be listed.
            Server.Store["personMemberships"].Add(JObject.Parse("{ Fk_PersonMembership: 5, Fk_Person: 41, CardRef: 'AP-0041', StatusE: 1 }"));
            Server.Store["personMemberships"].Add(JObject.Parse("{ Fk_PersonMembership: 6, Fk_Person: 42, CardRef: 'AP-0042', StatusE: -4 }"));
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.personmembership");
                // The grid is read only after the screen has bound a data source.
                GateUi.PumpUntil(() => context.RunPosted() && GateUi.Field<BindingSource>(form, "_BindingSource1").DataSource != null);
                var view = GateUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView1");
                // Reads every row's CardRef by row handle, so an extra row for the second
                // membership would fail the comparison.
                Assert.Equal(new object[] { "AP-0041" }, Enumerable.Range(0, view.RowCount).Select(h => view.GetRowCellValue(h, "CardRef")));
            });
        }

        /// <summary>
        /// People, opened from the menu of a 1600 x 1000 main window and sized by the server's Person layout
        /// (FormSize): its Close button lies inside the layout's visible area, under no scroll bar.
        /// </summary>
        [Fact]
        public void ThePeopleScreen_OpensWithItsCloseButtonInSight()
        {
            UiQueue.OnMainWindow((main, context) =>
            {
                // The main window size is set before People opens, because the screen sizes itself
                // from it and the server's layout.
                main.Bounds = new System.Drawing.Rectangle(0, 0, 1600, 1000);
                var form = main.ShowForm("welrarix.person");
                // Checks are made only after the form's preparation task has finished, since the
                // sizing happens in that work.
                GateUi.PumpUntil(() => context.RunPosted() && GateUi.Field<Task>(form, "_PrepareFormTask").IsCompleted);

                var close = GateUi.Field<SimpleButton>(form, "CloseButton");
                var layout = GateUi.Field<DevExpress.XtraLayout.LayoutControl>(form, "layoutParent");
                // A visible horizontal scroll bar would cover the button row.
                Assert.False(layout.HorizontalScroll.Visible, "No horizontal scroll bar under the buttons.");
                // The Close button's bounds must fit wholly inside the layout control's client
                // rectangle.
                Assert.True(layout.ClientRectangle.Contains(close.Bounds), "Close lies in the layout's visible area: " + close.Bounds + " in " + layout.ClientRectangle);
            });
        }

        [Fact]
        public void ThePeopleScreensMembershipTab_ShowsThePlansName()
        {
            Server.Store["Membership"].Add(new JObject { ["PrimaryKey"] = 7, ["Code"] = "FAM", ["Name"] = "Family pass", ["Active"] = true });
            // This membership has no StatusE; the tab finds it by the key set on bsMemberships
            // below, not through a search.
            Server.Store["personMemberships"].Add(JObject.Parse("{ Fk_PersonMembership: 5, Fk_Person: 41, Fk_Membership: 7, CardRef: 'FAM-0042' }"));
            UiQueue.OnMainWindow((main, context) =>
            {
                // DrawToBitmap paints the vertical grid off screen. Painting raises
                // CustomDrawRowValueCell with each cell's display text.
                using (var bitmap = new System.Drawing.Bitmap(400, 300))
                {
                    var form = main.ShowForm("welrarix.person");
                    var vGrid = GateUi.Field<DevExpress.XtraVerticalGrid.VGridControl>(form, "VGridMembership");
                    // Waits until the membership grid has a data source, so the handler below
                    // attaches to the bound grid.
                    GateUi.PumpUntil(() => context.RunPosted() && vGrid.DataSource != null);
                    // A membership picked on the Memberships tab, as its search lists it.
                    GateUi.Field<BindingSource>(form, "bsMemberships").DataSource = new[] { new welrarixapp::WelraRix.Server.Database.BusinessObjects.MembershipBO.Search { Fk_PersonMembership = 5, Fk_Membership = 7 } };
                    var shown = new System.Collections.Generic.List<string>();
                    // Collects the text of every value cell that is drawn. The plan's name must be
                    // among them, not its key.
                    vGrid.CustomDrawRowValueCell += (s, e) => shown.Add(e.CellText);
                    // Waits until the picked membership's fields have loaded into the grid's
                    // BindingSource before drawing.
                    GateUi.PumpUntil(() => context.RunPosted() && ((BindingSource)vGrid.DataSource).Count > 0);
                    vGrid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 400, 300));
                    Assert.Contains("Family pass", shown);
                }
            });
        }

        /// <summary>
        /// Manage members: a click on a member's name pokes People (PokeFormAsync, as the screen
        /// does), which opens on that person with the questions' rows drawn.
        /// </summary>
        [Fact]
        public void AMembersNameOnManageMembers_OpensPeopleOnThem()
        {
            Server.Store["persons"].Add(new JObject { ["Fk_Person"] = 41, ["FirstName"] = "Ana", ["LastName"] = "Reyes", ["Email"] = "ana@example.com" });
            UiQueue.OnMainWindow((main, context) =>
            {
                var members = main.ShowForm("welrarix.managemembers");
                // The poke carries the person's key and e-mail, as Manage members hands them on
                // when a name is clicked.
                var poke = new welrarixapp::WelraRix.App.Forms.Person.PersonForm.Poke_Search { Fk_Person = 41, EmailAddress = "ana@example.com" };
                // PokeFormAsync opens People as an MDI child of the main window and returns a task
                // for the poke.
                var poked = welrarixapp::WelraRix.App.App.Forms.PokeFormAsync(members, welrarixapp::WelraRix.App.Forms.eNxForms.Person, poke, null, true);
                // Single fails if the poke opened no People form or more than one.
                var people = main.MdiChildren.OfType<welrarixapp::WelraRix.App.Forms.Person.PersonForm>().Single();
                var person = GateUi.Field<welrarixapp::WelraRix.App.UiControls.PersonCtrl>(people, "PersonCtrl");
                // Waits for the poke, the form's preparation and PersonCtrl's person key all to be
                // done, so the drawing below shows person 41.
                GateUi.PumpUntil(() => context.RunPosted() && poked.IsCompleted && GateUi.Field<Task>(people, "_PrepareFormTask").IsCompleted && person.Fk_Person == 41);
                using (var bitmap = new System.Drawing.Bitmap(400, 600))
                {
                    // Drawing the person grid paints the question rows. The test has no assert, so
                    // it fails only if painting throws.
                    GateUi.Field<DevExpress.XtraVerticalGrid.VGridControl>(person, "VGridPerson").DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 400, 600));
                }
            });
        }

        /// <summary>
        /// Manage members: a member's row picked (the CheckBoxRowSelect grid ticks the rows it
        /// selects) and Send email's Membership news, answered Yes, e-mail the member.
        /// </summary>
        [Fact]
        public void SendEmailOnManageMembers_MailsThePickedMember()
        {
            // Seeds Ana, her Family pass and card FAM-0042, which Manage members' search finds as
            // one row.
            AddMember();
            UiQueue.OnMainWindow((main, context) =>
            {
                var members = main.ShowForm("welrarix.managemembers");
                var found = GateUi.Field<BindingSource>(members, "SearchBS");
                var send = GateUi.Field<DropDownButton>(members, "ButtonSendEmail");
                // The send drop-down's menu is attached after loading, so the wait covers it as
                // well as the one search row.
                GateUi.PumpUntil(() => context.RunPosted() && found.Count == 1 && send.DropDownControl != null);
                // Selecting the row ticks it in the CheckBoxRowSelect grid; the Send email actions
                // work on the ticked rows.
                GateUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(members, "SearchGridView").SelectRow(0);
                // GenerateClickEvent fires the menu item as a user click would. The helper answers
                // the "Send emails" question with Yes and waits for the e-mail.
                SendAnsweringYes(context, "Send emails", () => send.DropDownControl.Items.Single(p => p.Caption == "Membership news").GenerateClickEvent());
            });
            AssertMembershipNewsSentToTheMember();
        }

        /// <summary>
        /// Manage members: Mail merge on a member's row picked opens the mail merge on their
        /// membership's data, and its Send e-mail sends the membership e-mail chosen to them.
        /// </summary>
        [Fact]
        public void MailMergeOnManageMembers_SendsTheChosenEmailToThePickedMember()
        {
            AddMember();
            // Set inside the UI steps and checked after them.
            DataTable merged = null;
            UiQueue.OnMainWindow((main, context) =>
            {
                var members = main.ShowForm("welrarix.managemembers");
                var found = GateUi.Field<BindingSource>(members, "SearchBS");
                GateUi.PumpUntil(() => context.RunPosted() && found.Count == 1);
                GateUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(members, "SearchGridView").SelectRow(0);
                // Whatever modal forms the mail merge opens are closed as soon as they are
                // visible, so the click returns.
                var answer = new Timer { Interval = 50 };
                answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(p => p.Visible && p.Modal).ToList().ForEach(p => p.Close());
                answer.Start();
                // The button's private handler is invoked directly with a null sender.
                members.GetType().GetMethod("MailMergeBtn_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(members, new object[] { null, EventArgs.Empty });
                // The mail merge window is looked up afresh each time, since it opens only after
                // the handler has run.
                Func<Form> merge = () => Application.OpenForms.OfType<welrarixapp::WelraRix.App.Forms.Document.DocEditorForm>().FirstOrDefault();
                // Waits until the merge window exists with its single template and its data grid
                // bound.
                GateUi.PumpUntil(() => context.RunPosted() && merge() != null && GateUi.Field<ComboBox>(merge(), "cboTemplate").Items.Count == 1 && GateUi.Field<DataGridView>(merge(), "gridData").DataSource != null);
                merged = (DataTable)GateUi.Field<DataGridView>(merge(), "gridData").DataSource;
                GateUi.Click(merge(), "Send e-mail");
                // The e-mail is sent asynchronously, so pumping goes on for up to 5 s until the
                // server's emailsSent table has a row.
                GateUi.PumpUntil(() => context.RunPosted() && Server.Store["emailsSent"].All().Any(), 5000);
                answer.Stop();
            });
            // The merge data must be that one membership's row, holding its card reference.
            Assert.Equal("FAM-0042", (string)Assert.Single(merged.Rows.Cast<DataRow>())["CardRef"]);
            AssertMembershipNewsSentToTheMember();
        }

        /// <summary>
        /// A click that sends an e-mail after asking: the dialog of that title is answered Yes, and
        /// the steps go on once the server has the e-mail (or 5 s have passed).
        /// </summary>
        private void SendAnsweringYes(UiQueue context, string title, Action click)
        {
            // The timer gives the Yes answer by setting DialogResult on the visible dialog with
            // this title. On a modal form that closes it with that result.
            var answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(p => p.Visible && p.Text == title).ToList().ForEach(p => p.DialogResult = DialogResult.Yes);
            answer.Start();
            // The click must run after the timer is started, because the question it raises blocks
            // until answered.
            click();
            // On timeout PumpUntil throws TimeoutException; otherwise pumping stops once the
            // server has any sent e-mail.
            GateUi.PumpUntil(() => context.RunPosted() && Server.Store["emailsSent"].All().Any(), 5000);
            answer.Stop();
        }

        /// <summary>Ana Reyes (ana@example.com), a member of the Family pass, card FAM-0042.</summary>
        private void AddMember()
        {
            // The three records used throughout are linked by key: plan 7 and person 41 are joined
            // by person membership 5.
            Server.Store["Membership"].Add(new JObject { ["PrimaryKey"] = 7, ["Code"] = "FAM", ["Name"] = "Family pass", ["Active"] = true });
            Server.Store["persons"].Add(new JObject { ["Fk_Person"] = 41, ["FirstName"] = "Ana", ["LastName"] = "Reyes", ["Email"] = "ana@example.com" });
            Server.Store["personMemberships"].Add(JObject.Parse("{ Fk_PersonMembership: 5, Fk_Person: 41, Fk_Membership: 7, CardRef: 'FAM-0042', StatusE: 1 }"));
        }

        private void AssertMembershipNewsSentToTheMember()
        {
            // Single also checks that exactly one e-mail was sent.
            var sent = Assert.Single(Server.Store["emailsSent"].All());
            Assert.Equal("ana@example.com", (string)sent["To"]);
            // The subject shows which e-mail was sent, not just that one went to the right person.
            Assert.Equal("News for our members", (string)sent["Subject"]);
        }

        /// <summary>
        /// People's Details tab: Send beside Reset password email, answered Yes, e-mails the person
        /// (the server stand-in answered it 'Invalid connection to the server').
        /// </summary>
        [Fact]
        public void ResetPasswordEmailOnPeople_IsSentToThePerson()
        {
            Server.Store["persons"].Add(new JObject { ["Fk_Person"] = 41, ["FirstName"] = "Ana", ["LastName"] = "Reyes", ["Email"] = "ana@example.com" });
            UiQueue.OnMainWindow((main, context) =>
            {
                // Opens People on person 41 through a poke, as other screens do.
                var poke = new welrarixapp::WelraRix.App.Forms.Person.PersonForm.Poke_Search { Fk_Person = 41, EmailAddress = "ana@example.com" };
                var poked = welrarixapp::WelraRix.App.App.Forms.PokeFormAsync(main, welrarixapp::WelraRix.App.Forms.eNxForms.Person, poke, null, true);
                var people = main.MdiChildren.OfType<welrarixapp::WelraRix.App.Forms.Person.PersonForm>().Single();
                var person = GateUi.Field<welrarixapp::WelraRix.App.UiControls.PersonCtrl>(people, "PersonCtrl");
                // The reset can only go to the person once PersonCtrl holds their key, so the
                // click waits for that.
                GateUi.PumpUntil(() => context.RunPosted() && poked.IsCompleted && person.Fk_Person == 41);
                // The private handler for Send beside Reset password email is invoked, and its
                // "Reset password" question is answered Yes.
                SendAnsweringYes(context, "Reset password", () => people.GetType().GetMethod("BtnResetPasswordEmail_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(people, new object[] { null, EventArgs.Empty }));
            });
            // The only e-mail must be addressed to person 41's e-mail.
            Assert.Equal("ana@example.com", (string)Assert.Single(Server.Store["emailsSent"].All())["To"]);
        }

        /// <summary>
        /// People's Details tab, with a membership past its end picked on the Memberships tab: Send
        /// beside Registration email, answered Yes, e-mails its person, and Validate marks it Expired.
        /// </summary>
        [Fact]
        public void RegistrationEmailAndValidateOnPeople_MailTheMembershipsPerson_AndExpireItPastItsEnd()
        {
            Server.Store["Membership"].Add(new JObject { ["PrimaryKey"] = 7, ["Code"] = "FAM", ["Name"] = "Family pass", ["Active"] = true });
            Server.Store["persons"].Add(new JObject { ["Fk_Person"] = 41, ["FirstName"] = "Ana", ["LastName"] = "Reyes", ["Email"] = "ana@example.com" });
            // The EndDate is in the past and the status is 1, so Validate has to change the
            // status.
            Server.Store["personMemberships"].Add(JObject.Parse("{ Fk_PersonMembership: 5, Fk_Person: 41, Fk_Membership: 7, CardRef: 'FAM-0042', StatusE: 1, EndDate: '2020-01-31T00:00:00' }"));
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.person");
                GateUi.PumpUntil(() => context.RunPosted() && GateUi.Field<Task>(form, "_PrepareFormTask").IsCompleted);
                // The membership is picked by setting bsMemberships directly, with the holder's
                // name filled in as the tab's search returns it.
                GateUi.Field<BindingSource>(form, "bsMemberships").DataSource = new[] { new welrarixapp::WelraRix.Server.Database.BusinessObjects.MembershipBO.Search { Fk_PersonMembership = 5, Fk_Membership = 7, PersonFullName = "Ana Reyes" } };
                // The registration e-mail is sent first; its "Send message" question is answered
                // Yes.
                SendAnsweringYes(context, "Send message", () => form.GetType().GetMethod("BtnRegistrationEmail_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty }));
                // Validate is invoked after the e-mail has arrived, on the same picked membership.
                form.GetType().GetMethod("BtnValidateMembership_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                // StatusE -1 in the server's row is the expired state the validation must write.
                GateUi.PumpUntil(() => context.RunPosted() && (int)Server.Store["personMemberships"].All().Single()["StatusE"] == -1, 5000);
            });
            Assert.Equal("ana@example.com", (string)Assert.Single(Server.Store["emailsSent"].All())["To"]);
        }

        /// <summary>
        /// People's Memberships tab: a membership's field changed, then another membership picked
        /// with Save changes answered Yes, saves the change (it was dropped as the next one loaded).
        /// </summary>
        [Fact]
        public void AMembershipsChangeOnPeople_IsSavedAsAnotherMembershipIsPicked()
        {
            AddMember();
            // A second membership of the same person, so the tab has another membership to move
            // to.
            Server.Store["personMemberships"].Add(JObject.Parse("{ Fk_PersonMembership: 6, Fk_Person: 41, Fk_Membership: 7, CardRef: 'FAM-0043', StatusE: 1 }"));
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.person");
                GateUi.PumpUntil(() => context.RunPosted() && GateUi.Field<Task>(form, "_PrepareFormTask").IsCompleted);
                var memberships = GateUi.Field<BindingSource>(form, "bsMemberships");
                var fields = GateUi.Field<BindingSource>(form, "bsPersonMembership");
                // Lists memberships 5 and 6 on the tab. Position 0 makes 5 current, and its fields
                // load into bsPersonMembership.
                memberships.DataSource = new[] { 5, 6 }.Select(k => new welrarixapp::WelraRix.Server.Database.BusinessObjects.MembershipBO.Search { Fk_PersonMembership = k, Fk_Membership = 7 }).ToList();
                // The edit waits until membership 5's own fields are loaded, recognised by its
                // card reference.
                GateUi.PumpUntil(() => context.RunPosted() && (fields.Current as DataRowView)?["CardRef"] as string == "FAM-0042");
                ((DataRowView)fields.Current)["CardRef"] = "FAM-0099";
                var answer = new Timer { Interval = 50 };
                // Answers the "Save changes" question that picking another membership raises.
                answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(p => p.Visible && p.Text == "Save changes").ToList().ForEach(p => p.DialogResult = DialogResult.Yes);
                answer.Start();
                // Picking membership 6 while 5 has an unsaved change must ask before loading 6.
                memberships.Position = 1;
                // Loading 6 shows its card FAM-0043, so the save of 5 has already been decided.
                GateUi.PumpUntil(() => context.RunPosted() && (fields.Current as DataRowView)?["CardRef"] as string == "FAM-0043");
                answer.Stop();
            });
            // The server's row 5 must hold the edited card reference.
            Assert.Equal("FAM-0099", (string)Server.Store["personMemberships"].Find("Fk_PersonMembership", 5)["CardRef"]);
        }

        /// <summary>
        /// Person memberships' Reminder e-mails the membership's holder (it stopped on 'Invalid
        /// connection to the server').
        /// </summary>
        [Fact]
        public void ReminderOnPersonMemberships_MailsTheHolder()
        {
            AddMember();
            UiQueue.OnMainWindow((main, context) =>
            {
                var memberships = main.ShowForm("welrarix.personmembership");
                // The list must hold the one seeded membership before Reminder is clicked.
                GateUi.PumpUntil(() => context.RunPosted() && GateUi.Field<BindingSource>(memberships, "_BindingSource1").Count == 1);
                // The private Reminder handler is invoked with a null sender on that listed
                // membership.
                memberships.GetType().GetMethod("ReminderEmailButton_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(memberships, new object[] { null, EventArgs.Empty });
                GateUi.PumpUntil(() => context.RunPosted() && Server.Store["emailsSent"].All().Any(), 5000);
            });
            // The reminder goes to the membership's holder, person 41.
            Assert.Equal("ana@example.com", (string)Assert.Single(Server.Store["emailsSent"].All())["To"]);
        }

        /// <summary>
        /// Person memberships' Validation, on a membership with one more person joined to it, sends
        /// the registration e-mail to its holder (it sent the membership's key as a member row's to
        /// the invite call, and stopped on 'Invalid connection to the server').
        /// </summary>
        [Fact]
        public void ValidationOnPersonMemberships_MailsTheHolderTheRegistration()
        {
            AddMember();
            Server.Store["persons"].Add(new JObject { ["Fk_Person"] = 42, ["FirstName"] = "Tom", ["LastName"] = "Reyes", ["Email"] = "tom@example.com" });
            // Tom is joined to membership 5 as a member row. The Store is told its key field,
            // Fk_PersonMembershipPerson.
            Server.Store["personMembershipPersons"].Add(new JObject { ["Fk_PersonMembership"] = 5, ["Fk_Person"] = 42 }, "Fk_PersonMembershipPerson");
            UiQueue.OnMainWindow((main, context) =>
            {
                var memberships = main.ShowForm("welrarix.personmembership");
                GateUi.PumpUntil(() => context.RunPosted() && GateUi.Field<BindingSource>(memberships, "_BindingSource1").Count == 1);
                // Validation runs on the one listed membership, which now has a second person on
                // it.
                memberships.GetType().GetMethod("ValidationEmailButton_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(memberships, new object[] { null, EventArgs.Empty });
                GateUi.PumpUntil(() => context.RunPosted() && Server.Store["emailsSent"].All().Any(), 5000);
            });
            var sent = Assert.Single(Server.Store["emailsSent"].All());
            // The registration goes to the holder, Ana, not to Tom.
            Assert.Equal("ana@example.com", (string)sent["To"]);
            Assert.Equal("Membership registration", (string)sent["Subject"]);
        }

        /// <summary>
        /// People's Memberships tab, on a membership for two adults: Add adult with a person picked
        /// joins them, and the tab lists the membership again with both on it (its refresh stopped on
        /// 'Invalid connection to the server').
        /// </summary>
        [Fact]
        public void AddAdultOnPeoplesMembershipsTab_JoinsThePersonPicked_AndListsTheMembershipAgain()
        {
            AddMember();
            // Every plan, here only the Family pass, gets two adults, so the membership has room
            // for one more.
            Server.Store["Membership"].Update(p => true, p => p["Adults"] = 2);
            Server.Store["persons"].Add(new JObject { ["Fk_Person"] = 42, ["FirstName"] = "Tom", ["LastName"] = "Reyes" });
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.person");
                GateUi.PumpUntil(() => context.RunPosted() && GateUi.Field<Task>(form, "_PrepareFormTask").IsCompleted);
                // ShowMemberships is private and async. It is called with Ana's e-mail, and its
                // task is awaited through pumping.
                var shown = (Task)form.GetType().GetMethod("ShowMemberships", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { "ana@example.com" });
                var memberships = GateUi.Field<BindingSource>(form, "bsMemberships");
                // The tab must list Ana's one membership before the Add adult action is run.
                GateUi.PumpUntil(() => context.RunPosted() && shown.IsCompleted && memberships.Count == 1);
                // AddPersonForm is answered by binding Tom as its only result and clicking Select.
                GateUi.WhenShown<welrarixapp::WelraRix.App.Forms.Person.AddPersonForm>(picker =>
                {
                    GateUi.Field<ListBox>(picker, "lstResults").DataSource = new[] { new welrarixapp::WelraRix.Server.Database.BusinessObjects.PersonBO.Search { Fk_Person = 42 } };
                    GateUi.Click(picker, "Select");
                });
                // The menu item is built as the tab builds it: its caption gives the remaining
                // places and its Tag names membership 5.
                var addAdult = new DevExpress.Utils.Menu.DXMenuItem("Add adult (1 remaining)") { Tag = new welrarixapp::WelraRix.App.Forms.Person.PersonForm.AddToMembership { Fk_PersonMembership = 5 } };
                // The click handler reads the membership from the sender's Tag, so the built item
                // is passed as the sender.
                form.GetType().GetMethod("AddToMembershipMenu_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { addAdult, EventArgs.Empty });
                // After joining Tom, the tab lists the membership again, now as one row per
                // person.
                GateUi.PumpUntil(() => context.RunPosted() && memberships.Count == 2, 5000);
                // The rows are compared in order, with the holder first.
                Assert.Equal(new[] { "Ana Reyes", "Tom Reyes" }, memberships.Cast<welrarixapp::WelraRix.Server.Database.BusinessObjects.MembershipBO.Search>().Select(p => p.PersonFullName));
            });
        }

        [Fact]
        public async Task APersonMembershipSaved_IsShownAgainUnderTheServersKey()
        {
            var api = new DynamicFormAPI();
            // A person membership goes through the same dynamic-form save as a plan.
            var layout = await api.Get_TableLayout(DynamicFormAPI.TableNames.PersonMembership);
            // An empty filter loads all person memberships, none of them seeded here.
            var table = await api.Get_TableData(layout, "");
            var row = table.NewRow();
            row["PrimaryKey"] = Server.TempKey;
            row["CardRef"] = "GP-1";
            table.Rows.Add(row);
            var bs = new BindingSource { DataSource = table };
            using (var form = DebtorsServer.MakeForm(() => new Form()))
            {
                // The save must replace the row's TempKey with the server's key.
                await new DynamicEventHelper(form, layout, bs).DoSave(bs, false);
            }
            // Single also shows the save did not add a second row.
            Assert.True((int)Assert.Single(table.Rows.Cast<DataRow>())["PrimaryKey"] > 0);
        }

        /// <summary>
        /// People's photo saved (PictureEx.SaveToServer through ImageAPI.Put, which reads back the
        /// image the server kept): the upload is answered with the image, and it shows again.
        /// </summary>
        [Fact]
        public async Task APersonsPhotoSaved_IsAnsweredWithTheImage_AndShowsAgain()
        {
            // The image is named after person 41, with three bytes of data in Base64.
            var photo = new welrarixapp::WelraRix.Server.Database.BusinessObjects.ImageBO.ImageData { Name = "Person_41", Format = "jpg", Data_Base64 = Convert.ToBase64String(new byte[] { 1, 2, 3 }) };
            var images = new welrarixapp::WelraRix.App.App_API.Image.ImageAPI();

            // Put's answer must be the stored image, recognised by its name.
            Assert.Equal("Person_41", (await images.Put(photo)).Name);
            // Reading the image back by name must return the same Base64 data.
            Assert.Equal(photo.Data_Base64, (await images.Get("Person_41")).Data_Base64);
        }

        [Fact]
        public void APhotoIsKeptInTheCustomerPhotoFolder()
        {
            string path;
            // A customer screen is needed only to ask for a new photo path. The using disposes it.
            using (var form = DebtorsServer.MakeForm(() => new ManageCustomersForm(false)))
            {
                path = form.GetPicturePath();
            }
            // The photo must go in PeopleServer.PhotoFolder.
            Assert.Equal(Server.PhotoFolder, Path.GetDirectoryName(path));
            // The file name is P, eight digits, an underscore, six digits and .bmp.
            Assert.Matches(@"^P\d{8}_\d{6}\.bmp$", Path.GetFileName(path));
        }

        /// <summary>
        /// Enter typed in a cell of the customer screen's search row searches, as its Search button
        /// does: the key goes the way Mono sends a key to the cell's editor.
        /// </summary>
        [Fact]
        public void EnterInACustomerSearchCell_Searches()
        {
            // A single customer whose last name the search will match.
            Server.Store["customers"].Add(JObject.Parse("{ ID: 1, FirstName: 'Ann', LastName: 'Lee', Active: true }"));
            UiQueue.Show(() => DebtorsServer.MakeForm(() => new ManageCustomersForm(false)), form => true, form =>
            {
                // The GridControl's rows are drawn by a DataGridView child, and the key is sent to
                // that view's editor.
                var grid = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "grdSearch").Controls.OfType<DataGridView>().Single();
                // The cell picked is the one in row 0 whose column's GridColumn Tag has the field
                // LastNameLike.
                grid.CurrentCell = grid[grid.Columns.Cast<DataGridViewColumn>().Single(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == "LastNameLike").Index, 0];
                // BeginEdit(true) opens the cell's editor with its text selected, so setting Text
                // replaces it.
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Lee";
                // Enter is pressed on the editing control, where the screen must treat it as
                // Search.
                GateUi.PressKey(grid.EditingControl, Keys.Enter);
                var results = GateUi.Field<BindingSource>(form, "bsSearchResult");
                // Only this wait checks that the search ran: it holds once the one matching
                // customer is in the results.
                GateUi.PumpUntil(() => results.Count == 1);
            });
        }

        /// <summary>
        /// Delete Member on the customer screen's last member takes the member off the customer,
        /// and the screen goes on with the members left.
        /// </summary>
        [Fact]
        public void DeleteMember_OnTheLastMember_LeavesTheOthers()
        {
            // Ann Lee has two members, the second of which will be deleted.
            Server.Store["customers"].Add(JObject.Parse("{ ID: 1, FirstName: 'Ann', LastName: 'Lee', Active: true, Members: [ { ID: 1, Name: 'Ann Lee' }, { ID: 2, Name: 'Tom Lee' } ] }"));
            string[] left = null;
            UiQueue.Show(() => DebtorsServer.MakeForm(() => new ManageCustomersForm(false)), form => true, form =>
            {
                ((welrarixapp::WelraRix.App.Data.Customer.CustomerSearchObj)GateUi.Field<BindingSource>(form, "bsCustomerSearch").DataSource).LastNameLike = "Lee";
                GateUi.Field<SimpleButton>(form, "btnSearch").PerformClick();
                // Searching for Lee shows customer 1 once the search has run.
                GateUi.PumpUntil(() => form.CurrentCustomer().ID == 1);
                GateUi.Field<DevExpress.XtraTab.XtraTabControl>(form, "tabCustomer").SelectedTabPage = GateUi.Field<DevExpress.XtraTab.XtraTabPage>(form, "tabMembers");
                var members = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "grdMembers").Controls.OfType<DataGridView>().Single();
                // The members grid is read only once both members are drawn.
                GateUi.PumpUntil(() => members.RowCount >= 2);
                // Row handle 1 focuses the last member, Tom Lee.
                GateUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridViewMembers").FocusedRowHandle = 1;
                // The delete confirmation is answered Yes.
                GateUi.WhenShown<Form>(box => GateUi.Click(box, "Yes"));
                GateUi.Field<SimpleButton>(form, "btnDeleteMember").PerformClick();
                // The names are read from the current customer just after the delete, while still
                // on the UI thread.
                left = form.CurrentCustomer().Members.Select(p => p.Name).ToArray();
            });
            // Only Ann Lee may remain once Tom Lee is deleted.
            Assert.Equal(new[] { "Ann Lee" }, left);
        }

        /// <summary>
        /// A customer changed on the customer screen and another picked in the results asks to save
        /// it: No (a press on the row) moves on without the change, Yes (the Up key) saves it, and a
        /// save refused for a missing last name keeps the customer.
        /// </summary>
        [Fact]
        public void AChangedCustomerLeftInTheResults_AsksToSaveIt()
        {
            // Three moves between Ann (ID 1) and Tom (ID 2). Ann changed then No means Tom is
            // shown and Ann is not saved. Tom changed then Yes means Ann is shown and Tom is
            // saved. Ann with no last name then Yes means the save is refused and Ann stays.
            OnTheLeesFound((form, results, pressTom) =>
            {
                // An unsaved change on Ann, the customer shown after the search.
                form.CurrentCustomer().Phone = "021 555 0101";
                GateUi.WhenShown<Form>(box => GateUi.Click(box, "No"));
                pressTom();
                // No discarded Ann's change and moved to Tom.
                Assert.Equal(2, form.CurrentCustomer().ID);

                form.CurrentCustomer().Phone = "021 555 0102";
                GateUi.WhenShown<Form>(box => GateUi.Click(box, "Yes"));
                // The Up key in the results moves to Ann's row after the Yes answer.
                GateUi.PressKey(results, Keys.Up);
                Assert.Equal(1, form.CurrentCustomer().ID);

                // The last name is cleared in both the editor and the customer, so the save
                // refuses it.
                GateUi.Field<TextEdit>(form, "txtLastName").EditValue = form.CurrentCustomer().LastName = null;
                GateUi.WhenShown<Form>(box =>
                {
                    // The refusal notice is registered inside the first callback, so it is waiting
                    // before Yes is clicked.
                    GateUi.WhenShown<Form>(refused => GateUi.Click(refused, "OK"));
                    GateUi.Click(box, "Yes");
                });
                GateUi.PressKey(results, Keys.Down);
                // A refused save keeps the screen on Ann, ID 1.
                Assert.Equal(1, form.CurrentCustomer().ID);
                // The results selection stays on Ann's row, not the row Down would have reached.
                Assert.True(results.Rows[0].Selected);
            });
            // Server phones in Store order: Ann has none, because No dropped her change and her
            // last save was refused; Tom has the number saved by Yes.
            Assert.Equal(new[] { null, "021 555 0102" }, Server.Store["customers"].All().Select(p => (string)p["Phone"]).ToArray());
        }

        /// <summary>
        /// A customer clicked in the results (the press opens the cell's editor), then the phone
        /// clicked and typed: the phone takes the keys, and Close asks to save the change.
        /// </summary>
        [Fact]
        public void APhoneTypedAfterAClickInTheResults_IsAskedAboutOnClose()
        {
            bool asked = false;
            OnTheLeesFound((form, results, pressTom) =>
            {
                // Pressing Tom's row also opens that results cell's editor.
                pressTom();
                GateUi.PumpUntil(() => form.CurrentCustomer().ID == 2);

                var phone = GateUi.Find<TextBox>(GateUi.Field<TextEdit>(form, "txtPhone"));
                phone.Focus();
                // Processes pending messages once so the focus change has taken effect before it
                // is checked.
                Application.DoEvents();
                Assert.True(phone.Focused);
                // Records that the save question appeared and answers No.
                GateUi.WhenShown<Form>(box => { asked = true; GateUi.Click(box, "No"); });
                // Setting the Text of the phone editor's focused inner TextBox changes the
                // customer's phone.
                phone.Text = "021 555 0102";
                // Close must notice the typed phone and ask whether to save it.
                GateUi.Field<SimpleButton>(form, "btnClose").PerformClick();
            });
            Assert.True(asked);
        }

        /// <summary>
        /// Runs steps on the customer screen with Ann and Tom Lee found by its search, Ann shown;
        /// pressTom presses Tom's row in the results.
        /// </summary>
        private void OnTheLeesFound(Action<ManageCustomersForm, DataGridView, Action> steps)
        {
            // Two customers named Lee, in ID order, so the search shows Ann (ID 1) first.
            Server.Store["customers"].Add(JObject.Parse("{ ID: 1, FirstName: 'Ann', LastName: 'Lee', Active: true }"));
            Server.Store["customers"].Add(JObject.Parse("{ ID: 2, FirstName: 'Tom', LastName: 'Lee', Active: true }"));
            UiQueue.Show(() => DebtorsServer.MakeForm(() => new ManageCustomersForm(false)), form => true, form =>
            {
                ((welrarixapp::WelraRix.App.Data.Customer.CustomerSearchObj)GateUi.Field<BindingSource>(form, "bsCustomerSearch").DataSource).LastNameLike = "Lee";
                GateUi.Field<SimpleButton>(form, "btnSearch").PerformClick();
                // Steps start only once the search has shown Ann.
                GateUi.PumpUntil(() => form.CurrentCustomer().ID == 1);
                var results = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "grdSearchResults").Controls.OfType<DataGridView>().Single();
                steps(form, results, () =>
                {
                    // Column 1, row 1 is a cell in Tom's row.
                    var row = results.GetCellDisplayRectangle(1, 1, false);
                    // The results view's protected OnMouseDown is invoked with a left press 4
                    // pixels inside that cell, as a real press would be.
                    typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(results, new object[] { new MouseEventArgs(MouseButtons.Left, 1, row.X + 4, row.Y + 4, 0) });
                });
            });
        }

        /// <summary>
        /// Membership members: a click on a member's row outside its Remove column leaves them on
        /// the membership (any click removed them).
        /// </summary>
        [Fact]
        public void AClickOnAMembersRowOnMembershipMembers_RemovesThemOnlyByItsRemoveColumn()
        {
            AddMember();
            // Two adults, so the membership can hold Tom as well as Ana.
            Server.Store["Membership"].Update(p => true, p => p["Adults"] = 2);
            Server.Store["persons"].Add(new JObject { ["Fk_Person"] = 42, ["FirstName"] = "Tom", ["LastName"] = "Reyes" });
            // Tom is joined to membership 5, so its adults list shows two people.
            Server.Store["personMembershipPersons"].Add(new JObject { ["Fk_PersonMembership"] = 5, ["Fk_Person"] = 42 }, "Fk_PersonMembershipPerson");
            UiQueue.OnMainWindow((main, context) =>
            {
                var form = (welrarixapp::WelraRix.App.Forms.Membership.MembershipSetupForm)main.ShowForm("welrarix.membershipsetup");
                // Poking the setup form with membership 5 loads that membership; the returned task
                // ends when loading is done.
                var loaded = form.PokeAsync(main, new welrarixapp::WelraRix.App.Forms.Membership.MembershipSetupForm.Poke_PersonMembership { Fk_PersonMembership = 5 }, null);
                var adults = GateUi.Field<BindingSource>(form, "bsAdults");
                // Both adults, Ana and Tom, are listed before the clicks.
                GateUi.PumpUntil(() => context.RunPosted() && loaded.IsCompleted && adults.Count == 2);
                var rows = GateUi.Field<DevExpress.XtraGrid.GridControl>(form, "GridAdults").Controls.OfType<DataGridView>().Single();
                // Clicks row 1 at 4,4 inside the cell, through the view's protected
                // OnCellMouseClick. The column is the first visible one whose header is Remove
                // when remove is true, or the first visible one whose header is not Remove when it
                // is false.
                Action<bool> click = remove => typeof(DataGridView).GetMethod("OnCellMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(rows, new object[] { new DataGridViewCellMouseEventArgs(rows.Columns.Cast<DataGridViewColumn>().First(p => p.Visible && (p.HeaderText == "Remove") == remove).Index, 1, 4, 4, new MouseEventArgs(MouseButtons.Left, 1, 4, 4, 0)) });
                // A click outside the Remove column must leave Tom on the membership.
                click(false);
                try
                {
                    // Gives any removal up to 2 s to happen; a timeout is the expected outcome
                    // here.
                    GateUi.PumpUntil(() => context.RunPosted() && adults.Count == 1, 2000);
                }
                catch (TimeoutException)
                {
                }
                // Still two adults after the wait means the plain click removed nobody.
                Assert.Equal(2, adults.Count);
                click(true);
                // A click in the Remove column must take row 1 off the list.
                GateUi.PumpUntil(() => context.RunPosted() && adults.Count == 1);
            });
            // The removal must also delete Tom's member row on the server.
            Assert.Empty(Server.Store["personMembershipPersons"].All());
        }

        /// <summary>
        /// The loyalty programme's Issue and Expiry calendars draw their days: Mono's MonthCalendar
        /// leaves out a day whose line is taller than its font's height.
        /// </summary>
        [Fact]
        public void ALoyaltyProgrammesDateCalendars_DrawTheirDays()
        {
            // Checks the calendars of the dteIssue and dteExpiry date editors on the loyalty
            // popup.
            UiQueue.Show(() => new popCustomerLoyalty(), form => true, form => GateUi.AssertCalendarsDrawTheirDays(form, "dteIssue", "dteExpiry"));
        }
    }

    /// <summary>
    /// The server stand-in with its shipped seed but its membership plan, so that the plans are
    /// those a test sets up (the customer photos go to a folder beside the server).
    /// </summary>
    public class PeopleServer : ClientServer
    {
        /// <summary>
        /// Photos go to a CustomerPhotos folder under the test run's base directory.
        /// </summary>
        public readonly string PhotoFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CustomerPhotos");

        public PeopleServer() : base("PEOPLETEST")
        {
        }

        /// <summary>
        /// Read by reflection from the cache's NextTemporaryKey property; the value is the one the
        /// cache would give its next new row.
        /// </summary>
        public int TempKey => (int)Cache.GetType().GetProperty("NextTemporaryKey").GetValue(Cache);

        /// <summary>
        /// Seed runs with the shipped data already loaded, and removes every Membership row so each
        /// test adds the plans it needs.
        /// </summary>
        protected override void Seed()
        {
            // A predicate that is always true matches every row.
            Store["Membership"].Remove(p => true);
        }

        /// <summary>
        /// AutoMapper is set up for the app before base.Connected runs, so the mappings exist
        /// before the base class works with the connected client.
        /// </summary>
        protected override void Connected(object root)
        {
            ClientServer.InitialiseAutoMapper(root);
            base.Connected(root);
        }

        /// <summary>A dynamic form's save: the table's changes queued in the cache and pushed to the server.</summary>
        public void SaveTable(DataTable table)
        {
            // Queues the table's added and changed rows in the cache.
            Cache.GetType().GetMethod("SaveDataTableChanges").Invoke(Cache, new object[] { table });
            // Pushes the queued changes to the server; skipping this step leaves them in the cache
            // only.
            Cache.GetType().GetMethod("PushChangesToServer2").Invoke(Cache, null);
        }
    }
}
