/*
 * Lists resource kinds; only Paired has a Description text.
 */
using System.ComponentModel;

namespace WelraRix.Server.Database
{
    public class Resource
    {
        public enum eType
        {
            Standard = 0,
            [Description("Manager required")]
            Paired = 1
        }
    }
}
