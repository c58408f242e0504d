/*
 * Holds the details of one application logon as plain settable properties with no logic: the logon
 * name and ID, the server and director URLs and versions, client host, operating system and memory
 * figures, network domain, deployment version, a speed test result and notes.
 */
using WelraRix.DTO.Public;
using WelraRix.DTO.Director;

namespace WelraRix.DTO.Director
{
    public class AppLogonDTO : BaseDTO
    {
        public string LogonName { get; set; }
        public int DirectorLogonID { get; set; }
        public string ServerURL { get; set; }
        public string ServerVersion { get; set; }
        public string ClientHostName { get; set; }
        public string ClientOperatingSystem { get; set; }
        public int ClientPhysicalMemory { get; set; }
        public int ClientFreePhysicalMemory { get; set; }
        public string NetworkDomain { get; set; }
        public string DeploymentVersion { get; set; }
        public decimal SpeedTestResult { get; set; }
        public string DirectorURL { get; set; }
        public string Notes { get; set; }
    }
}
