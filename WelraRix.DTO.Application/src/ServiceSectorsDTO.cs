/*
 * Holds service sectors on two levels: each ServiceSector names a service and a service
 * availability and owns a list of Sector entries with list order, names, codes, time offset and
 * pax. Constructors create both the outer list and each inner list empty.
 */
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
    public class ServiceSectorsDTO : AppBaseDTO
    {
        public class ServiceSector
        {
            public class Sector
            {
                public int SectorID { get; set; }
                public int ListOrder { get; set; }
                public string SectorName { get; set; }
                public string SectorCode { get; set; }
                public string gkSectorCode { get; set; }
                public int TimeOffset { get; set; }
                public int ServiceAvailID { get; set; }
                public int Pax { get; set; }
            }

            public ServiceSector()
            {
                Sectors = new List<Sector>();
            }

            /// <summary>
            /// Each Sector also carries a ServiceAvailID, so the value exists on both levels and
            /// nothing here keeps the two in step.
            /// </summary>
            public int ServiceAvailID { get; set; }
            public int ServiceID { get; set; }
            public List<Sector> Sectors { get; set; }
        }

        public List<ServiceSector> ServiceSectors { get; set; }

        public ServiceSectorsDTO()
        {
            ServiceSectors = new List<ServiceSector>();
        }
    }
}
