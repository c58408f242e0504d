/*
 * Covers check-in queues in three tests. The first opens the queue form for two booked people,
 * checks the offered statuses, picks Completed and a manager, clicks OK, then reads the check-in
 * list back through the app route to see the saved status, manager and delivered time. The second
 * creates a queue through the route directly and checks that the manager form's grid shows it
 * inside an expanded status group. The third prints the certificate report into a folder and reads
 * the printed file.
 */
extern alias welrarixapp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using welrarixapp::WelraRix.App.Forms.Operations;
using welrarixapp::WelraRix.App.Reports;
using WelraRix.DTO.Application;
using WelraRix.Tests.GateController;
using Xunit;
using App = welrarixapp::WelraRix.App.App;

namespace WelraRix.Tests.Departures
{
    /// <summary>
    /// A check-in queue (CreateServiceResAvailForm) on the shipped setup: its Status list and its
    /// certificate.
    /// </summary>
    [Collection("ClientSession")]
    public class CheckinQueueTests : IDisposable
    {
        private readonly DeparturesServer Server = new DeparturesServer();

        public void Dispose()
        {
            Server.Dispose();
        }

        [Fact]
        public void TheQueuesStatusAndManagerLists_OfferTheDeliveryStatusesAndTheManagers_AndTheQueueListShowsThoseSaved()
        {
            // Person keys 9001 and 9002 match the two bookPersons rows that DeparturesServer
            // seeds.
            var people = new[] { 9001, 9002 }.Select(p => new CheckinListDTO.BookPerson { TourBookPersonID = p }).ToList();
            // The ready check always returns true, so the body runs as soon as the form is shown.
            UiQueue.Show(() => new CreateServiceResAvailForm(people), f => true, f =>
            {
                var status = GateUi.Field<welrarixapp::WelraRix.App.UiControls.DropListEx>(f, "dlbStatus");
                var offered = ((IEnumerable<WelraRix.DTO.System.SysListDTO.Item>)status.Properties.DataSource).ToList();
                Assert.Equal(new[] { "New", "Pending", "Manifested", "Completed" }, offered.Select(p => p.ListText));
                // The drop list's edit value is the item's ID, so the status is found by its text
                // and then set by its ID.
                status.EditValue = offered.Single(p => p.ListText == "Completed").ID;
                // The Manager list offers the resources marked as managers (the seed's Pilot 1).
                var manager = GateUi.Field<welrarixapp::WelraRix.App.UiControls.DropListEx>(f, "dlbResManager");
                manager.EditValue = "Pilot 1";
                Assert.Equal("Pilot 1", manager.Text);
                GateUi.Click(f, "OK");
            });

            // PopulateAppDTO fills the request's common fields before the working date is set and
            // the request is sent.
            var list = (CheckinListDTO)App.Communication.PopulateAppDTO(new CheckinListDTO());
            list.WorkingDate = DateTime.Today;
            list = (CheckinListDTO)App.Communication.DoAppRequest(list, AppRoutes.Application_GetCheckinList, true, true).ResponseDTO;
            // Single requires exactly one queue on today's list: the one just saved.
            Assert.Equal("Completed", list.ServiceResourceAvailList.Single().DeliveryCaption);
            Assert.Equal("Pilot 1", list.ServiceResourceAvailList.Single().ResourceManager);
            // The queue list's Delivered time shows when it was completed.
            Assert.NotNull(list.ServiceResourceAvailList.Single().DeliveredDateTime);
        }

        [Fact]
        public void TheQueueList_ShowsItsQueuesUnderTheirStatus_GroupsOpen()
        {
            var dto = (CheckinServiceResourceDTO)App.Communication.PopulateAppDTO(new CheckinServiceResourceDTO());
            dto.BookPersonList = new[] { 9001 }.Select(p => new CheckinServiceResourceDTO.BookPerson { TourBookPersonID = p }).ToList();
            dto.StartDateTime = DateTime.Now;
            // Starting now puts the queue on today's list, which the manager form opens on.
            App.Communication.DoAppRequest(dto, AppRoutes.Application_SetCheckinServiceResAvail, true, true);

            // The list groups its queues by status; its designer opens the groups (AutoExpandAllGroups).
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)null;
            // The body waits until the grid's main view has at least one data row.
            UiQueue.Show(() => new CheckinManagerForm2(), f => (view = (DevExpress.XtraGrid.Views.Grid.GridView)GateUi.Field<welrarixapp::WelraRix.App.UiControls.GridEx>(f, "grdServiceRes").MainView).DataRowCount > 0, f =>
            {
                // Its status's group row and, under it, the queue.
                Assert.Equal(2, view.RowCount);
                // In a DevExpress grid, group rows have negative handles; −1 is the first group
                // row.
                Assert.True(view.GetRowExpanded(-1));
            });
        }

        [Fact]
        public void TheCertificate_PrintsWithItsShippedLayout()
        {
            // Printing goes into a folder for the length of the body. The body reads the one file
            // that was produced.
            GateUi.PrintingTo("certificates", folder =>
            {
                var report = new CheckinCertificateReport();
                // PrintEx refuses (in a message box) a report with no layout saved for its view.
                Assert.True(report.LoadCustomisation("default"));
                report.PrintEx(null, new CheckinCertificateReport.ReportData { CustomerName = "Ana Rua", ProductName = "Jet boat 09:00", ActivityCount = 2 });
                // Single also checks that exactly one file was printed.
                string printed = File.ReadAllText(Directory.GetFiles(folder).Single());
                Assert.Contains("CustomerName: Ana Rua", printed);
            });
        }
    }
}
