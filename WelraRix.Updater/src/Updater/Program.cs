/*
 * Starts the updater on an STA thread, as Windows Forms requires, and runs UpdaterForm until
 * Application.Exit ends the message loop.
 */
using System;
using System.Windows.Forms;
using WelraRix.Installer.Helpers;
using WelraRix.Definitions.Constants;

namespace WelraRix.Updater
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new UpdaterForm());
        }
    }
}
