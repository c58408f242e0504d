/*
 * Runs the client's customer, person, e-mail and text-message code against an in-process HTTP host
 * whose data lives in a JSON Store, with a fresh client session for each test. The constructor
 * picks a free loopback port and starts the host on it. It then writes an ini naming that port
 * into a temp settings folder, installs the client's root object by reflection and opens a
 * session; Dispose undoes these steps. Internal client classes are reached by reflection, and each
 * test seeds Store collections before it calls in, then checks the returned objects or the Store's
 * sent collections. Form tests run on a UiQueue and pump posted work until the form's layout group
 * is enabled again.
 */
extern alias welrarixapp;

using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using NxServer.Server;
using Xunit;
using App = welrarixapp::WelraRix.App.App;
using App_Session = welrarixapp::WelraRix.App.Session.App_Session;
using CRUDactionType = welrarixapp::WelraRix.App.Data.Customer.CRUDactionType;
using CustomerObj = welrarixapp::WelraRix.App.Data.Customer.CustomerObj;
using CustomerSearchObj = welrarixapp::WelraRix.App.Data.Customer.CustomerSearchObj;
using PersonBO = welrarixapp::WelraRix.Server.Database.BusinessObjects.PersonBO;
using AppRoutes = WelraRix.DTO.Application.AppRoutes;
using EmailDTO = WelraRix.DTO.Application.EmailDTO;
using EmailMessageAPI = welrarixapp::WelraRix.App.App_API.Email.EmailMessageAPI;
using TextMessageApi = welrarixapp::WelraRix.App.App_API.TextMessage.TextMessageApi;
using TextMessageBO = welrarixapp::WelraRix.App.App_API.TextMessage.TextMessageBO;
using EmailMessageBO = welrarixapp::WelraRix.App.App_API.Email.EmailMessageBO;
using EmailerAndTextForm = welrarixapp::WelraRix.App.Forms.Shell.EmailerAndTextForm;
using WelraRix.Tests.Departures;
using WelraRix.Tests.GateController;

