/*
 * Holds one device record, with its name, network domain, location key, type number and active
 * flag.
 */
namespace WelraRix.Server.Database.BusinessObjects
{
    public class SetupBO
    {
        public class Device
        {
            public int Fk_Device { get; set; }
            public int Fk_Location { get; set; }
            public string DeviceName { get; set; }
            public string NetworkDomain { get; set; }
            public int DeviceTypeE { get; set; }
            public bool Active { get; set; }
        }

    }
}
