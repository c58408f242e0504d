/*
 * Property bag describing one client logon: user, server and client machine details, a speed test
 * result and notes.
 */
using System;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Director
{
	public class AppLogonDTO : BaseDTO
	{
		#region Properties
		public String LogonName { get; set; }

		public int DirectorLogonID { get; set; }

		public string ServerURL { get; set; }

		public string ServerVersion { get; set; }

		public string ClientHostName { get; set; }

		public string ClientOperatingSystem { get; set; }

		/// <summary>
		/// Both memory figures are ints, so they top out at int.MaxValue; no unit is set here.
		/// </summary>
		public int ClientPhysicalMemory { get; set; }

		public int ClientFreePhysicalMemory { get; set; }

		public string NetworkDomain { get; set; }

		public string DeploymentVersion { get; set; }

		public Decimal SpeedTestResult { get; set; }

		public string DirectorURL { get; set; }

		public String Notes { get; set; }

		#endregion
	}
}
