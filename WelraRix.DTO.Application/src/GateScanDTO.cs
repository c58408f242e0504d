/*
 * Carries one gate scan: the device and raw scan data go in, and a message, error code, usage key
 * and gate toggle flag, which starts false, come back.
 */
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Application
{
    public class GateScanDTO : BaseDTO
    {
        public string DeviceName { get; set; }  // device name
        public string ScanData { get; set; } // data from scanner
        public int Pk_ItemUsage { get; set; }
        public string Message { get; set; }
        public bool ToggleGateOpenClosed { get; set; } = false;
        public int ScanErrorE { get; set; }
    }
}
