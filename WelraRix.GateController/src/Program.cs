/*
 * Entry point: it sets up WinForms rendering and runs GateControllerForm as the main window until
 * that window closes.
 */
using System;
using System.Windows.Forms;

namespace WelraRix.GateController.GUI
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new GateControllerForm());
        }
    }
}
