/*
 * Creates or reopens a check-in service resource record on the server and lets the user set its
 * resource, configuration, manager and delivery status, then print reports from it. Both
 * constructors first load lookup lists through InitialiseForm, then fill a
 * CheckinServiceResourceDTO from a server request and show it with WriteDtoToControls. The dto
 * field is the shared state. Every action button first calls SaveForm, which copies the controls
 * back into dto, sends it to the set route and replaces it with the server's response. Printing
 * therefore always works from the record as just saved.
 */
using DevExpress.XtraGrid.Columns;
using WelraRix.Base.Extensions;
using WelraRix.Components.GUI;
using WelraRix.DTO.Application;
using WelraRix.DTO.System;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelraRix.App.Communication.UrlTemplates;
using WelraRix.App.Reports;
using WelraRix.App.Threading;
using WelraRix.App.UiControls;

namespace WelraRix.App.Forms.Operations
{
    public partial class CreateServiceResAvailForm : FormEx
    {
        /// <summary>
        /// Reassigned from the response of every server request, so fields read after SaveForm
        /// reflect what the server returned.
        /// </summary>
        CheckinServiceResourceDTO dto;
        /// <summary>
        /// Creates a record for the given people: only their TourBookPersonID values and a start
        /// time of now are sent, and the set route returns the filled record. Only this constructor
        /// subscribes to SavePosition.
        /// </summary>
        public CreateServiceResAvailForm(List<CheckinListDTO.BookPerson> bookPeople) : base()
        {
            InitializeComponent();
            SavePosition += this.Form_SavePosition;
            this.StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            InitialiseForm();
            dto = (CheckinServiceResourceDTO)App.Communication.PopulateAppDTO(new CheckinServiceResourceDTO());
            dto.BookPersonList = bookPeople.Select(l=> new CheckinServiceResourceDTO.BookPerson() { TourBookPersonID = l.TourBookPersonID }).ToList();
            dto.StartDateTime = DateTime.Now;
            dto = (CheckinServiceResourceDTO)App.Communication.DoAppRequest(dto, AppRoutes.Application_SetCheckinServiceResAvail).ResponseDTO;
            WriteDtoToControls();
        }

        private void Form_SavePosition(object sender, EventArgs e)
        {
            App.Session.SaveFormPosition(this, true);
        }

        /// <summary>
        /// Opens an existing record by ID through the get route; unlike the other constructor, it
        /// does not hook SavePosition.
        /// </summary>
        public CreateServiceResAvailForm(int serviceResAvailID) : base()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            InitialiseForm();            
            dto = (CheckinServiceResourceDTO)App.Communication.PopulateAppDTO(new CheckinServiceResourceDTO());
            dto.ServiceResAvailID = serviceResAvailID;
            dto = (CheckinServiceResourceDTO)App.Communication.DoAppRequest(dto, AppRoutes.Application_GetCheckinServiceResAvail).ResponseDTO;
            WriteDtoToControls();
        }

        /// <summary>
        /// The grid binds to the dto's own list, so replacing dto after a save rebinds the grid to
        /// the list the server returned.
        /// </summary>
        void WriteDtoToControls()
        {
            dlbResManager.EditValue = dto.ResourceManager;
            dlbResource.EditValue = dto.ServiceResourceID;
            txtResourceConfig.EditValue= dto.ResourceConfig;    
            lblCheckin.Text = "Checkin #{0}".FormatEx(dto.CheckinNum);
            lblServiceCount.Text = "{0}".FormatEx(dto.ActivityCount);
            dlbStatus.EditValue = dto.lst_DeliveryStatus;
            grdTourBookPerson.DataSource = dto.BookPersonList;
        }

