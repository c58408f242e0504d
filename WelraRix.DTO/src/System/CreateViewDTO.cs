using WelraRix.DTO.System;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.System
{
	/// <summary>
	/// Holds the name and SQL text for a user-defined view.
	/// </summary>
	public class CreateViewDTO : AppBaseDTO
	{
		/*Represents a data transfer object concerned with data exchange regarding User Defined Views.*/

		#region Property Definitions

		public string ViewSQL { get; set; }

        /// <summary>
        /// Plain strings. This object does not check either one.
        /// </summary>
        public string ViewName { get; set; }

        #endregion

    }

}
