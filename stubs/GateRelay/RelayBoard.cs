// Stands in for the gate's relay board, the device whose contact opens and closes the gate or
// turnstile. It switches nothing: it records each open and close, as a line in GateRelay.txt
// beside the program, so a run can be checked afterwards.
using System;
using System.IO;

namespace GateRelay
{
    public class RelayBoard
    {
        private readonly string GateName;
        private static readonly object FileLock = new object();

        public RelayBoard(string gateName)
        {
            GateName = gateName;
        }

        private static string RecordFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GateRelay.txt"); }
        }

        public void Open()
        {
            Record("OPEN");
        }

        public void Close()
        {
            Record("CLOSE");
        }

        private void Record(string action)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}{3}", DateTime.Now, GateName, action, Environment.NewLine);
            lock (FileLock)
            {
                File.AppendAllText(RecordFile, line);
            }
        }
    }
}
