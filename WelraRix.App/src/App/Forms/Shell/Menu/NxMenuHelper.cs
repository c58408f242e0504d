using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using WelraRix.Base.Extensions;
using WelraRix.App.Helpers;
using WelraRix.Utility;

namespace WelraRix.App.Forms.Shell.Menu
{

    /// <summary>
    /// Holds the menu buttons keyed by their key string, the screens that must not run Execute and
    /// the multi-screen key tracking.
    /// </summary>
    public class NxMenuHelper : IDisposable
    {
        private Dictionary<string, NxMenuButton> _nxMenuButtons = new Dictionary<string, NxMenuButton>();
        private ClickDelegate _clickDelegate;

        private const string IbisTabCaption = "IBIS Only";

        /// <summary>
        /// Screen keys whose Execute step is skipped; matching is exact and case-sensitive.
        /// </summary>
        List<string> DontRunExecute = new List<string>();
        public NxMenuHelper()
        {
            DontRunExecute.Add("ibisretail.adjustment");
            DontRunExecute.Add("ibisretail.purchase.credit");
            DontRunExecute.Add("ibisretail.purchase.purchase");
            DontRunExecute.Add("ibisretail.transfer");
        }
        /// <summary>
        /// The buttons added through AddMenuButton call clickDelegate when clicked.
        /// </summary>
        public NxMenuHelper(ClickDelegate clickDelegate) : this()
        {
            _clickDelegate = clickDelegate;
        }
        public bool CanRunExecuteForScreen(string screenKey)
        {
            // A null screenKey returns true, since it never equals a listed key.
            return DontRunExecute.Where(s => screenKey == s).FirstOrDefault() == null;
        }


        #region "IBIS Toolbar (WelraRix.App)"
        private MultiScreenHelper _multiScreenHelper = new MultiScreenHelper();
        #endregion "IBIS Toolbar (WelraRix.App)"

        #region "Private Properties"
        private List<NxMenuButton> MenuButtonList
        {
            get
            {
                return _nxMenuButtons.Values.ToList<NxMenuButton>();
            }
        }

        private List<string> HotKeysList
        {
            get
            {
                // Buttons without a hot key are left out, so the list holds only assigned hot keys
                // and may contain duplicates.
                return MenuButtonList.Where(p => !string.IsNullOrEmpty(p.HotKey)).Select(p => p.HotKey).ToList<string>();
            }
        }

        public NxMenuButton GetHotKeyMenuButton(string hotKey)
        {
            // Return the button for the hot key
            return MenuButtonList.Where(p => hotKey.Same(p.HotKey)).FirstOrDefault();
        }

        /// <summary>
        ///  Get simple list of available MenuButtons that can be used for processing requirements
        ///  e.g. Hotkey list
        /// </summary>
        /// <param name="includeIbisOnly"> include IBIS-only and app buttons</param>
        /// <returns>List<NameValuePair> Name = ButtonName as it appears in the IBIS Toolbar, Value = Key</returns>
        public List<NameValuePair> GetMenuButtonListForDisplay(Boolean includeIbisOnly)
        {
            // IBIS-only page buttons and app buttons are dropped unless requested, and hidden
            // buttons are always dropped.
            List<NameValuePair> menuButtonList = MenuButtonList.Where(btn => (includeIbisOnly ||
                                                                             ((btn.PageCaption != IbisTabCaption) &&
                                                                             (btn.IsAppMenu() == false))) &&
                                                                            (btn.Available == true)).Select(btn => new NameValuePair()
                                                                            {
                                                                                Name = btn.GetButtonCaption(true, true, true),
                                                                                Value = btn.Key
                                                                            }).ToList<NameValuePair>();

            // Add blank entry
            menuButtonList.Insert(0, new NameValuePair() { Name = "-- Nothing --", Value = "" });

            return menuButtonList;
        }
        #endregion "Private Properties"
        #region "Menu Buttons"
        /// <summary>
        /// Adds a button for the key (a badly formed key throws) under the page, group and
        /// sub-item captions, hidden unless available or always available. A key added before
        /// keeps its first button, which is returned.
        /// </summary>
        public NxMenuButton AddMenuButton(string key, string caption, string pageCaption, string groupCaption, string subItemCaption, int sysMenuID, string hotKey, bool available)
        {
            NxMenuButton nxMenuButton = GetMenuButton(key);
            if (nxMenuButton != null)
            {
                return nxMenuButton;
            }
            BarButtonItem barButtonItem = new BarButtonItem(null, caption) { Name = key, Tag = key };
            nxMenuButton = new NxMenuButton(barButtonItem, pageCaption, groupCaption ?? "", subItemCaption ?? "");
            nxMenuButton.SysMenuID = sysMenuID;
            nxMenuButton.HotKey = hotKey;
            nxMenuButton.Available = available || nxMenuButton.AlwaysAvailable();
            barButtonItem.ItemClick += new ItemClickEventHandler(_clickDelegate.Invoke);
            _nxMenuButtons.Add(key, nxMenuButton);
            return nxMenuButton;
        }

