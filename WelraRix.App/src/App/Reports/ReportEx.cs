/*
 * Extends a DevExpress report so its layout comes from customisations stored on the server, keyed
 * by the report's full type name and a view name. Printing first loads that layout, then binds the
 * supplied data through an ObjectDataSource and prints without a status dialog. Preview printer
 * names open a preview dialog instead. The designer's save commands go through SaveCommandHandler,
 * which stores the edited layout back on the server under the view name remembered by PrintEx.
 */
using DevExpress.Office.Utils;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WelraRix.App.Data.Reports;
using WelraRix.DTO.System;
using WelraRix.Base.Extensions;
using WelraRix.Base.Helpers;
using WelraRix.Components.Classes;
using DevExpress.XtraReports.Native;

// https://documentation.devexpress.com/#WindowsForms/CustomDocument4858/ExportingReports
// https://documentation.devexpress.com/CoreLibraries/CustomDocument10891/HelpForDevelopers/XtraReports/SampleCases/How%20to%20Export%20Reports%20In%20Code
// https://documentation.devexpress.com/XtraReports/DevExpress.XtraReports.UI.XtraReport.ExportToPdf(System.Byte[])
// https://documentation.devexpress.com/XtraReports/2697/Exporting/Per-format-details
// https://documentation.devexpress.com/XtraReports/17393/End-user-features-in-controls/Exporting     includes options

namespace WelraRix.App.Reports
{
    public class ReportEx : XtraReport
    {
        /// <summary>
        /// Set by PrintEx and read when a design panel loads, so designer saves go to the view last
        /// printed.
        /// </summary>
        private string ViewName { get; set; }

        #region Print overrides - These are like the MessageBox buttons up the top that add custom ok-style buttons

        /// <summary>
        /// Printer names that are not real devices: PrintEx sends each of these, and
        /// PrintPreviewName, to the preview dialog rather than to a printer.
        /// </summary>
        private const string Print_VB6_ToScreen = "View on screen";
        private const string Print_VB6_ExportToFile = "Export to file";
        private const string Print_VB6_PDFAndEmail = "PDF and Email";
        public const string PrintPreviewName = ">> Preview";

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.DetailBand detailBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;

        /// <summary>
        /// Namespace-qualified type name, so each derived report class has its own stored layouts.
        /// </summary>
        public string AppObjectName
        {
            get { return this.GetType().ToString(); }
        }

        public string AppObjectClassName
        {
            get { return this.GetType().Name.ToString(); }
        }

        /// <summary>
        /// Asks the server's GetReportConfig route for this report type and view. A returned layout
        /// string is loaded from its UTF-8 bytes and gives true. No layout leaves the current one
        /// in place and gives false.
        /// </summary>
        public bool LoadCustomisation(string viewName)
        {
            // Load Custom file layout if it exists
            var msg = new ReportConfigDTO();
            App.Communication.PopulateBaseDTO(msg);
            msg.AppReportObject = AppObjectName;
            msg.ViewName = viewName;
            msg = (ReportConfigDTO)App.Communication.DoAppRequest(msg, WelraRix.DTO.Application.AppRoutes.NxSystem_GetReportConfig).ResponseDTO;

            if (msg.ReportData._HasValue())
            {
                using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(msg.ReportData)))
                {
                    this.LoadLayout(stream);

                    return true;
                }
            }

