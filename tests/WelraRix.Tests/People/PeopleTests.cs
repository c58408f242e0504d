/*
 * Exercises the client's person, check-in and membership API classes over real HTTP against an
 * in-process HttpHost whose Store each test seeds directly before calling the APIs. It then checks
 * the results by reading them back through the same APIs. PeopleTests gives every test its own
 * host on a free loopback port, because xUnit builds a new class instance per test, and disposes
 * the client and host afterwards. PersonScreenTests drives the dynamic People form and the person
 * panel on a UI queue. It pumps posted work until the form's or panel's load task has completed,
 * then inspects the controls.
 */
extern alias welrarixapp;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NxServer.Server;
using welrarixapp::WelraRix.InternalAPI;
using welrarixapp::WelraRix.Server.Database.BusinessObjects;
using Xunit;
using DynamicEventHelper = welrarixapp::WelraRix.App.Forms.Dynamic.Helpers.DynamicEventHelper;
using DynamicFormAPI = welrarixapp::WelraRix.App.App_API.DynamicForms.DynamicFormAPI;
using App_Session = welrarixapp::WelraRix.App.Session.App_Session;

namespace WelraRix.Tests.People
{
    /// <summary>
    /// The people and membership jobs through the client's API classes (as its person, membership
    /// and signed-agreement screens call them) against the server stand-in.
    /// </summary>
    public class PeopleTests : IDisposable
    {
        private readonly HttpHost Server;
        /// <summary>
        /// Shared by the host and the tests: tests add JObjects to named collections such as
        /// personQuestions or memberships, and the host's routes read and write the same data.
        /// </summary>
        private readonly Store Store = new Store();
        private readonly HttpClient Http;

