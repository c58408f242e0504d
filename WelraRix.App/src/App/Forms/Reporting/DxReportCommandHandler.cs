using DevExpress.XtraReports.UserDesigner;
using System;
using System.IO;
using System.Windows.Forms;
using WelraRix.DTO;
using WelraRix.InternalAPI;
using WelraRix.App.Helpers;
using static WelraRix.Server.Database.BusinessObjects.ReportBO;
using WelraRix.Components.Classes;
using DevExpress.XtraReports.UI;
using System.Reflection;
using System.ComponentModel.Design;

namespace WelraRix.App.Forms.Reporting
{
    /// <summary>
    /// Provides an overrided implementation of the XtraReportDesignForm.DefaultReportDesignContainer behavior, 
    /// accepting both the Save and SaveFile commands.
    /// This implementation uploads the report layout to the server as a report view.
    /// </summary>

    public class DxReportCommandHandler : ICommandHandler
    {
        public event EventHandler SaveCompleted_Event;

        ReportSummary _reportSummary;

        /// <summary>
        /// The XRDesignPanel that is currently used to edit a report.
        /// </summary>
        private XRDesignPanel Panel { get; set; }
        public ReportAPI _ReportAPI = new ReportAPI(Session.App_Session.HttpClientApi);
        public DxReportCommandHandler(XRDesignPanel panel)
        {
            Panel = panel;
        }
        public DxReportCommandHandler(XRDesignPanel panel, ReportSummary rptSummary)
        {
            Panel = panel;
            _reportSummary = rptSummary;
        }
        /// <summary>
        /// Handles the SaveCommand and SaveFileCommand commands.
        /// </summary>
        /// <param name="command">A handled XRDesignPanel command.</param>
        /// <param name="args">An array of parameters that should be passed to the command.</param>
        public async void HandleCommand(ReportCommand command, object[] args)
        {

            switch (command)
            {
                case ReportCommand.Save:
                case ReportCommand.SaveFile:
 
                    XtraReport report = Panel.Report;

                    MemoryStream stream = new MemoryStream();
                    report.SaveLayoutToXml(stream);
                    stream.Position = 0;
                    // Size is measured on the serialized XML, so embedded images count toward the
                    // 1,000,000 byte limit shown to the user as 1 MB.
                    if (stream.Length > 1000000)
                    {
                        NxDialog.Critical( this.Panel.GetOwnerWindow(), "Report cannot be saved because it is too large.\n\nConsider reducing the size of images\nMaximum report file size is 1 MB", "Report too large");
                        return;
                    }

                    using (var wc = new HourGlassII())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            // This needs the constructor that takes a ReportSummary; with the
                            // panel-only constructor, _reportSummary is null and saving fails
                            // here.
                            ReportTemplate t = new ReportTemplate() { ReportLayoutXML = reader.ReadToEnd(), TemplateName = _reportSummary.TemplateName, ViewName = _reportSummary.ViewName };

                            // The method is async void, so a failed upload cannot be caught by
                            // whoever calls HandleCommand, and ReportState is only set after the
                            // await completes.
                            await _ReportAPI.Put_ReportView(t);
                    
                            // Copying the delegate before the null check keeps a subscriber that
                            // detaches on another thread from causing a null call.
                            var handler = SaveCompleted_Event;
                            if(handler != null) handler(this, EventArgs.Empty);
                        }
                    }
                    Panel.ReportState = ReportState.Saved;
                    return;
                default:
                    // Only Save and SaveFile can arrive here, because CanHandleCommand passes
                    // every other command to the next handler.
                    throw new Exception(
                        string.Format("Missing override code for ReportCommand:{0}", command.ToString())
                    );
            }
        }
        /// <summary>
        /// Determines whether the current panel can handle the Save and SaveFile commands.
        /// </summary>
        /// <param name="command">A value that specifies the command to be executed.</param>
        /// <param name="useNextHandler">Set to true if the command should be passed to the next handler.</param>
        /// <returns>A Boolean value that is true, if the Panel can handle a command and false, if not.</returns>
        public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
        {
            // true if command handler is going to handle command itself, false otherwise.
            useNextHandler =
                !(
                    command == ReportCommand.Save
                    || command == ReportCommand.SaveFile
                );
            // useNextHandler is always the inverse of the return value, so this handler either
            // owns a command completely or passes it on.
            return !useNextHandler;
        }
    }
}
