/*
 * Holds a template date, a from and to date, and a display group name.
 */
using System;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application {
	public class CopyServiceResAvailDTO : AppBaseDTO {
		public DateTime TemplateDate { get; set; }
		public DateTime FromDate { get; set; }
		public DateTime ToDate { get; set; }
		public string DisplayGroup { get; set; }
	}
}