            return false;
        }

        public void SaveCustomisation(string viewName)
        {
            // Save model to stream as backup
            var stream = new MemoryStream();
            var sr = new StreamReader(stream);
            this.SaveLayout(stream);

            // SaveLayout leaves the stream at its end; without rewinding, ReadToEnd would return
            // an empty string and an empty layout would be saved.
            stream.Seek(0, SeekOrigin.Begin);

            // Save to stream as customisation
            var msg = new ReportConfigDTO();
            App.Communication.PopulateBaseDTO(msg);
            msg.AppReportObject = AppObjectName;
            msg.ViewName = viewName;
            msg.ReportData = sr.ReadToEnd();
            msg = (ReportConfigDTO)App.Communication.DoAppRequest(msg, WelraRix.DTO.Application.AppRoutes.NxSystem_SetReportConfig).ResponseDTO;
        }

        public void PrintEx(string printerName, IReportData reportData, string viewName = "default", string reportName = null)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Checked before anything else, so a missing data source never reaches the preview or
            // the printer.
            if (reportData == null)
            { 
                throw new Exception($"The reportData has not been set, so the report will be blank!");
            }

            ViewName = viewName;
            // The error text is built up front so both the preview and print paths can append
            // their own final sentence.
            var msg = new StringBuilder("A sysReport has not been saved in the database for :").AppendLine();
            msg.AppendFormat("AppReportObject: '{0}'", AppObjectName).AppendLine();
            msg.AppendFormat("Viewname: '{0}'", viewName).AppendLine();
            msg.AppendLine();
            msg.AppendLine();

            switch (printerName)
            {
                case PrintPreviewName:
                    ShowPrintPreview(viewName, msg, reportData);
                    return;
                         
                // These overrides are no longer necessary
                case Print_VB6_ToScreen:
                case Print_VB6_PDFAndEmail:
                case Print_VB6_ExportToFile:
                    {
                        ShowPrintPreview(viewName, msg, reportData);
                        return;
                    }

                default:
                    // A real printer still needs a stored layout; without one a critical dialog is
                    // shown and nothing is printed.
                    if (!LoadCustomisation(viewName))
                    {
                        msg.AppendLine().Append("The report cannot be printed.");
                        NxDialogExtra.Critical(null, msg.ToString(), "Cannot Print");
                        return;
                    }

                    break;

            }

            if (reportName != null)
            {
                this.Name = reportName;
            }

            this.SetObjectDataSource(reportData);
            // Hides the print progress dialog so sending to a named device adds no extra window.
            this.PrintingSystem.ShowPrintStatusDialog = false;
            Cursor.Current = Cursors.Default;
            this.Print(printerName);
        }

        /// <summary>
        /// Uses the same layout rule as printing: without a stored layout it shows the dialog and
        /// stops. Data is bound only when it is supplied.
        /// </summary>
        void ShowPrintPreview(string viewName, StringBuilder msg, IReportData reportData, string reportName = null)
        {
            if (!LoadCustomisation(viewName))
            {
                msg.Append("The report cannot be previewed.");
                NxDialogExtra.Critical(null, msg.ToString(), "Cannot Preview");
                return;
            }

            if (reportName != null)
            {
                this.Name = reportName;
            }

            if (reportData != null)
            {
                this.SetObjectDataSource(reportData);
            }

            Cursor.Current = Cursors.Default;
            // The preview dialog is modal, so the print tool is disposed once the user closes it.
            using (var report = new ReportPrintTool(this))
            {
                report.ShowPreviewDialog(DevExpress.LookAndFeel.UserLookAndFeel.Default);
            }
        }

        #region Private methods

        /// <summary>
        /// Registers the save redirect on each loaded design panel, passing the view held in
        /// ViewName.
        /// </summary>
        void DesignMdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            DevExpress.XtraReports.UserDesigner.XRDesignPanel panel = (DevExpress.XtraReports.UserDesigner.XRDesignPanel)sender;
            panel.AddCommandHandler(new SaveCommandHandler(panel, ViewName));
        }

        /// <summary>
        /// Page set up in tenths of a millimetre: A4 at 2101 by 2969, with margins of 254, which is
        /// 25.4 mm on each side.
        /// </summary>
        private void InitializeComponent()
        {
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.detailBand1 = new DevExpress.XtraReports.UI.DetailBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.Dpi = 254F;
            this.topMarginBand1.HeightF = 254F;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // detailBand1
            // 
            this.detailBand1.Dpi = 254F;
            this.detailBand1.HeightF = 254F;
            this.detailBand1.Name = "detailBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.Dpi = 254F;
            this.bottomMarginBand1.HeightF = 254F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // ReportEx
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.topMarginBand1,
            this.detailBand1,
            this.bottomMarginBand1});
            this.Dpi = 254F;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Margins = new System.Drawing.Printing.Margins(254, 254, 254, 254);
            this.PageHeight = 2969;
            this.PageWidth = 2101;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.ShowPrintMarginsWarning = false;
            this.SnapGridSize = 25F;
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            this.Version = "10.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        /// <summary>
        /// Wraps the object in an ObjectDataSource so the report binds to it through DevExpress
        /// object binding.
        /// </summary>
        protected void SetObjectDataSource(object dataSourceObject)
        {
            var datasource = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource();

            datasource.Constructor = new DevExpress.DataAccess.ObjectBinding.ObjectConstructorInfo();
            datasource.DataSource = dataSourceObject;
            this.DataSource = datasource;
        }

        #endregion
    }

    /// <summary>
    /// Designer command handler that takes over only the two save commands and stores the edited
    /// layout through ReportEx.SaveCustomisation.
    /// </summary>
    public class SaveCommandHandler : DevExpress.XtraReports.UserDesigner.ICommandHandler
    {
        private DevExpress.XtraReports.UserDesigner.XRDesignPanel Panel { get; set; }
        private string ViewName { get; set; }

        /// <summary>
        /// Leaves ViewName null, and that null is what SaveCustomisation receives on save.
        /// </summary>
        public SaveCommandHandler(DevExpress.XtraReports.UserDesigner.XRDesignPanel panel)
        {
            Panel = panel;
        }

        public SaveCommandHandler(DevExpress.XtraReports.UserDesigner.XRDesignPanel panel, string viewName)
        {
            Panel = panel;
            ViewName = viewName;
        }

        /// <summary>
        /// After saving, the panel is marked Saved so the designer no longer shows unsaved changes.
        /// Any command other than the two save commands throws.
        /// </summary>
        public void HandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, object[] args)
        {
            if (command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile ||
                command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFileAs)
            {
                (Panel.Report as ReportEx).SaveCustomisation(ViewName);
                Panel.ReportState = DevExpress.XtraReports.UserDesigner.ReportState.Saved;
            }
            else
            {
                throw new Exception(string.Format("Missing override code for ReportCommand:{0}", command.ToString()));
            }
        }

        public bool CanHandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, ref bool useNextHandler)
        {
            // Save and Save As are claimed here and kept from later handlers. Every other command
            // is passed on by setting useNextHandler to true and returning false.
            useNextHandler = !(command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile ||
                              command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFileAs);
            return !useNextHandler;
        }
    }
}
