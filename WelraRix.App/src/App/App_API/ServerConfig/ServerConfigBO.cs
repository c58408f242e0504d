/*
 * Data shapes for server configuration, where each setting pairs an eSettingType with its value
 * stored as a string.
 */
using System;

namespace WelraRix.App.App_API.ServerConfig
{
    public class ServerConfigBO
    {
        public enum eSettingType
        {
            TaxModel,
        }

        public class ServerConfigSetting
        {
            public eSettingType SettingType { get; set; }
            public String SettingValue { get; set;}
        }
    }
}
