/*
 * Data shapes for locker integration: locker groups, persons, person-to-locker assignments and API
 * settings. Each of these derives from the shared Error base, which can report a failure. An enum
 * lists the integration types.
 */
using WelraRix.Base.Extensions;

namespace WelraRix.Server.Database.BusinessObjects
{
	public class LockerBO
	{
		public class Error
		{
			public int _ErrNum { get; set; } = 0;
			public string _Message { get; set; }
			/// <summary>
			/// Depends only on _Message, so a non-zero _ErrNum with no message still reads as no
			/// error.
			/// </summary>
			public bool HasError
			{
				get
				{
					return !_Message.Empty();
				}
			}
		}

		public class GroupInfo : Error
		{
			public string LockerGroupId { get; set; }
			public string LockerGroupName { get; set; }
			public int NumAvailableLockers { get; set; } = 0;
		}

		public class Person : Error
		{
			public int Fk_Person { get; set; } = 0;
			public string FirstName { get; set; }
			public string LastName { get; set; }
			public string Email { get; set; }
			public string Identifier { get; set; }
			public string ThirdPartyAuthRecordId { get; set; }
		}

		public class PersonLocker : Error
		{
			public int Fk_Person { get; set; } = 0;
			public string LockerGroupID { get; set; }
			public string Identifier { get; set; }
			public string LockerNum { get; set; }
			public string LockerID { get; set; }
		}

		public class ApiSettings : Error
		{
			public string UserName { get; set; }
			public string Password { get; set; }
			public string BaseUrl { get; set; }

		}

		public class Locker
		{ }

		public class LockerGroup
		{ }

		public class LockerSettings
		{ }

		/// <summary>
		/// The values are explicit, so stored integers map to them directly; casting any unlisted
		/// number gives an unnamed value and throws no exception.
		/// </summary>
		public enum eLockerIntegrationType
		{
			None = 0,
			Gantner = 2
		}
	}
}
