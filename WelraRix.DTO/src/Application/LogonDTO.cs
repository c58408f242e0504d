/*
 * Carries a logon request together with the user, machine and server details stored with it. The
 * constructor creates an empty MenuItems list after AppBaseDTO's constructor runs, so callers can
 * add menu entries without a null check. The nested MenuItem holds one menu entry's fields; the
 * nested User has no members.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
	public class LogonDTO : AppBaseDTO
	{
		#region Constructor

		public LogonDTO() : base()
		{
			#region instantiate collections (for safety and convenience)

			MenuItems = new List<MenuItem>();

			#endregion
		}

		#endregion

		#region Property Definitions

		public string LogonName { get; set; }

		public string Password { get; set; }

		public string LogonMessage { get; set; }

		public int Fk_SysUser { get; set; }

		public string LogonGuid { get; set; }

		public bool MicrosoftIdentityLogon { get; set; }

		public string ServerVersion { get; set; }

		public string UserFullName { get; set; }

		public string PublicName { get; set; }

		public string HomePage { get; set; }

		public int UserSecurityLevel { get; set; }

		public int UserProfileID { get; set; }

		public bool IsProfileEditor { get; set; }

		public int UserPIN { get; set; }

		/// <summary>
		/// Reads DateTime.MinValue when never assigned.
		/// </summary>
		public DateTime UserLastLogon { get; set; }

		public string UniqueMachineName { get; set; }

		public string UniqueMachineName2 { get; set; }

		public string NetworkDomain { get; set; }

		public int MachineID { get; set; }

		public bool IsEmailLogon { get; set; }

		public string OnlineAuthorisationSource { get; set; }

		public string OnlineAuthorisationGuid { get; set; }

		public bool IsSecondaryServer { get; set; }

		/// <summary>
		/// IsPrimaryServer and IsSecondaryServer are independent flags; nothing here stops both
		/// being true or both false.
		/// </summary>
		public bool IsPrimaryServer { get; set; }

		public bool IsGeneric { get; set; }

		public int TaxCodeE { get; set; }

		public bool ChooseBusinessUnit { get; set; }

		public int Fk_BusinessUnit { get; set; }

		/// <summary>
		/// Settable, so a caller can replace the constructor's list, with null as well.
		/// </summary>
		public List<MenuItem> MenuItems { get; set; }

		#endregion

		#region Inner classes

		public class MenuItem
		{
			public int MenuID { get; set; }
			public string Module { get; set; }
			public string MenuCode { get; set; }
			public string MenuData { get; set; }
			public string HotKey { get; set; }
		}

		public class User
		{
		}
		#endregion
	}
}
