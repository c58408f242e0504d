// Stand-in for DevExpress.XtraReports.UserDesigner (not served here, and no report designer is): XRDesignPanel
// holds a report and passes each command to its command handlers in turn, as the designer would.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportCommand
    {
        None,
        NewReport,
        OpenFile,
        Save,
        SaveFile,
        SaveFileAs,
        SaveAll,
        Closing,
        Close
    }

    public enum ReportState
    {
        None,
        Opening,
        Opened,
        Changed,
        Saved,
        Closing
    }

    public interface ICommandHandler
    {
        void HandleCommand(ReportCommand command, object[] args);

        bool CanHandleCommand(ReportCommand command, ref bool useNextHandler);
    }

    public class DesignerLoadedEventArgs : EventArgs
    {
        public DesignerLoadedEventArgs(IServiceProvider designerHost)
        {
            DesignerHost = designerHost;
        }

        public IServiceProvider DesignerHost { get; }
    }

    public class XRDesignPanel : Panel
    {
        private readonly List<ICommandHandler> handlers = new List<ICommandHandler>();

        public XtraReport Report { get; private set; }
        public ReportState ReportState { get; set; }

        public void OpenReport(XtraReport report)
        {
            Report = report;
            ReportState = ReportState.Opened;
        }

        public void AddCommandHandler(ICommandHandler handler)
        {
            handlers.Insert(0, handler);
        }

        public void RemoveCommandHandler(ICommandHandler handler)
        {
            handlers.Remove(handler);
        }

        // Gives the command to the handlers, last added first, until one handles it and stops the chain.
        public void ExecCommand(ReportCommand command, params object[] args)
        {
            foreach (var h in handlers.ToArray())
            {
                bool useNext = true;
                if (h.CanHandleCommand(command, ref useNext))
                {
                    h.HandleCommand(command, args);
                }
                if (!useNext)
                {
                    return;
                }
            }
        }

        public IWin32Window GetOwnerWindow()
        {
            return FindForm();
        }
    }
}
