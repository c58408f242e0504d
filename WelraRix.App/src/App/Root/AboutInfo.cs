/*
 * Serializable holder for an assembly's name, versions and build date. AssemblyAbout.Info fills
 * those properties but leaves DatabaseVersion and InDebugMode at their defaults.
 */
using System;
using System.ComponentModel.Design;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;


namespace WelraRix.App.Root
{
    [Serializable]
    public class AboutInfo
    {
        public string AssemblyVersion { get; set; }
        public string AssemblyName { get; set; }
        public string AssemblyFullName { get; set; }
        public string AssemblyProductVersion { get; set; }

        public DateTime AssemblyBuildDate { get; set; }
        public int DatabaseVersion { get; set; }
        public bool InDebugMode { get; set; }

    }

}
