/*
 * Declares two delegate types; _FormStateChange returns a bool through the out parameter pCancel.
 */
using WelraRix.Components.GUI;

namespace WelraRix.App.UiControls
{
    public delegate void _FormHidingEventHandler(object sender, FormHidingEventArgs e);
    public delegate void _FormStateChange(object sender, out bool pCancel);
}
