/*
 * Defines an internal enumeration with three named values for selecting a display mode.
 */
using System.Timers;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using WelraRix.App.Helpers;
using WelraRix.DTO.Application;
using WelraRix.Utility;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// All is the zero value, so an unassigned field of this type reads as All.
    /// </summary>
    enum DisplayMode { All, Sent, Received };
}
