/*
 * Wraps a DevExpress ribbon button and reads its Tag as a dotted key made of a module, a program
 * code and optional menu data. Assigning the button is what parses the key: a null Tag leaves the
 * key and its parts unset, a Tag with two or three dot-separated sections is stored, and any other
 * count throws. The Available flag sets the button's visibility. The page, group and sub-item
 * captions given at construction are joined with the button's own caption to build a display name.
 * The module and code checks call ToLower on the parsed parts, so they need a button whose Tag
 * held a key.
 */
using WelraRix.Base.Extensions;
using System;
using System.Linq;

namespace WelraRix.App.Forms.Shell.Menu
{
    public class NxMenuButton
    {
        private string _ibisProgModule;
        private string _ibisProgCode;
        private string _ibisMenuData;

        private string _key;

        private string _pageCaption;
        private string _pageGroupCaption;
        private string _barSubItemCaption;
        // Special group name
        private const string HiddenGroupCaption = "hidden";
        /// <summary>
        /// Backing flag for Available; its setter also shows or hides the button.
        /// </summary>
        private bool _available;

        private DevExpress.XtraBars.BarButtonItem _barButtonItem;

        public string HotKey { get; set; }

        #region "ProgCode & Module ID Constants "

        /// <summary>
        /// Compared with the lowercased second key section, so "app.POS" counts as the legacy menu.
        /// </summary>
        private const string ProgCode_LegacyPos = "pos";
        private const string ProgCode_PosPlus = "nxpos";

        public bool IsLegacyPosMenu
        {
            get
            {
                return IbisProgCode.ToLower() == ProgCode_LegacyPos;
            }
        }
        public bool IsPosPlusMenu
        {
            get
            {
                return IbisProgCode.ToLower() == ProgCode_PosPlus;
            }
        }
        #endregion "ProgCode & Module ID Constants "

        public string Key
        {
            get { return _key; }
        }

        public string PageCaption
        {
            get
            {
                return _pageCaption;
            }
        }

        /// <summary>
        /// Assigns through the BarButtonItem property so the Tag is parsed here, and a badly formed
        /// Tag makes construction throw. AddMenuButton passes "" for a missing group or sub-item
        /// caption, which GetButtonCaption treats as absent.
        /// </summary>
        public NxMenuButton(DevExpress.XtraBars.BarButtonItem btn, string pageCaption, string pageGroupCaption, string barSubItemCaption)
        {
            BarButtonItem = btn;
            _pageCaption = pageCaption;
            _pageGroupCaption = pageGroupCaption;
            _barSubItemCaption = barSubItemCaption;
        }

        public DevExpress.XtraBars.BarButtonItem BarButtonItem
        {
            get { return _barButtonItem; }
            set
            {
                _barButtonItem = value;
                // With a null Tag the key fields keep their earlier values; on a new instance they
                // stay null.
                if (_barButtonItem.Tag != null)
                {
                    string tagKey = _barButtonItem.Tag.ToString();
                    // The out arguments write the parsed parts straight into the fields. A wrong
                    // section count throws after _barButtonItem is already replaced. Because
                    // ValidateKey returns only true or throws, _key is set whenever no exception
                    // occurs.
                    if (ValidateKey(tagKey, out _ibisProgModule, out _ibisProgCode, out _ibisMenuData))
                    {
                        _key = tagKey;
                    }
                }
            }
        }

        /// <summary>
        /// Read live from the button, so caption changes on the button show up in GetButtonCaption.
        /// </summary>
        private string Caption
        {
            get { return _barButtonItem.Caption; }
        }

        public int SysMenuID
        {
            get;
            set;
        }

        #region "Public Methods"

        /// <summary>
        /// True maps to visibility Always and false to Never. When no button is set, only the flag
        /// is stored.
        /// </summary>
        public bool Available
        {
            get { return _available; }
            set
            {
                _available = value;
                if (_barButtonItem != null)
                {
                    ShowHideButton(value);
                }
            }
        }

