/*
 * Event data carrying a weight reading as raw text in WeightString.
 */
using System;

namespace WelraRix.App.Helpers
{
    public class WeightReadArgs : EventArgs
    {
        public string WeightString { get; set; }
    }
}
