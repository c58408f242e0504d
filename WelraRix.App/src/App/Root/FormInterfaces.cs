/*
 * Declares a delegate type taking a sender object and FormHidingEventArgs.
 */
namespace WelraRix.App.Root
{
    public delegate void _FormHidingEventHandler(object sender, FormHidingEventArgs e);
}
