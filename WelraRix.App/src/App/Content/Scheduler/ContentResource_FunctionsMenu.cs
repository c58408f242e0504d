/*
 * Internal enum with one value, Delete_notes, visible only within this assembly.
 */
using DevExpress.Utils.Localization;


namespace WelraRix.App.Content.Scheduler
{
    internal enum ContentResource_FunctionsMenu
    {
        Delete_notes
    }
}
