/*
 * Batches exceptions together with client memory, operating system, domain and deployment fields
 * on the outer object. The constructor starts Exceptions empty. Each entry carries source, time,
 * message, stack and version strings.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Director
{
	public class ExceptionDTO : BaseDTO
	{
		#region constructors
		public ExceptionDTO()
		{
			Exceptions = new List<Exception>();
		}

		#endregion

		#region Property Definitions

		public List<Exception> Exceptions { get; set; }

		public string ClientMemory { get; set; }

		public string ClientOperatingSystem { get; set; }

		public string NetworkDomain { get; set; }

		public string DeploymentVersion { get; set; }

		#endregion

		#region Inner Classes

		/// <summary>
		/// This nested Exception shadows System.Exception inside ExceptionDTO, so
		/// List&lt;Exception&gt; here means this class.
		/// </summary>
		public class Exception
		{
			#region properties

			public String Source { get; set; }

			public String ErrorTime { get; set; }

			public String Message { get; set; }

			public String CallStack { get; set; }

			public String IbisServerCode { get; set; }

			public string UserCode { get; set; }

			public string ClientAppVersion { get; set; }

			public string ServerVersion { get; set; }

			#endregion
		}

		#endregion
	}
}
