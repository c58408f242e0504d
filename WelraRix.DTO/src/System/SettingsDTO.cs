/*
 * Carries name and value setting pairs together with the machine and user they apply to. Settings
 * starts empty, and nothing here stops two entries from sharing a Name.
 */
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.System
{
    public class SettingsDTO : AppBaseDTO
    {
        public SettingsDTO()
        {
            Settings = new List<Setting>();
        }

        public string UniqueMachineName { set; get; }
        public string NetworkDomain { set; get; }
        public int MachineID { set; get; }
        public int fk_SysUser { set; get; }

        public List<Setting> Settings { set; get; }

        public class Setting
        {
            public string Name { set; get; }
            public string Value { set; get; }
        }
    }
}
