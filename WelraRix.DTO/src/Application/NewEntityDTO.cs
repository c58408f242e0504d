/*
 * Plain property bag over AppBaseDTO with no logic of its own; every int field, PrimaryKey_New
 * among them, reads zero until assigned.
 */
using System;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
	public class NewEntityDTO : AppBaseDTO
	{
		#region Constructor

		public NewEntityDTO() : base()
		{

		}

		#endregion

		#region Property Definitions

		public String EntityName { get; set; }

		public string PrimaryName { get; set; }

		public bool Active { get; set; }

		public int Fk_Contact { get; set; }

		public int IntField { get; set; }

		public int PrimaryKey_New { get; set; }

		#endregion
	}
}
