/*
 * Plain property bag holding a client version and a server URL part.
 */
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Director
{
	public class LicencingDTO: BaseDTO
	{
		public string ClientVersion { get; set; }

		public string ServerUrlPart { get; set; }
	}
}
