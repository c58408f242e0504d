/*
 * Defines the table ShowNxScreen uses to open "welrarix" screens. ShowNxScreen first brings an
 * already open screen of the key to the front, unless a new instance is asked for; otherwise it
 * looks up the key's program code, with '_' read as ':', in Screens and calls the entry's factory.
 * After that it stamps the new form with its screen key and the entry's eNxForms value, taking the
 * value as an int for a FormEx. Most entries just construct a form. SchedulerNotes builds a FormEx
 * around a scheduler board that fills it, passes the form's key presses to the board and
 * initialises the board when the form loads. "Scheduler:Hire" carries the same eNxForms value as
 * "Scheduler" and differs only in the mode it passes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelraRix.App.Forms.Shell
{
    public partial class MainForm
    {
        /// <summary>
        /// A screen of the "welrarix" module: its eNxForms value and how it is made.
        /// </summary>
        private class Screen
        {
            /// <summary>
            /// Neither argument is checked; a null factory would only fail when the screen is
            /// opened.
            /// </summary>
            public Screen(eNxForms nxFormEnum, Func<Form> create)
            {
                this.NxFormEnum = nxFormEnum;
                this.Create = create;
            }

            /// <summary>
            /// Copied onto the created form by ShowNxScreen; entries with no value of their own use
            /// eNxForms.None.
            /// </summary>
            public eNxForms NxFormEnum { get; private set; }
            public Func<Form> Create { get; private set; }
        }

        /// <summary>
        /// The screens of the "welrarix" module by their name in the key (welrarix.&lt;name&gt;,
        /// the eNxForms name or menu code, '_' read as ':'), any case. A key not listed is told
        /// to the user as a screen not available.
        /// </summary>
        private static readonly Dictionary<string, Screen> Screens = new Dictionary<string, Screen>(StringComparer.OrdinalIgnoreCase)
        {
            { "EmailerAndText", new Screen(eNxForms.EmailerAndText, () => new EmailerAndTextForm()) },
            { "NxPos", new Screen(eNxForms.NxPos, () => new Pos.PosForm()) },
            { "FindSale", new Screen(eNxForms.FindSale, () => new Pos.FindSaleForm()) },
            { "GiftVoucherDetail", new Screen(eNxForms.GiftVoucherDetail, () => new Pos.GiftVoucherDetailForm()) },
            { "Departures", new Screen(eNxForms.Departures, () => new Booking.DeparturesForm()) },
            { "Scheduler", new Screen(eNxForms.Scheduler, () => new Scheduler.SchedulerForm(Scheduler.SchedulerForm.eScreenMode.Activity)) },
            { "Scheduler:Appointment", new Screen(eNxForms.Scheduler_Appointment, () => new Scheduler.SchedulerForm(Scheduler.SchedulerForm.eScreenMode.Appointment)) },
            { "Scheduler:Hire", new Screen(eNxForms.Scheduler, () => new Scheduler.SchedulerForm(Scheduler.SchedulerForm.eScreenMode.Hire)) },
            { "SchedulerSetup", new Screen(eNxForms.None, () => new Scheduler.SchedulerSetupForm()) },
            { "ProductRelationship", new Screen(eNxForms.None, () => new Scheduler.ProductRelationshipForm()) },
            { "SchedulerNotes", new Screen(eNxForms.None, () => { var board = new Content.Scheduler.ContentSchedulerCtrl { Dock = DockStyle.Fill }; var form = new WelraRix.Components.GUI.FormEx { Text = "Scheduler notes", KeyPreview = true, ClientSize = board.Size }; form.KeyPress += board.ParentFormKeyDown; form.Controls.Add(board); form.Load += (s, e) => board.Initialise(); return form; }) },
            { "Person", new Screen(eNxForms.Person, () => new Person.PersonForm()) },
            { "ManageCustomers", new Screen(eNxForms.None, () => new Customer.ManageCustomersForm()) },
            { "DynamicPerson", new Screen(eNxForms.None, () => new Dynamic.PersonForm()) },
            { "PersonMembership", new Screen(eNxForms.None, () => new Person.PersonMembershipForm()) },
            { "Membership", new Screen(eNxForms.None, () => new Dynamic.MembershipForm()) },
            { "MembershipSetup", new Screen(eNxForms.None, () => new Membership.MembershipSetupForm()) },
            { "ManageMembers", new Screen(eNxForms.None, () => new Membership.ManageMembersForm()) },
            { "SignedAgreement", new Screen(eNxForms.SignedAgreement, () => new Person.SignedAgreementForm()) },
            { "DocEditor", new Screen(eNxForms.DocEditor, () => new Document.DocEditorForm()) },
            { "FlightPlanner", new Screen(eNxForms.FlightPlanner, () => new Aviation.FlightPlannerForm()) },
            { "CustomerPreFlight", new Screen(eNxForms.CustomerPreFlight, () => new Aviation.FlightCheckinForm()) },
            { "ManageDebtors", new Screen(eNxForms.None, () => new AccountsAndContacts.ManageDebtorsForm()) },
            { "PostToAccount", new Screen(eNxForms.None, () => new Operations.PostToInvoiceForm()) },
            { "OptionAnalysis", new Screen(eNxForms.None, () => new Analysis.DrateLorOptionAnalysis(App.Session.LegacyFormsController, App.Forms.MdiParent)) },
            { "StockCount", new Screen(eNxForms.None, () => new Stock.StockCountForm()) },
            { "StockManagement", new Screen(eNxForms.StockManagement, () => new Stock.StockManagementForm()) },
            { "ItemLookup", new Screen(eNxForms.ItemLookup, () => new Pos.ItemLookupForm()) },
            { "ItemSetup", new Screen(eNxForms.None, () => new Setup.ItemForm()) },
            { "ImportData", new Screen(eNxForms.None, () => new Import.ImportDataForm()) },
            { "ResourcePlanner", new Screen(eNxForms.None, () => new Operations.ResourcePlannerForm()) },
            { "Availability", new Screen(eNxForms.Availability, () => new Service.ServiceAvailForm()) },
            { "CheckinManager", new Screen(eNxForms.None, () => new Operations.CheckinManagerForm2()) },
            { "ResourcePlanner2", new Screen(eNxForms.None, () => new Operations.ResourcePlanner2()) },
            { "OperationalStatus", new Screen(eNxForms.None, () => new Dynamic.OperationalStatusForm()) },
            { "ManageProduct", new Screen(eNxForms.None, () => new Agent.ManageProductForm()) },
            { "ProductSetup", new Screen(eNxForms.None, () => new Dynamic.ProductSetupForm()) },
            { "Package", new Screen(eNxForms.None, () => new Dynamic.PackageForm()) },
            { "PackageGroup", new Screen(eNxForms.None, () => new Dynamic.PackageGroupForm()) },
            { "Packaging", new Screen(eNxForms.None, () => new Packaging.PackagingForm()) },
            { "Event", new Screen(eNxForms.None, () => new Dynamic.EventForm()) },
            { "TourInfoDef", new Screen(eNxForms.None, () => new Dynamic.TourInfoDefForm()) },
            { "ChooseLocker", new Screen(eNxForms.None, () => new ThirdParty.popChooseLocker()) },
            { "Itinerary", new Screen(eNxForms.Itinerary, () => new Itinerary.ItineraryForm()) },
        };
    }
}
