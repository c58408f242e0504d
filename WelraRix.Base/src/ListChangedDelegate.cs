/*
 * Callback type for list changes, reusing the ListChangedEventArgs argument from
 * System.ComponentModel.
 */
using System.ComponentModel;

namespace WelraRix.Base
{
    public delegate void ListChangedDelegate(object sender, ListChangedEventArgs e);
}
