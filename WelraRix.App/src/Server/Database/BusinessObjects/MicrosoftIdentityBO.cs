namespace WelraRix.Server.Database.BusinessObjects
{
	public class MicrosoftIdentityBO
	{
		/// <summary>
		/// Fields marked NOT NULL must be filled before the request is sent.
		/// </summary>
		public class LogonRequest
		{
			// Checked vs DTO.Public & SqlScripts 15JUN21

			public string IbisSystemCode { get; set; } // NOT NULL
			public string EmailAddress { get; set; } // NOT NULL   // 15MAY21 now tested for email address in result BEFORE continuing with rest of routine.
			public string ComputerName { get; set; } // NOT NULL
			public string NetworkDomain { get; set; } // NOT NULL
			public string ClientNameUnique { get; set; } // NOT NULL
			public string ClientVersion { get; set; }  // ditto
			public bool TryRecover { get; set; } = false;
			public string LegacyLogonName { get; set; }
			public string LegacyPassword { get; set; }
		}

		/// <summary>
		/// LogonGuid identifies the session once sign-in succeeds; ErrorMsg carries the reason when
		/// it does not.
		/// </summary>
		public class LogonResult
		{
			public string LogonGuid { get; set; } 
			public string ErrorMsg { get; set; }
			public int Fk_SysUser { get; set; } = 0;
			public bool IsNewUser { get; set; } = false;
			public string FullName { get; set; }
			public string UserCode { get; set; }
			public int PIN { get; set; } = 0;
			/// <summary>
			/// When set, the client may resend the request with TryRecover true; TryMessage holds
			/// the text to show.
			/// </summary>
			public bool AllowTryRecover { get; set; } = false;
			public string TryMessage { get; set; }
		}
	}
}
