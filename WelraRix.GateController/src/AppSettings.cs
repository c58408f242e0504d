using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using WelraRix.Base.Helpers;

namespace WelraRix.GateController.GUI
{
    /// <summary> Which scan picture the start screen shows. </summary>
    public enum eDisplayImage_Choices
    {
        Images_FaceUp_Or_FaceDown,
        Image_FaceUp
    }

    /// <summary>
    /// The gate's settings, read from and written to its settings file (key=value lines) by
    /// SettingsHelper: one key per property.
    /// </summary>
    public class AppSettings
    {
        [Description("Base URL of the server whose SignalR hub sends the gate commands.")]
        [DefaultValue("")]
        public string HubServerURL { get; set; }
        [Description("Full URL that each scan is posted to.")]
        [DefaultValue("")]
        public string AppServerURL { get; set; }
        [DefaultValue("")]
        public string IbisServerCode { get; set; }
        [Description("This gate's name: sent with each scan, and matched against the hub's gate commands.")]
        [DefaultValue("")]
        public string GateName { get; set; }
        [Description("Seconds between hub reconnect attempts and log purges.")]
        [DefaultValue(30)]
        public int HeartBeat { get; set; }
        [DefaultValue(false)]
        public bool MaximiseOnStartup { get; set; }
        [DefaultValue(true)]
        public bool LogToFile { get; set; }
        [Description("Folder of the daily log and error files; when the key is missing, \"Logs\" beside the program (made then).")]
        [DefaultValue("")]
        public string LogDirectory { get; set; }
        [Description("How long the gate stays open after an accepted scan.")]
        [DefaultValue(3000)]
        public int OpenAndCloseDelayMilliseconds { get; set; }
        [DefaultValue(3.0)]
        public double ResetDisplaySuccessSeconds { get; set; }
        [DefaultValue(5.0)]
        public double ResetDisplayFailSeconds { get; set; }
        [DefaultValue(eDisplayImage_Choices.Images_FaceUp_Or_FaceDown)]
        public eDisplayImage_Choices DisplayImage { get; set; }
        [DefaultValue(10)]
        public int CaptionPaddingTop { get; set; }
        [Description("Start screen text; \"~\" starts a new line.")]
        [DefaultValue("Please scan~your ticket")]
        public string DisplayText { get; set; }

        /// <summary>
        /// Called for a key that the settings file lacks: fills in a default that depends on this
        /// machine, and returns true, so the caller writes the key into the file.
        /// </summary>
        public bool ResolveDefault(SettingsHelper.PropertyData e)
        {
            if (e.Name == nameof(LogDirectory))
                e.Value = Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Logs")).FullName;
            else if (e.Name == nameof(GateName))
                e.Value = Environment.MachineName;
            return true;
        }
    }
}
