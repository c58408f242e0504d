using System;

namespace WelraRix.Base
{
    /// <summary>
    /// Delegate for progress
    /// </summary>
    public delegate void ProgressDelegate(object sender, decimal amountComplete, string message);
}