        /// <summary>
        /// The button of the key, whatever its case, or null.
        /// </summary>
        public NxMenuButton GetMenuButton(string key)
        {
            return MenuButtonList.Where(p => key._Same(p.Key)).FirstOrDefault();
        }
        #endregion "Menu Buttons"

        #region "Dock Bar Manipulation"
        /// <summary>
        /// Show the item on the status bar, adding a link for it if there is none yet.
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="itemToAdd"></param>
        public void AddLinkToStatusBar(RibbonStatusBar bar, BarItem itemToAdd)
        {
            bool exists = false;

            // The whole list is scanned instead of stopping at the first match; the result is the
            // same.
            foreach (BarItemLink itemlink in bar.ItemLinks)
            {
                exists |= (itemlink.Item == itemToAdd);
            }

            // Force to be visible
            itemToAdd.Visibility = BarItemVisibility.Always;

            if (!exists)
            {
                // Add a new link
                BarItemLink itemLink = bar.ItemLinks.Add(itemToAdd);
                // The link prefers the large image, falling back to the small one.
                if (itemToAdd.ImageOptions.LargeImage == null)
                {
                    itemLink.ImageOptions.Image = itemToAdd.ImageOptions.Image;
                }
                else
                {
                    itemLink.ImageOptions.Image = itemToAdd.ImageOptions.LargeImage;
                }
                itemLink.UserRibbonStyle = RibbonItemStyles.SmallWithText;
                itemLink.Visible = true;
            }
        }

        /// <summary>
        /// Remove the first link on the status bar whose item tag matches the given code.
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="linkCodeToRemove"></param>
        public void RemoveLinkFromStatusBar(RibbonStatusBar bar, string linkCodeToRemove)
        {
            foreach (BarItemLink itemLink in bar.ItemLinks)
            {
                // Only the item Tag is lower-cased, so linkCodeToRemove must be passed in lower
                // case; an item with a null Tag throws here.
                if (itemLink.Item.Tag.ToString().ToLower() == linkCodeToRemove)
                {
                    bar.ItemLinks.Remove(itemLink);
                    // Stopping after the first removal avoids changing the collection while it is
                    // still being looped over.
                    break;
                }
            }
        }
        #endregion "Dock Bar Manipulation"

        #region "Public Methods"
        private string ToolbarXmlFileName
        {
            get
            {
                return Path.Combine(App.Root.SettingsPath, "ToolBar.xml");
            }
        }
        #endregion "Public Methods"

        #region "Dispose Methods"
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose call finds the dictionary null and does nothing.
            if (_nxMenuButtons != null)
            {
                foreach (NxMenuButton nxMenuButton in _nxMenuButtons.Values)
                {
                    // Removing a new handler built from the same delegate target and method
                    // unhooks the one added earlier.
                    nxMenuButton.BarButtonItem.ItemClick -= new ItemClickEventHandler(_clickDelegate.Invoke);
                }
                _clickDelegate = null;
                _nxMenuButtons.Clear();
                _nxMenuButtons = null;
            }
        }

        public string NewMultiScreenKey(string screenKey)
        {
            return _multiScreenHelper.NewMultiScreenKey(screenKey);
        }

        public string LastMultiScreenKey(string screenKey)
        {
            return _multiScreenHelper.LastMultiScreenKey(screenKey);
        }
        #endregion "Dispose Methods"
    }
}
