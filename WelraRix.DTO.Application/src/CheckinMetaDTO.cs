/*
 * Holds two ID-and-name lists, one for resource managers and one for resources, which the
 * constructor creates empty.
 */
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application {
	public class CheckinMetaDTO : AppBaseDTO {
		#region Members

		public List<KeyValuePair> ResourceManagers { get; set; }
		public List<KeyValuePair> Resources { get; set; }

		#endregion

		public CheckinMetaDTO() {
			ResourceManagers = new List<KeyValuePair>();
			Resources = new List<KeyValuePair>();
		}

		#region Inner class

		/// <summary>
		/// This is its own type, distinct from CheckinDTO.KeyValuePair even though both have the
		/// same shape.
		/// </summary>
		public class KeyValuePair {
			public int Key { get; set; }
			public string Value { get; set; }
		}

		#endregion
	}
}
