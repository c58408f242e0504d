// Stand-in for WelraRix.Utility.USBKickerHelper, the USB cash drawer kicker on a (virtual) COM port
// (not in the tree). Opening the drawer is a line in the cash drawer log of the print folder (see
// PrintJobFolder).
using System;

namespace WelraRix.Utility
{
    public class USBKickerHelper : IDisposable
    {
        private readonly string _comPortName;

        public USBKickerHelper(string comPortName)
        {
            _comPortName = comPortName;
        }

        public string LastError { get; private set; }

        public bool OpenDrawer()
        {
            if (string.IsNullOrWhiteSpace(_comPortName))
            {
                LastError = "No COM port is set for the cash drawer kicker.";
                return false;
            }

            try
            {
                PrintJobFolder.LogDrawerOpened("kicker " + _comPortName, "drawer 1");
                LastError = "";
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        public void Dispose()
        {
        }
    }
}
