/*
 * Defines how a package is sold, which agents may use it, and whether it is individual or group,
 * with explicit values.
 */
using System.ComponentModel;

namespace WelraRix.Server.Database
{
    public class Package
    {
        public enum eSellMethod
        {
            Internal = 0,
            Online = 1,
            /// <summary>
            /// Description supplies the spaced display text.
            /// </summary>
            [Description("On request")]
            OnRequest = 2
        }

        public enum eAllowAgent
        {
            None = 0,
            Trusted = 1,
            All = 2
        }

        public enum ePackageStyle
        {
            Individual = 0,
            Group = 1
        }
    }
}
