/*
 * Holds a working date and a list of service resource availability rows, each with a start time
 * and a ResAvailNum value; the constructor starts the list empty.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
    public class ServiceResAvailDTO : AppBaseDTO
    {
        public class ServiceResAvail
        {
            public int Pk_ServiceResAvail { get; set; }
            public int Pk_ServiceResource { get; set; }
            public DateTime AvailStartDateTime { get; set; }
            public int ResAvailNum { get; set; }
        }

        public ServiceResAvailDTO()
        {
            ServiceResAvails = new List<ServiceResAvail>();
        }

        public DateTime WorkingDate { get; set; }
        public List<ServiceResAvail> ServiceResAvails { get; set; }
    }
}
