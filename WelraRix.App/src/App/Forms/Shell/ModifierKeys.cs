using System;

namespace WelraRix.App.Forms.Shell
{
    /// <summary>
    /// The enumeration of possible modifiers.
    /// </summary>
    [Flags]  // http://msdn.microsoft.com/en-gb/library/ms182229.aspx#AvoidMultiFlagNames
    public enum ModifierKeys : uint
    {
        /// <summary>
        /// Bit flags that can be OR-ed together, so Control | Shift is 0x6; each new modifier needs
        /// its own unused power of two.
        /// </summary>
        Alt = 0x1,
        Control = 0x2,
        Shift = 0x4,
        Win = 0x8
    }
}