        public PeopleTests()
        {
            // Binding to port 0 lets the OS choose a free port; the listener is stopped at once so
            // the HttpHost can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Server = new HttpHost(port, Store, RouteTable.Discover());
            Server.Start();
            // Built from the same port, so every API call reaches this test's host and store.
            Http = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + port + "/") };
        }

        public void Dispose()
        {
            // The client is disposed before the host stops, so no request is left in flight
            // against a stopped host.
            Http.Dispose();
            Server.Stop();
        }

        /// <summary>
        /// Creates the person through the API rather than the store, so the returned Fk_Person is
        /// the key the server assigned.
        /// </summary>
        private async Task<int> NewPerson(string first, string last, string email = null)
        {
            var result = await new PersonAPI(Http).Put_New(new PersonBO.Person { FirstName = first, LastName = last, Email = email });
            return result.Fk_Person;
        }

        [Fact]
        public async Task FindAndEditAPerson_WithIdentifierAndDetails()
        {
            // The question's alert rule is the answer 'No', so saving that answer later must raise
            // one alert.
            Store["personQuestions"].Add(JObject.Parse("{ Code: 'CanSwim', Caption: 'Can swim', AlertRule: 'No', Active: true }"));
            var api = new PersonAPI(Http);
            int fk_Person = await NewPerson("Bob", "Stone", "bob@example.com");

            // The search terms are in the reverse of first/last order and still find exactly the
            // one person.
            var found = await api.Get_Search("stone bob");
            Assert.Equal(fk_Person, Assert.Single(found).Fk_Person);

            await api.Put_Identifier(fk_Person, "RF-77");
            Assert.Equal("Bob Stone", (await api.Get_ByIdentifier("RF-77")).FullName);

            // The answer matches the seeded AlertRule, so Get_Alerts returns a single alert with
            // that question's code.
            var person = await api.Put_PersonDetails(new List<PersonBO.PersonDetail> { new PersonBO.PersonDetail { Code = "CanSwim", Value = "No" } }, fk_Person);
            Assert.Equal(fk_Person, person.Fk_Person);
            Assert.Equal("CanSwim", Assert.Single(await api.Get_Alerts(fk_Person)).Code);
        }

        /// <summary>
        /// The till's Charge person on a sale that has a person searches for "key," (popChargePerson
        /// from PosForm.ProcessPaymentPerson): that person is listed to charge.
        /// </summary>
        [Fact]
        public async Task ChargePersonSearch_ForTheSalesPersonKey_ListsThatPerson()
        {
            // A second person with the same last name makes sure the key search below does not
            // also match by name.
            await NewPerson("Ana", "Smith");
            int fk_Person = await NewPerson("Rua", "Smith");

            // The search text is the person's key followed by a comma; for key 7 it is "7,".
            var found = await new PersonAPI(Http).Get_SearchCC(fk_Person + ",", 20);

            Assert.Equal(fk_Person, Assert.Single(found).Fk_Person);
        }

        [Fact]
        public async Task AnAnswerChangedOnThePersonScreen_IsSavedWithItsAlert()
        {
            Store["personQuestions"].Add(JObject.Parse("{ Code: 'CanSwim', Caption: 'Can swim', AlertRule: 'No', Active: true }"));
            int fk_Person = await NewPerson("Ivy", "Hart");
            // The person screen's row, its answers in PersonDetail columns (PersonCtrl.FormatVGrid),
            // and the patches its save sends (PersonCtrl.SaveCurrent through DataSetHelper).
            var table = new DataTable("Person");
            // The column name, with its Namespace of PersonDetail, follows the person screen's
            // layout for a question answer.
            table.Columns.Add("PrimaryKey", typeof(int));
            table.Columns.Add(new DataColumn("PersonDetail.CanSwim", typeof(string)) { Namespace = "PersonDetail" });
            table.Rows.Add(fk_Person, "Yes");
            // AcceptChanges makes "Yes" the original value, so setting "No" next is the only
            // change the helper reports.
            table.AcceptChanges();
            table.Rows[0]["PersonDetail.CanSwim"] = "No";
            // The helper is looked up by name in the client assembly and invoked as a static
            // method with the table and its key column name.
            var changes = typeof(PersonAPI).Assembly.GetType("WelraRix.App.Helpers.DataSetHelper").GetMethod("GetDataTableChanges").Invoke(null, new object[] { table, "PrimaryKey" });
            // A JSON round trip turns the helper's result into the PatchData list that Put_Patch
            // takes.
            var patches = JsonConvert.DeserializeObject<List<PersonBO.PatchData>>(JsonConvert.SerializeObject(changes));

            await new PersonAPI(Http).Put_Patch(patches);
            Assert.Equal("No", Assert.Single(await new PersonAPI(Http).Get_Alerts(fk_Person)).Value);
            // History is newest first, so the first entry is the one written for this answer.
            Assert.Equal("CanSwim answered 'No'", (await new PersonAPI(Http).Get_History(fk_Person)).First().Description);
        }

        [Fact]
        public async Task AnIdentifierAlreadyGivenToAnotherPersonIsRefused()
        {
            var api = new PersonAPI(Http);
            await api.Put_Identifier(await NewPerson("Ann", "Lee"), "CARD-1");
            int other = await NewPerson("Tom", "Lee");

            // The error message names the person who already holds the identifier.
            var error = await Assert.ThrowsAsync<NxApiException>(() => api.Put_Identifier(other, "CARD-1"));
            Assert.Contains("Ann Lee", error.Message);
            // The refused call leaves the second person's identifier unset.
            Assert.Null((await api.Get_Person(other)).Identifier);
        }

        [Fact]
        public async Task AFailureWithAnEmptyBody_IsAnApiErrorNamingTheStatus()
        {
            // This client never touches the network: every request goes to EmptyReply, and the
            // base address is reused so the API builds its usual URLs.
            var gateway = new HttpClient(new EmptyReply()) { BaseAddress = Http.BaseAddress };
            var error = await Assert.ThrowsAsync<NxApiException>(() => new PersonAPI(gateway).Get_Person(1));
            // With no body to read, the message is built from the numeric status and its standard
            // reason phrase.
            Assert.Equal("Error code 502: Bad Gateway", error.Message);
        }

        private class EmptyReply : HttpMessageHandler
        {
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, System.Threading.CancellationToken token)
                => Task.FromResult(new HttpResponseMessage(HttpStatusCode.BadGateway) { Content = new StringContent("") });
        }

        [Fact]
        public async Task APersonsHistory_ShowsWhatWasDone_NewestFirst()
        {
            int fk_Person = await NewPerson("Kim", "Hale");
            await new PersonAPI(Http).Put_Identifier(fk_Person, "K-1");

            var history = await new PersonAPI(Http).Get_History(fk_Person);
            // Adding the person is logged first and setting the identifier second, so newest first
            // gives the identifier entry, then "Added".
            Assert.Equal(new[] { "Identifier set to K-1", "Added" }, history.Select(h => h.Description).ToArray());
        }

        [Fact]
        public async Task APersonsSignedAgreements_OpenAsPdf()
        {
            var api = new CheckinAPI(Http);
            int fk_Person = await NewPerson("Sam", "Reed");
            // Returns the key of the stored agreement, which the listing and the PDF call both
            // use.
            int fk_SignedAgreement = await api.Put_SignedAgreement(new CheckinBO.SignedAgreement { Fk_Person = fk_Person, Context = "Jet boat waiver", Agreement = "I accept the risks." });

            var agreement = Assert.Single(await api.Get_AgreementsForPerson(fk_Person));
            Assert.Equal(fk_SignedAgreement, agreement.Fk_SignedAgreement);
            Assert.Equal("Jet boat waiver", agreement.Context);
            // The base64 reply is decoded to bytes and read as ASCII; the check passes only if the
            // agreement text appears literally in the PDF bytes.
            var pdf = Encoding.ASCII.GetString(Convert.FromBase64String(await api.Get_Pdf_Base64(fk_SignedAgreement)));
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("I accept the risks.", pdf);
        }

        [Fact]
        public async Task MembersAndCards_AreAddedWithinThePlan_AndFoundByCard()
        {
            // The plan allows two adults and one child.
            Store["memberships"].Add(JObject.Parse("{ Fk_Membership: 1, Name: 'Family pass', Adults: 2, Children: 1, PromoCodes: 'FAM10', Active: true }"));
            int holder = await NewPerson("Joe", "Park");
            int partner = await NewPerson("Liz", "Park");
            int child = await NewPerson("Mia", "Park");
            // The holder's membership row has key 5 and card FAM-0042, and the holder counts as
            // the first adult.
            Store["personMemberships"].Add(JObject.Parse("{ Fk_PersonMembership: 5, Fk_Person: " + holder + ", Fk_Membership: 1, CardRef: 'FAM-0042' }"));
            var api = new MembershipAPI(Http);

            await api.Put_Relationship(partner, 5);
            await api.Put_Relationship(child, 5, true);
            int extra = await NewPerson("Extra", "Park");
            // The holder and partner already fill both adult places, 2 of 2, so a third adult is
            // refused.
            var full = await Assert.ThrowsAsync<NxApiException>(() => api.Put_Relationship(extra, 5));
            Assert.Contains("no room for another adult", full.Message);

            // Lowercase text with a space instead of the hyphen still finds the card, and lists
            // all three people on it in the order they joined.
            var cards = await api.Get_PersonCards_Search("fam 0042");
            Assert.Equal(new[] { holder, partner, child }, cards.Select(c => c.Fk_Person).ToArray());
            Assert.All(cards, c => Assert.Equal("Family pass", c.MembershipName));

            // Only the CardRef on row 5 changes, yet every member's card search follows it,
            // because the members are attached to that row.
            await api.Put_PersonMembership(new List<MembershipBO.PatchData> { new MembershipBO.PatchData { TableName = "PersonMembership", PrimaryKey = 5, FieldName = "CardRef", OldValue = "FAM-0042", NewValue = "FAM-0099" } });
            Assert.Empty(await api.Get_PersonCards_Search("FAM-0042"));
            Assert.Equal(3, (await api.Get_PersonCards_Search("FAM-0099")).Count);

            Assert.Equal("Family pass", Assert.Single(await api.Get_Memberships(child)).Name);
            // A person with no membership yields an empty list, not an error.
            Assert.Empty(await api.Get_Memberships(await NewPerson("No", "Member")));
        }
    }

    /// <summary>
    /// The dynamic People screen (the dynamic form Person) in a client logged on to the server stand-in.
    /// </summary>
    [Collection("ClientSession")]
    public class PersonScreenTests : IDisposable
    {
        /// <summary>
        /// Created for each test and disposed after it; the ClientSession collection keeps these
        /// tests from running in parallel with others in that collection.
        /// </summary>
        private readonly PeopleServer Server = new PeopleServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        [Fact]
        public async Task APersonAddedOnThePeopleScreen_IsSavedAsAPerson_UnderTheServersKey()
        {
            // Built without an HttpClient, unlike the API classes above, while the person check
            // reads through App_Session.HttpClientApi.
            var api = new DynamicFormAPI();
            var people = await api.Get_TableLayout(DynamicFormAPI.TableNames.Person);
            var table = await api.Get_TableData(people, "a");
            var row = table.NewRow();
            // TempKey marks the row as new; after the save the row must hold the server's positive
            // key instead.
            row["PrimaryKey"] = Server.TempKey;
            row["FirstName"] = "Mere";
            row["LastName"] = "Ngata";
            table.Rows.Add(row);
            var bs = new System.Windows.Forms.BindingSource { DataSource = table };
            // The form only hosts the save helper and is disposed once DoSave has finished.
            using (var form = Debtors.DebtorsServer.MakeForm(() => new System.Windows.Forms.Form()))
            {
                await new DynamicEventHelper(form, people, bs).DoSave(bs, false);
            }

            // The table still has a single row, so the save replaced the key in place rather than
            // adding a row.
            int fk_Person = (int)Assert.Single(table.Rows.Cast<DataRow>())["PrimaryKey"];
            Assert.True(fk_Person > 0);
            Assert.Equal("Mere Ngata", (await new PersonAPI(App_Session.HttpClientApi).Get_Person(fk_Person)).FullName);
        }

        /// <summary>
        /// Person details: the header above the details names the person listed, first and last
        /// name, as People's header does.
        /// </summary>
        [Fact]
        public void PersonDetails_HeaderNamesThePersonListed()
        {
            Server.Store["persons"].Add(new JObject { ["Fk_Person"] = 41, ["FirstName"] = "Sam", ["LastName"] = "Stone" });
            // Runs the check on the UI queue with the main window and a context that executes
            // posted work.
            Departures.UiQueue.OnMainWindow((main, context) =>
            {
                var form = main.ShowForm("welrarix.dynamicperson");
                // Pumps until posted work has run and the form's private _PrepareFormTask, read by
                // field name, has completed, so the header has been filled in.
                GateController.GateUi.PumpUntil(() => context.RunPosted() && GateController.GateUi.Field<Task>(form, "_PrepareFormTask").IsCompleted);
                // The header shows the first and last name joined by one space.
                Assert.Equal("Sam Stone", GateController.GateUi.Field<DevExpress.XtraEditors.LabelControl>(form, "HeaderLabel").Text);
            });
        }

        /// <summary>The person panel (PersonCtrl) loads a person with no last name, named by the first.</summary>
        [Fact]
        public void APersonWithNoLastName_LoadsOnThePersonPanel()
        {
            // LastName is stored as an explicit null, not left out.
            Server.Store["persons"].Add(new JObject { ["Fk_Person"] = 42, ["FirstName"] = "Sam", ["LastName"] = null });
            Departures.UiQueue.Run(context =>
            {
                var person = new welrarixapp::WelraRix.App.UiControls.PersonCtrl();
                var load = person.LoadPerson(42);
                // LoadPerson's task is pumped to completion because it finishes through posted UI
                // work.
                GateController.GateUi.PumpUntil(() => context.RunPosted() && load.IsCompleted);
                Assert.True(person.Enabled);
                // With no last name, FullName is the first name alone, with no trailing space.
                Assert.Equal("Sam", person.FullName);
            });
        }
    }
}
