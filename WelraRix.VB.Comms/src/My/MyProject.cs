using System.Configuration;
using Microsoft.VisualBasic.ApplicationServices;

namespace WelraRix.VB.Comms.My
{
    /// <summary>
    /// The members of VB's My that this library uses (My.Application.Info, My.Settings), which the
    /// VB compiler generates and the C# source lacks.
    /// </summary>
    internal static class MyProject
    {
        private static readonly ApplicationBase m_Application = new ApplicationBase();

        internal static ApplicationBase Application
        {
            get { return m_Application; }
        }
    }

    internal sealed class MySettings : ApplicationSettingsBase
    {
        private static readonly MySettings defaultInstance = (MySettings)Synchronized(new MySettings());

        public static MySettings Default
        {
            get { return defaultInstance; }
        }
    }

    internal static class MySettingsProperty
    {
        internal static MySettings Settings
        {
            get { return MySettings.Default; }
        }
    }
}
