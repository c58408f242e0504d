/*
 * Holds a template date, a from and to date range and a display group, on top of AppBaseDTO.
 */
using WelraRix.DTO.System;
using System;

namespace WelraRix.DTO.Application
{
    public class CopyServiceResAvailDTO : AppBaseDTO
    {
        public DateTime TemplateDate { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string DisplayGroup {get;set;}
    }
}