        /// <summary>
        /// Must run before WriteDtoToControls so the lookups exist when EditValue is assigned.
        /// Managers use Value as both key and display text, which is why SaveForm reads the manager
        /// from Text.
        /// </summary>
        void InitialiseForm()
        {
            var meta = (CheckinMetaDTO)App.Communication.PopulateBaseDTO(new CheckinMetaDTO());
            meta = (CheckinMetaDTO)App.Communication.DoAppRequest(
                meta, AppRoutes.Application_GetCheckinMeta, true, true, 0).ResponseDTO;
            dlbResource._SetLookup(meta.Resources, "Key", "Value", "");
            dlbResManager._SetLookup(meta.ResourceManagers, "Value", "Value", "");
            var sysList = (SysListDTO)App.Communication.PopulateBaseDTO(new SysListDTO());
            // Only the delivery status list is requested, and the items are still filtered by
            // ListID before binding.
            sysList.ListIDsToGet.Add((int)WelraRix.Server.Database.SysList.SysListID.ServiceDeliveryStatus);
            sysList = (SysListDTO)App.Communication.DoAppRequest(sysList, AppRoutes.NxSystem_GetSysList).ResponseDTO;

            var statusList = sysList.Items.Where(p => p.ListID == (int)WelraRix.Server.Database.SysList.SysListID.ServiceDeliveryStatus).ToList();
            dlbStatus._SetLookup(statusList, "ID", "ListText", "");
            dlbCertificatePrinter._ListPrinters(true, false);


            // Row deletion is enabled; the handler returns true and does nothing else.
            grdTourBookPerson._Initialise();
            grdTourBookPerson._Editable = true;
            grdTourBookPerson._AllowDelete = true;
            grdTourBookPerson._DeleteRows += GrdTourBookPerson__DeleteRows;
        }
        public CheckinListDTO.ServiceResourceAvail ServiceResourceAvail { get; set; }

        /// <summary>
        /// Saves before closing; if the request throws, DialogResult stays unset and the dialog
        /// remains open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveForm();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Saves first so the report URL carries the stored ServiceResAvailID, then prints
        /// asynchronously without waiting.
        /// </summary>
        private void btnBoardingPass_Click(object sender, EventArgs e)
        {
            SaveForm();
            var url = new ReportsUrl_BoardingPassByService(dto.ServiceResAvailID);

            App.Threading.DoAppUriRequestAsync(url, new DoAsyncTask(App.Session.PrintThermalReportAsync), null);
        }

        private void btnPhotoVideo_Click(object sender, EventArgs e)
        {
            SaveForm();
            var url = new ReportsUrl_PhotoVideoForBooking(dto.ServiceResAvailID);

            App.Threading.DoAppUriRequestAsync(url, new DoAsyncTask(App.Session.PrintThermalReportAsync), null);
        }

        /// <summary>
        /// The certificate is built locally from the saved dto and printed to the chosen printer.
        /// </summary>
        private void btnCertificate_Click(object sender, EventArgs e)
        {
            SaveForm();
            var data = new CheckinCertificateReport.ReportData() { CustomerName = dto.PersonName, ResourceManager=dto.ResourceManager,
                VoucherPromotion = dto.VoucherPromotion, Weight=dto.Weight, ProductDateTime = DateTime.Now, ActivityCount=dto.ActivityCount, CheckinNumber=dto.CheckinNum, ProductName=dto.ProductName, 
                 ComponentNames = dto.ComponentNames};

            // For a manager named X the key is "signature-X".
            var imageKey = "signature-" + dto.ResourceManager;
            data.SignatureImage = App.Session.GetImageFromLibrary(imageKey);
            var rpt = new CheckinCertificateReport();
            rpt.PrintEx(dlbCertificatePrinter._String, data);

        }
        /// <summary>
        /// Sends the edited dto with the same set route used to create a record, then rewrites
        /// every control from the response.
        /// </summary>
        void SaveForm()
        {
            dto.ResourceManager = dlbResManager.Text;
            dto.ServiceResourceID = dlbResource._Int;
            dto.ResourceConfig = txtResourceConfig.Text;
            dto.lst_DeliveryStatus = dlbStatus._Int;
            dto = (CheckinServiceResourceDTO)App.Communication.DoAppRequest(
             dto, AppRoutes.Application_SetCheckinServiceResAvail,true,true).ResponseDTO;
            WriteDtoToControls();
        }

        bool GrdTourBookPerson__DeleteRows(object sender, List<Object> rows)
        {
            return true;
        }

        /// <summary>
        /// Resource and configuration stay read-only until Edit is checked; unchecking locks them
        /// again.
        /// </summary>
        private void chkAllowEdit_CheckedChanged(object sender, EventArgs e)
        {
            dlbResource.Enabled=txtResourceConfig.Enabled = chkAllowEdit.Checked;
        }
    }
}
