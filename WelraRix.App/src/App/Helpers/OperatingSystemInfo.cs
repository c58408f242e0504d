/*
 * Plain data holder for a host's name, OS version, and total and free physical memory.
 */
using System;

namespace WelraRix.App.Helpers
{
    public class OperatingSystemInfo
    {
        public string HostName { get; set; }
        public string Version { get; set; }
        public int PhysicalMemory { get; set; }
        public int FreePhysicalMemory { get; set; }
    }
}