        /// <summary>
        /// The parts are joined with " - ", and the button caption always comes last. For example,
        /// page "Sales", group "Reports", sub-item "" and caption "Daily", with all flags true,
        /// gives "Sales - Reports - Daily".
        /// </summary>
        public string GetButtonCaption(bool includePageCaption, bool includePageGroupCaption, bool includeSubItemCaption)
        {
            string result = "";

            // Check for hidden page group
            if (_pageGroupCaption == HiddenGroupCaption)
            {
                result = Caption;
            }
            else
            {
                // Add requested captions
                if (includePageCaption)
                {
                    // The page caption is not checked for empty. An empty one leaves result "", so
                    // the next part is added without a separator.
                    result = _pageCaption;
                }

                if ((includePageGroupCaption) && (_pageGroupCaption != ""))
                {
                    if (result == "")
                    {
                        result = _pageGroupCaption;
                    }
                    else
                    {
                        result = result + " - " + _pageGroupCaption;
                    }
                }

                if ((includeSubItemCaption) && (_barSubItemCaption != ""))
                {
                    if (result == "")
                    {
                        result = _barSubItemCaption;
                    }
                    else
                    {
                        result = result + " - " + _barSubItemCaption;
                    }
                }

                if (result == "")
                {
                    result = Caption;
                }
                else
                {
                    result = result + " - " + Caption;
                }
            }
            return result;
        }
        #endregion "Public Methods"

        #region "Private Methods"
        private void ShowHideButton(bool available)
        {
            if (available)
            {
                _barButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                _barButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }
        #endregion "Private Methods"

        #region "Static Methods"
        public string IbisProgModule
        {
            get
            {
                return _ibisProgModule;
            }
        }
        public string IbisProgCode
        {
            get
            {
                return _ibisProgCode;
            }
        }
        public bool IsWebBrowserLink()
        {
            // Case-insensitive match of the first key section against "web".
            return _ibisProgModule.ToLower() == "web".ToLower();
        }

        private const string App = "app";
        public bool IsAppMenu()
        {
            return _ibisProgModule.ToLower() == App.ToLower();
        }

        private const string WelraRixMenu = "welraRix";
        public bool IsWelraRixMenu()
        {
            return _ibisProgModule.ToLower() == WelraRixMenu.ToLower();
        }

        // Always available program codes, each followed by a comma
        private const string AlwaysAvailableKeys = "help,releasenotes,threadlog,requestlog,home,";
        public bool AlwaysAvailable()
        {
            // The appended comma keeps a partial code such as "hom" from matching. For example,
            // "Home" becomes "home,", which is found.
            return AlwaysAvailableKeys.Contains((_ibisProgCode.ToLower() + ","));
        }

        /// <summary>
        /// Discards the parsed parts. It returns true for a good key and throws ArgumentException
        /// for a bad one, never returning false.
        /// </summary>
        public static bool ValidateKey(string key)
        {
            return ValidateKey(key,
                                out string ibisProgModule,
                                out string ibisProgCode,
                                out string ibisMenuData);
        }

        /// <summary>
        ///  Validate key
        ///  A key is string with exactly 2 or 3 sections separated by dots (.)
        ///     <module>.<progcode>
        ///     <module>.<progcode[+(menuData)]>
        ///     <module>.<progcode>.<menuData>
        ///
        ///  <module>   = Either 'app' or a Module name such as 'ibistour', 'ibiscustomer', etc
        ///  <progcode> = Name of program to run
        ///
        ///  <menuData> = Additional data to pass to program (optional).  Some systems can accept multiple menuData options.
        /// </summary>
        /// <param name="key">full key(<module>.<progcode>[.<menuData>])</param>
        /// <param name="ibisProgModule"></param>
        /// <param name="ibisProgCode"></param>
        /// <param name="ibisMenuData"></param>
        /// <returns>true/false if key is valid</returns>
        private static bool ValidateKey(string key,
                                        out string ibisProgModule,
                                        out string ibisProgCode,
                                        out string ibisMenuData)
        {
            // Reached only through the public overload, because the BarButtonItem setter skips
            // null Tags. A null key counts as valid with empty parts.
            if (key == null)
            {
                ibisProgModule = "";
                ibisProgCode = "";
                ibisMenuData = "";
                return true;
            }

            // The split has no limit and keeps empty sections. "a.b.c.d" and "app" both throw,
            // while "a..b" passes with an empty program code. A "+" suffix stays inside the
            // program-code section.
            string[] KeyItems = key.Split('.');

            if ((KeyItems.Count() != 2) && (KeyItems.Count() != 3))
            {
                    throw new ArgumentException(string.Format("The key ({0}) is not a valid format.", key));
            }

            ibisProgModule = KeyItems[0];
            ibisProgCode = KeyItems[1];
            // Only a third section supplies menu data. Two sections leave it "" rather than null.
            if (KeyItems.Count() == 3)
            {
                ibisMenuData = KeyItems[2];
            }
            else
            {
                ibisMenuData = "";
            }
            return true;
        }
        #endregion "Static Methods"

    }
}
