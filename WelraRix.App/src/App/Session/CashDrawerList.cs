using System;
using System.Collections.Generic;
using System.Linq;
using WelraRix.Base.Extensions;
using WelraRix.Base.Settings;

namespace WelraRix.App.Session
{
    /// <summary>
    /// The cash drawer choices of a machine: none, a drawer on the receipt printer ("Drawer 1",
    /// "Drawer 2", opened through the printer) or the USB kicker. The old ibis.ini CashDrawer
    /// value is one of these or just the drawer's number.
    /// </summary>
    public class CashDrawerList : SettingListBASE
    {
        public const string UsbDrawKicker = "USB Draw Kicker";

        protected override List<string> GetSettingList()
        {
            return new List<string>() { "", "Drawer 1", "Drawer 2", UsbDrawKicker };
        }

        /// <summary>
        /// The choice for an ibis.ini CashDrawer value, e.g. "2" or "drawer 2" gives "Drawer 2";
        /// anything else gives none ("").
        /// </summary>
        public string GetMachineSettingForIbisIniSetting(string ibisIniSetting)
        {
            string value = (ibisIniSetting ?? "").Trim();
            string match = GetSettingList().FirstOrDefault(p => p._Same(value));
            if (match != null)
            {
                return match;
            }
            int drawer;
            if (int.TryParse(value, out drawer) && (drawer == 1 || drawer == 2))
            {
                return "Drawer " + drawer;
            }
            return "";
        }

        /// <summary>
        /// The machine setting as the legacy screens read ibis.ini: the choices are valid there.
        /// </summary>
        public string GetIbisIniSettingForMachineSetting(string machineSetting)
        {
            return GetMachineSettingForIbisIniSetting(machineSetting);
        }
    }
}
