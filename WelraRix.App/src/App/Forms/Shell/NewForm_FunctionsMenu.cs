using System;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// Used by NewForm.
    /// </summary>
    /// <remarks>
    /// NewForm_FunctionsMenu used only by NewForm.
    /// </remarks>
    internal enum NewForm_FunctionsMenu
    {
        /// <summary>
        /// Enum Existing_form
        /// </summary>
        Existing_form,
        /// <summary>
        /// Enum New_form
        /// </summary>
        New_form
    }
}
