/*
 * Reads one application setting from the local database by matching the enum member's name against
 * stored property names, returning the first match's value, or null when none exists.
 */
using WelraRix.Server.Database;
using System.Data;
using System.Linq;

namespace WelraRix.App.Cache
{
    internal static class AppSettingsSQL
    {
        public static string GetValue(AppSetting setting)
        {
            using (LocalDB local = new LocalDB())
            {
                string settingName = setting.ToString();
                SysSettings value = local.SysSettings.Where(p => p.PropertyName == settingName)
                    .FirstOrDefault();
                if (value != null)
                {
                    return value.PropertyValue;
                }
            }
            return null;
        }
    }

}
