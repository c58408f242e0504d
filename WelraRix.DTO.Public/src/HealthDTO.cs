/*
 * Reports a server's health: disk size and free space, database size, and version strings for the
 * engine, databases, operating system and application, along with the application path.
 */
namespace WelraRix.DTO.Public {
    public class HealthDTO : BaseDTO {

        public decimal DiskSize { get;set; }
        public decimal FreeDisk { get; set; }
        public decimal DbSize { get; set; }
        
        public string DeltaEngineVersion { get; set; }
        public string DbPlatformVersion { get; set; }
        public string AppDbVersion { get; set; }
        public string LegacyDbVersion { get; set; }
        public string OsVersion { get; set; }
        public string AppVersion { get; set; }
        public string AppPath { get; set; }

    }

}
