/*
 * Plain property bag for one logged error. ErrorTime is a String, not a DateTime, so its format is
 * whatever the sender supplies.
 */
using System;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Director
{
	public class ErrorDTO : BaseDTO
	{
		#region Property Definitions

		public Int32 PrimaryKey { get; set; }

		public String UserName { get; set; }

		public String ServerName { get; set; }

		public String ErrorSource { get; set; }

		public String ErrorTime { get; set; }

		public String ErrorMessage { get; set; }

		public String MachineName { get; set; }

		public String CallStack { get; set; }

		#endregion
	}
}
