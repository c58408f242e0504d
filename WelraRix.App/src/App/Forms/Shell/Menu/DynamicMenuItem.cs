/*
 * Carries one menu entry's placement, captions, help link and icon names as plain settable
 * strings, with no validation and no values derived from one another.
 */
namespace WelraRix.App.Forms.Shell.Menu
{
    public class DynamicMenuItem
    {
        public string ProgCode { get; set; }

        public string Tab { get; set; }

        public string Group { get; set; }

        public string Caption { get; set; }

        public string SubMenu { get; set; }

        public string Explanation { get; set; }

        public string HelpURL { get; set; }

        public string SmallIcon { get; set; }

        public string LargeIcon { get; set; }
    }
}
