/*
 * Replaces the report designer's Save and Save As commands: the panel's report is saved as a
 * StockLabelReport layout to the path given at construction, and the designer is then marked as
 * saved.
 */
using DevExpress.XtraReports.UserDesigner;
using WelraRix.App.Reports;

namespace WelraRix.App.Forms.Stock
{
    public class SaveCommandHandler : ICommandHandler
    {
        private XRDesignPanel Panel { get; set; }
        private string FilePath { get; set; }

        public SaveCommandHandler(XRDesignPanel panel) { Panel = panel; }

        public SaveCommandHandler(XRDesignPanel panel, string filePath) { Panel = panel; FilePath = filePath; }

        public void HandleCommand(ReportCommand command, object[] args)
        {
            if (command == ReportCommand.SaveFile || command == ReportCommand.SaveFileAs)
            {
                (Panel.Report as StockLabelReport).SaveLayout(FilePath);
                // Setting Saved only after the layout is written clears the designer's
                // unsaved-changes state.
                Panel.ReportState = ReportState.Saved;
            }
            else
                throw new System.Exception(string.Format("Missing override code for ReportCommand:{0}", command.ToString()));
        }

        public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
        {
            // Any other command sets useNextHandler, so the designer passes it on to the next
            // handler.
            useNextHandler = command != ReportCommand.SaveFile && command != ReportCommand.SaveFileAs;
            return !useNextHandler;
        }
    }
}
