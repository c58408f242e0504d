/*
 * Carries a client version and part of a server URL for licencing requests.
 */
using WelraRix.DTO.Public;
using WelraRix.DTO.Director;

namespace WelraRix.DTO.Director
{
    public class LicencingDTO : BaseDTO
    {
        public string ClientVersion { get; set; }
        public string ServerUrlPart { get; set; }
    }
}