namespace WelraRix.Tests.People
{
    /// <summary>
    /// The customer jobs through the client's CustomerController, as ManageCustomersForm uses it,
    /// and the e-mails and texts of EmailerAndTextForm, in a client session opened on the server
    /// stand-in.
    /// </summary>
    [Collection("ClientSession")]
    public class CustomerTests : IDisposable
    {
        /// <summary>
        /// Used both as the ini file name and as the code passed to App.CreateSession, so the two
        /// always agree.
        /// </summary>
        private const string ServerCode = "PEOPLETEST";
        private readonly HttpHost Server;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with an empty Store.
        /// Field initialisers run before the constructor body, so the Store already exists when
        /// HttpHost receives it.
        /// </summary>
        private readonly Store Store = new Store();
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance gets its own folder
        /// and leftovers from one test cannot be read by another.
        /// </summary>
        private readonly string SettingsFolder = Path.Combine(Path.GetTempPath(), "people-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// An instance of the internal CustomerController, held as object and used only through
        /// Call.
        /// </summary>
        private readonly object Controller;
        private readonly Type ControllerType;
        private readonly Type CustomerType;

        public CustomerTests()
        {
            // Port 0 asks the operating system for any free port. The listener is stopped as soon
            // as the port is read, so HttpHost can bind to the same number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The host serves the routes found by RouteTable.Discover, reading and writing the
            // per-test Store.
            Server = new HttpHost(port, Store, RouteTable.Discover());
            Server.Start();

            // What Program.Main and the logon do: App.Root, its AutoMapper maps, then the session
            // of the server code, whose ini names the server.
            // The settings folder is a temp folder here, where the program would use its own.
            var client = typeof(App).Assembly;
            Directory.CreateDirectory(SettingsFolder);
            // The [Client connection] section selects the Nx method that CreateSession is also
            // given. NxConnectionURL points the client at the host started above.
            File.WriteAllLines(Path.Combine(SettingsFolder, ServerCode + ".ini"), new[]
            {
                "[Client connection]", "ConnectionMethod=3 - Nx", "[WelraRix-05]", "NxConnectionURL=http://127.0.0.1:" + port,
            });
            // The true argument lets Activator use a non-public constructor.
            var root = Activator.CreateInstance(client.GetType("WelraRix.App.Root.App_Root"), true);
            // Both settings paths point at the temp folder, so the ini just written is the one in
            // reach.
            root.GetType().GetProperty("SettingsPathMaster").SetValue(root, SettingsFolder);
            root.GetType().GetProperty("SettingsPath").SetValue(root, SettingsFolder);
            // Root is a non-public static property, so it is set by reflection with a null target.
            typeof(App).GetProperty("Root", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, root);
            ClientServer.InitialiseAutoMapper(root);
            string error;
            // The error text is the assertion message, so a failed logon shows its reason in the
            // test output.
            Assert.True(App.CreateSession(ServerCode, App_Session.ConnectionMethodE.Nx, out error), error);

            // Type.GetType returns null for a wrong name, so a renamed class first fails at the
            // CreateInstance or GetMethod calls below.
            ControllerType = client.GetType("WelraRix.App.Data.Customer.CustomerController");
            CustomerType = client.GetType("WelraRix.App.Data.Customer.CustomerObj");
            Controller = Activator.CreateInstance(ControllerType, true);
        }

        /// <summary>
        /// xUnit calls this after each test. The session is closed before the host stops, and the
        /// recursive delete removes the ini together with the folder.
        /// </summary>
        public void Dispose()
        {
            App.DestroySession();
            Server.Stop();
            Directory.Delete(SettingsFolder, true);
        }

        /// <summary>
        /// Opens the e-mail screen on booking 501, as the Itinerary's Send confirmation email does,
        /// and runs the steps on it with its layout group, which is disabled while it loads.
        /// </summary>
        private static void OnTheEmailScreenOfBooking501(Action<UiQueue, EmailerAndTextForm, DevExpress.XtraLayout.LayoutControlGroup> steps)
        {
            // UiQueue.Run supplies the context that the steps use to run posted work and to wait
            // on it.
            UiQueue.Run(context =>
            {
                // The using block disposes the form once the steps finish, including when an
                // assertion inside them throws.
                using (var form = new EmailerAndTextForm())
                {
                    form.Show();
                    // Loads the screen for the single booking 501 with the booking-confirmation
                    // text and e-mail template types. The first and last arguments are null.
                    form.Poke(null, new EmailerAndTextForm.Poke_Bookings(new List<int> { 501 }, TextMessageBO.eTemplateType.BookingConfirmation, EmailMessageBO.eTemplateName.BookingConfirmationEmail), null);
                    // layoutControlGroup1 is a private field, so it is read through GateUi.Field.
                    steps(context, form, GateUi.Field<DevExpress.XtraLayout.LayoutControlGroup>(form, "layoutControlGroup1"));
                }
            });
        }

        /// <summary>
        /// A CustomerController method (the class is internal to the client).
        /// </summary>
        private T Call<T>(string method, params object[] args)
        {
            // GetMethod looks the method up by name alone, so an overloaded name would throw
            // AmbiguousMatchException. Any exception from the controller arrives wrapped in
            // TargetInvocationException, and the cast throws if the method returns a different
            // type.
            return (T)ControllerType.GetMethod(method).Invoke(Controller, args);
        }

        [Fact]
        public void SearchAddAndEditACustomer()
        {
            // A new customer has ID 0 and still carries CRUDaction Update. The returned object
            // carries the ID assigned on save.
            var added = Call<CustomerObj>("UpdateCustomer", new CustomerObj { FirstName = "Ann", LastName = "Lee", Email = "ann@example.com", Active = true, CRUDaction = CRUDactionType.Update }, true);
            Assert.True(added.ID > 0);

            // The search term is lower case while the saved name is not, so this expects the match
            // to ignore case.
            var found = Call<CustomerSearchObj>("SearchCustomers", new CustomerSearchObj { LastNameLike = "lee" });
            Assert.Equal("ann@example.com", Assert.Single(found.Customers).Email);

            var customer = Call<CustomerObj>("GetCustomer", added.ID);
            customer.Phone = "021 555 0101";
            // The new member carries its own Update action, and the parent customer's action is
            // set too. The save at 125 sends both.
            customer.Members.Add(new CustomerObj.Member { Name = "Ann Lee", CRUDaction = CRUDactionType.Update });
            customer.CRUDaction = CRUDactionType.Update;
            Call<CustomerObj>("UpdateCustomer", customer, true);

            var edited = Call<CustomerObj>("GetCustomer", added.ID);
            Assert.Equal("021 555 0101", edited.Phone);
            // The member comes back with an ID above 0 once it has been saved.
            Assert.True(Assert.Single(edited.Members).ID > 0);

            // Marking the only member Delete and saving removes it; the customer returned by
            // UpdateCustomer already shows an empty member list.
            edited.Members[0].CRUDaction = CRUDactionType.Delete;
            Assert.Empty(Call<CustomerObj>("UpdateCustomer", edited, true).Members);
        }

        [Fact]
        public void ActiveOnly_LeavesOutAnInactiveCustomer()
        {
            Call<CustomerObj>("UpdateCustomer", new CustomerObj { FirstName = "Ann", LastName = "Lee", Active = false, CRUDaction = CRUDactionType.Update }, true);
            // With IsActive = true the inactive customer is left out. Without that filter it is
            // found, flagged inactive.
            Assert.Empty(Call<CustomerSearchObj>("SearchCustomers", new CustomerSearchObj { LastNameLike = "lee", IsActive = true }).Customers);
            Assert.False(Assert.Single(Call<CustomerSearchObj>("SearchCustomers", new CustomerSearchObj { LastNameLike = "lee" }).Customers).IsActive);
        }

        [Fact]
        public void ACustomersHistory_ListsTheirSale()
        {
            int id = Call<CustomerObj>("UpdateCustomer", new CustomerObj { FirstName = "Mere", LastName = "Tane", Active = true, CRUDaction = CRUDactionType.Update }, true).ID;
            // Pk_Customer links this sale to the customer just saved. The Items array holds one
            // line of 2 units at 10 each, with 3 of tax.
            Store["posTransactions"].Add(JObject.Parse($"{{ Pk_PosTransaction: 9, Pk_Customer: {id}, PosStatusE: 50, TransDateTime: '2026-12-01T10:00:00', Items: [ {{ Description: 'Town map', Units: 2, UnitListPriceEx: 10, LineTax: 3 }} ] }}"));
            var sale = Assert.Single(Call<CustomerObj>("GetCustomer", id).HistoryItems);
            // The summary joins the unit count and the description, so 2 units become "2 x".
            Assert.Equal("2 x Town map", sale.Summary);
            // The expected 23 matches 2 units × 10 list price = 20, plus the line tax of 3.
            Assert.Equal(23m, sale.ValueIncTax);
        }

        [Fact]
        public void ACustomerJoinsALoyaltyProgramme_ListedUnjoinedUntilTheyDo()
        {
            // A programme exists before the customer is saved, so every customer is listed against
            // it.
            Store["LoyaltyProgram"].Add(JObject.Parse("{ PrimaryKey: 1, Name: 'Friends card', DiscountPluCode: 900 }"));
            var customer = Call<CustomerObj>("UpdateCustomer", new CustomerObj { FirstName = "Mere", LastName = "Tane", Active = true, CRUDaction = CRUDactionType.Update }, true);
            // An unjoined programme is listed with ID 0.
            Assert.Equal(0, Assert.Single(customer.LoyaltyPrograms).ID);
            customer.CRUDaction = CRUDactionType.Update;
            // Saving again without touching the programme row keeps it unjoined.
            customer = Call<CustomerObj>("UpdateCustomer", customer, true);
            Assert.Equal(0, Assert.Single(customer.LoyaltyPrograms).ID);

            // Only marking the programme row Update, together with the customer, joins it. The
            // joined row gets a real ID and the programme's discount PLU code.
            customer.LoyaltyPrograms[0].CRUDaction = customer.CRUDaction = CRUDactionType.Update;
            var joined = Assert.Single(Call<CustomerObj>("UpdateCustomer", customer, true).LoyaltyPrograms);
            Assert.True(joined.ID > 0);
            Assert.Equal(900, joined.DiscountPluCode);
        }

        [Fact]
        public void ACustomerWithoutALastNameIsNotSaved()
        {
            // A refused save returns an object whose Error holds the message rather than throwing.
            var refused = Call<CustomerObj>("UpdateCustomer", new CustomerObj { FirstName = "Ann", CRUDaction = CRUDactionType.Update }, true);
            Assert.Equal("A customer needs a last name.", refused.Error);
            // Searching by first name finds nothing, so the refused customer was not stored.
            Assert.Empty(Call<CustomerSearchObj>("SearchCustomers", new CustomerSearchObj { FirstNameLike = "Ann" }).Customers);
        }

        [Fact]
        public void ACustomerIsFoundByTheirLoyaltyCard()
        {
            var customer = new CustomerObj { FirstName = "Raj", LastName = "Patel", Active = true, CRUDaction = CRUDactionType.Update };
            // The card number is stored with a space, and the expiry is a year ahead of today.
            customer.LoyaltyPrograms.Add(new CustomerObj.LoyaltyProgram { LoyaltyProgramName = "Gold", CardNumber = "4000 1234", Active = true, ExpiryDate = DateTime.Today.AddYears(1), CRUDaction = CRUDactionType.Update });
            int id = Call<CustomerObj>("UpdateCustomer", customer, true).ID;

            // The lookup uses a hyphen where the stored card has a space, so only the digits are
            // compared; CardNumberNumOnly shows them as 40001234.
            var byCard = Call<CustomerObj>("GetCustomerByLoyalty", "4000-1234");
            Assert.Equal(id, byCard.ID);
            Assert.Equal("40001234", Assert.Single(byCard.LoyaltyPrograms).CardNumberNumOnly);
            // An unknown card number comes back as an object with Error set, not as null.
            Assert.NotNull(Call<CustomerObj>("GetCustomerByLoyalty", "9999").Error);
        }

        [Fact]
        public async Task APersonsDetailsEditedOnThePersonScreen_ComeBackWithThePerson()
        {
            // The person screen's details grid saves through App_API's PersonAPI (internal).
            Store["personQuestions"].Add(JObject.Parse("{ Code: 'CanSwim', Caption: 'Can swim', AlertRule: 'No', Active: true }"));
            // The person's saved details are checked against the question seeded above, whose
            // AlertRule is "No".
            Store["persons"].Add(JObject.Parse("{ Fk_Person: 7, FirstName: 'Eve', LastName: 'Moss' }"));
            // PersonAPI is internal, so it is created and called by reflection, and each awaited
            // Invoke result is cast to Task of Person.
            var api = Activator.CreateInstance(typeof(App).Assembly.GetType("WelraRix.App.App_API.Person.PersonAPI"), true);
            var details = new List<PersonBO.PersonDetail> { new PersonBO.PersonDetail { Code = "CanSwim", Value = "No" } };

            var saved = await (Task<PersonBO.Person>)api.GetType().GetMethod("Put_Details").Invoke(api, new object[] { 7, details });
            Assert.Equal("Eve Moss", saved.FullName);
            // The detail's value "No" matches the question's AlertRule, and the saved detail comes
            // back flagged as an alert.
            Assert.True(Assert.Single(saved.PersonDetails).Alert);
            // Reading the person again returns the saved value, so Put_Details stored it and did
            // not only echo it back.
            var person = await (Task<PersonBO.Person>)api.GetType().GetMethod("Get_Person").Invoke(api, new object[] { 7 });
            Assert.Equal("No", Assert.Single(person.PersonDetails).Value);
        }

        [Fact]
        public async Task EmailAndTextABookingsCustomers()
        {
            // Person 2 has no e-mail address or phone number. The booking lists that person after
            // its own lead contact.
            Store["persons"].Add(JObject.Parse("{ Fk_Person: 2, FirstName: 'Tom', LastName: 'Lee' }"));
            Store["tourBookings"].Add(JObject.Parse("{ Pk_TourBooking: 500, BookingName: 'Lee party', FirstName: 'Ann', LastName: 'Lee', Email: 'ann@example.com', Phone: '021 555 0101', Persons: [ 2 ] }"));
            Store["emailTemplates"].Add(JObject.Parse("{ TemplateType: 'BookingConfirmation', ViewName: 'Standard', Subject: 'Confirmed', Body: 'Dear {FullName}, {MergeText}' }"));
            Store["textMessageTemplates"].Add(JObject.Parse("{ Pk_TextMessageTemplate: 1, TemplateType: 'BookingConfirmation', TemplateFormat: 'Hi {PersonName}. {MergeText}', Active: true }"));

            var recipients = await new EmailMessageAPI().Get_EmailDetailsForBookings(new List<int> { 500 });
            // Recipients come back as the booking's lead contact first, then each listed person.
            Assert.Equal(new[] { "Ann Lee", "Tom Lee" }, recipients.Select(p => p.PersonName).ToArray());

            // Asks the booking-confirmation route for its e-mail views; the single seeded template
            // supplies the view name used to send.
            var views = (EmailDTO)App.Communication.DoAppRequest(new EmailDTO { Action = (int)EmailDTO.eAction.GetViews }, AppRoutes.Email_BookingConfirmation, true, true).ResponseDTO;
            var send = new EmailDTO { Action = (int)EmailDTO.eAction.Send, ViewName = Assert.Single(views.Templates).ViewName, AdHocMergeText = "Meet at 9." };
            recipients.ForEach(p => send.AddEmailDetail(p.ID, p.UniqueID, p.PersonName, p.EmailAddress));
            // One detail is added for each recipient. The status codes 2 and 4 differ because the
            // second recipient has no address.
            var sent = (EmailDTO)App.Communication.DoAppRequest(send, AppRoutes.Email_BookingConfirmation, true, false, 120).ResponseDTO;
            Assert.Equal(new[] { 2, 4 }, sent.EmailDetails.Select(d => d.MessageStatusE).ToArray());
            // Only one e-mail reaches emailsSent. {FullName} and {MergeText} are filled from the
            // recipient and the ad hoc text.
            Assert.Equal("Dear Ann Lee, Meet at 9.", Json.Str(Assert.Single(Store["emailsSent"].All()), "Html"));

            var phones = await new TextMessageApi().Get_PhoneDetailsForBookings(new List<int> { 500 });
            var template = Assert.Single(await new TextMessageApi().Get_TemplatesForType(TextMessageBO.eTemplateType.BookingConfirmation));
            var texted = await new TextMessageApi().Put_SendMultipleTextMessages(phones, template.Pk_TextMessageTemplate, "Meet at 9.", TextMessageBO.eCommunicationType.Booking);
            // The lead contact's text is Pending and the person without a phone is Failed. Only
            // the Pending one is stored in textMessagesSent, with the template merged.
            Assert.Equal(new[] { TextMessageBO.eMessageStatus.Pending, TextMessageBO.eMessageStatus.Failed }, texted.Select(d => d.TextMessageStatus).ToArray());
            Assert.Equal("Hi Ann Lee. Meet at 9.", Json.Str(Assert.Single(Store["textMessagesSent"].All()), "Text"));
        }

        /// <summary>
        /// Recipients that the e-mail screen cannot load, the server gone, are reported as an
        /// error, not left as an empty screen.
        /// </summary>
        [Fact]
        public void RecipientsThatCannotBeLoaded_AreReported()
        {
            // The host is stopped before the screen opens, so its recipient load cannot reach the
            // server.
            Server.Stop();
            Exception error = null;
            OnTheEmailScreenOfBooking501((context, form, screen) =>
            {
                // The pump and a last RunPosted both sit inside Record.Exception. An error raised
                // by posted work is captured and asserted on, rather than failing the test on its
                // own.
                error = Record.Exception(() => { GateUi.PumpUntil(() => context.RunPosted() && screen.Enabled); context.RunPosted(); });
            });
            Assert.NotNull(error);
        }

        /// <summary>
        /// The e-mail screen opened on a booking that has no one to e-mail or text (the server lists
        /// no recipient): its e-mails tab lists the templates and renders no preview, and its texts
        /// tab takes the template type, without an error.
        /// </summary>
        [Fact]
        public void BookingWithNoRecipients_OpensBothTabsWithoutAnError()
        {
            // No booking 501 is seeded, so the server lists no recipients, while one confirmation
            // template is available.
            Store["emailTemplates"].Add(JObject.Parse("{ TemplateType: 'BookingConfirmation', ViewName: 'Standard', Subject: 'Confirmed', Body: 'Dear {FullName}' }"));
            OnTheEmailScreenOfBooking501((context, form, screen) =>
            {
                // Wait until posted loading finishes and the layout group is enabled again; the
                // extra RunPosted runs work posted by that last step.
                GateUi.PumpUntil(() => context.RunPosted() && screen.Enabled);
                context.RunPosted();
                Assert.Equal("Standard", GateUi.Field<DevExpress.XtraEditors.ListBoxControl>(form, "listBoxEmailTemplates").SelectedItem?.ToString());

                // Changing the tab starts another load, so the screen is pumped again before the
                // text template type is checked.
                GateUi.Field<DevExpress.XtraLayout.TabbedControlGroup>(form, "tabbedControlGroup").SelectedTabPageIndex = 0;
                GateUi.PumpUntil(() => context.RunPosted() && screen.Enabled);
                context.RunPosted();
                Assert.Equal((int)TextMessageBO.eTemplateType.BookingConfirmation, GateUi.Field<DevExpress.XtraEditors.LookUpEdit>(form, "dlbSMSTemplateType").EditValue);
            });
        }

        /// <summary>
        /// The second of two booking confirmation templates picked, then a template type that has
        /// one template: the list selects that template, not a position past its end.
        /// </summary>
        [Fact]
        public void TemplateTypeWithFewerTemplates_SelectsItsTemplate()
        {
            // Two confirmation templates and one thank-you template are seeded, so the second type
            // has fewer templates than the position picked.
            Store["tourBookings"].Add(JObject.Parse("{ Pk_TourBooking: 501, BookingName: 'Ng party', FirstName: 'Kay', LastName: 'Ng', Email: 'kay@example.com' }"));
            Store["emailTemplates"].Add(JObject.Parse("{ TemplateType: 'BookingConfirmation', ViewName: 'Standard', Subject: 'Confirmed', Body: 'Dear {FullName}' }"));
            Store["emailTemplates"].Add(JObject.Parse("{ TemplateType: 'BookingConfirmation', ViewName: 'Short', Subject: 'Confirmed', Body: 'Hi {FullName}' }"));
            Store["emailTemplates"].Add(JObject.Parse("{ TemplateType: 'BookingThankyou', ViewName: 'Thanks', Subject: 'Thank you', Body: 'Thanks {FullName}' }"));
            OnTheEmailScreenOfBooking501((context, form, screen) =>
            {
                var templates = GateUi.Field<DevExpress.XtraEditors.ListBoxControl>(form, "listBoxEmailTemplates");
                GateUi.PumpUntil(() => context.RunPosted() && templates.SelectedItem != null && screen.Enabled);
                // Picking index 1 selects the second template. The type change then reloads a list
                // that has only one item.
                templates.SelectedIndex = 1;
                GateUi.Field<DevExpress.XtraEditors.LookUpEdit>(form, "dlbEmailTemplateType").EditValue = (int)EmailMessageBO.eTemplateName.BookingThankyouEmail;
                context.RunPosted();
                // The selection falls on the only thank-you template instead of staying at index
                // 1.
                Assert.Equal("Thanks", templates.SelectedItem?.ToString());
            });
        }

        /// <summary>
        /// The e-mail template type cleared: the templates of the type that was chosen are cleared,
        /// without an error, and the screen stays usable.
        /// </summary>
        [Fact]
        public void TemplateTypeCleared_ClearsTheTemplates()
        {
            Store["tourBookings"].Add(JObject.Parse("{ Pk_TourBooking: 501, BookingName: 'Ng party', FirstName: 'Kay', LastName: 'Ng', Email: 'kay@example.com' }"));
            Store["emailTemplates"].Add(JObject.Parse("{ TemplateType: 'BookingConfirmation', ViewName: 'Standard', Subject: 'Confirmed', Body: 'Dear {FullName}' }"));
            OnTheEmailScreenOfBooking501((context, form, screen) =>
            {
                var templates = GateUi.Field<DevExpress.XtraEditors.ListBoxControl>(form, "listBoxEmailTemplates");
                GateUi.PumpUntil(() => context.RunPosted() && templates.SelectedItem != null && screen.Enabled);
                // Setting EditValue to null is the same as the user clearing the template type.
                GateUi.Field<DevExpress.XtraEditors.LookUpEdit>(form, "dlbEmailTemplateType").EditValue = null;
                context.RunPosted();
                // The list is emptied, and the layout group is still enabled afterwards.
                Assert.Equal(0, templates.ItemCount);
                Assert.True(screen.Enabled);
            });
        }

        /// <summary>
        /// The second of two text templates picked, then one of them made inactive and the next
        /// recipient focused: the list selects the template left, not a position past its end.
        /// </summary>
        [Fact]
        public void TextTemplatesReloadedShorter_SelectTheTemplateLeft()
        {
            // Only person 2 has a mobile number, and the booking's own contact has a phone.
            Store["persons"].Add(JObject.Parse("{ Fk_Person: 2, FirstName: 'Tom', LastName: 'Ng', PhoneMobile: '021 555 0103' }"));
            Store["tourBookings"].Add(JObject.Parse("{ Pk_TourBooking: 501, BookingName: 'Ng party', FirstName: 'Kay', LastName: 'Ng', Phone: '021 555 0102', Persons: [ 2 ] }"));
            Store["textMessageTemplates"].Add(JObject.Parse("{ Pk_TextMessageTemplate: 1, TemplateTypeE: 1, TemplateName: 'Standard', TemplateFormat: 'Hi {PersonName}.', Active: true }"));
            Store["textMessageTemplates"].Add(JObject.Parse("{ Pk_TextMessageTemplate: 2, TemplateTypeE: 1, TemplateName: 'Short', TemplateFormat: 'Hi.', Active: true }"));
            OnTheEmailScreenOfBooking501((context, form, screen) =>
            {
                GateUi.PumpUntil(() => context.RunPosted() && screen.Enabled);
                GateUi.Field<DevExpress.XtraLayout.TabbedControlGroup>(form, "tabbedControlGroup").SelectedTabPageIndex = 0;
                var templates = GateUi.Field<DevExpress.XtraEditors.ListBoxControl>(form, "listBoxSmsTemplates");
                // Index 0 is the tab whose SMS template list this waits on; the wait ends when
                // both active templates are listed.
                GateUi.PumpUntil(() => context.RunPosted() && templates.ItemCount == 2);
                templates.SelectedIndex = 1;
                // Template 2 is made inactive straight in the Store, so the screen only notices on
                // its next reload.
                Store["textMessageTemplates"].Update(t => Json.Int(t, "Pk_TextMessageTemplate") == 2, t => t["Active"] = false);
                // Focusing grid row 1, the second recipient, reloads the templates, and only
                // template 1 is returned now.
                GateUi.Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridViewSMSMessage").FocusedRowHandle = 1;
                GateUi.PumpUntil(() => context.RunPosted() && templates.ItemCount == 1);
                // The text is rendered from the remaining template with the focused recipient's
                // name.
                Assert.Equal("Hi Tom Ng.", GateUi.Field<System.Windows.Forms.Control>(form, "memoExSmsText").Text);
            });
        }

        /// <summary>
        /// Send on the e-mail screen with no ticked recipient that has an address: nothing is sent,
        /// the blank address is flagged and the screen is usable again.
        /// </summary>
        [Fact]
        public void SendWithNoRecipientAddress_FlagsTheRowAndLeavesTheScreenUsable()
        {
            // The booking has a phone but no e-mail, so its only recipient row has a blank
            // address.
            Store["tourBookings"].Add(JObject.Parse("{ Pk_TourBooking: 501, BookingName: 'Ng party', FirstName: 'Kay', LastName: 'Ng', Phone: '021 555 0102' }"));
            Store["emailTemplates"].Add(JObject.Parse("{ TemplateType: 'BookingConfirmation', ViewName: 'Standard', Subject: 'Confirmed', Body: 'Dear {FullName}' }"));
            OnTheEmailScreenOfBooking501((context, form, screen) =>
            {
                GateUi.PumpUntil(() => context.RunPosted() && GateUi.Field<DevExpress.XtraEditors.ListBoxControl>(form, "listBoxEmailTemplates").SelectedItem != null && screen.Enabled);
                // PerformClick runs the Send handler directly on this thread.
                GateUi.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnSend").PerformClick();
                // The recipient list is read from the binding source's data, and its only row is
                // marked Failed.
                var row = Assert.Single((List<EmailMessageBO.CommunicationDetail>)GateUi.Field<System.Windows.Forms.BindingSource>(form, "bsEmailRecipients").DataSource);
                Assert.Equal(EmailMessageBO.eMessageStatus.Failed, row.MessageStatus);
                Assert.True(screen.Enabled);
            });
            // Checked after the form has been disposed, so nothing queued by the click could still
            // add an e-mail.
            Assert.Empty(Store["emailsSent"].All());
        }
    }
}
