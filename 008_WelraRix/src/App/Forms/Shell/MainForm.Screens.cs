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
            public Screen(eNxForms nxFormEnum, Func<Form> create)
            {
                this.NxFormEnum = nxFormEnum;
                this.Create = create;
            }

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
            { "Person", new Screen(eNxForms.Person, () => new Person.PersonForm()) },
            { "SignedAgreement", new Screen(eNxForms.SignedAgreement, () => new Person.SignedAgreementForm()) },
            { "DocEditor", new Screen(eNxForms.DocEditor, () => new Document.DocEditorForm()) },
            { "FlightPlanner", new Screen(eNxForms.FlightPlanner, () => new Aviation.FlightPlannerForm()) },
            { "CustomerPreFlight", new Screen(eNxForms.CustomerPreFlight, () => new Aviation.FlightCheckinForm()) },
            { "ManageDebtors", new Screen(eNxForms.None, () => new AccountsAndContacts.ManageDebtorsForm()) },
            { "PostToAccount", new Screen(eNxForms.None, () => new Operations.PostToInvoiceForm()) },
            { "OptionAnalysis", new Screen(eNxForms.None, () => new Analysis.DrateLorOptionAnalysis(App.Session.LegacyFormsController, App.Forms.MdiParent)) },
            { "StockCount", new Screen(eNxForms.None, () => new Stock.StockCountForm()) },
            { "ItemSetup", new Screen(eNxForms.None, () => new Setup.ItemForm()) },
            { "ImportData", new Screen(eNxForms.None, () => new Import.ImportDataForm()) },
            { "ResourcePlanner", new Screen(eNxForms.None, () => new Operations.ResourcePlannerForm()) },
            { "Availability", new Screen(eNxForms.Availability, () => new Service.ServiceAvailForm()) },
        };
    }
}
