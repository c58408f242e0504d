/*
 * Extends the standard table layout panel with a public BackgroundChanged flag, which defaults to
 * false, and a BackgroundChangedCustom event that callers can subscribe to.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace WelraRix.Components.Classes
{
    public class NxTableLayoutPanel : TableLayoutPanel
    {
        #region Properties

        public bool BackgroundChanged { get; set; } = false;
        public event EventHandler BackgroundChangedCustom;
        #endregion
    }
}
