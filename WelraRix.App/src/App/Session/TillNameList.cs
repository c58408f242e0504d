/*
 * Lists the names of cached devices whose DeviceTypeE equals the Till device type as an int, and
 * exposes that list publicly through GetList.
 */
using System.Collections.Generic;
using System.Linq;
using WelraRix.Base.Settings;

namespace WelraRix.App.Session
{
    public class TillNameList : SettingListBASE
    {
        protected override List<string> GetSettingList()
        {
            return App.Cache.DB.Device.Where(p => p.DeviceTypeE == (int)WelraRix.Server.Database.Device.eDeviceType.Till).Select(p => p.DeviceName).ToList();
        }

        public List<string> GetList()
        {
            return GetSettingList();
        }
    }
}
