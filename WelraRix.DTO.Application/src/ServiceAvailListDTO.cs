/*
 * Holds a date range, service, operator and check-in filter, along with a list of services showing
 * their time, booking count, and maximum and taken places.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Application
{
    public class ServiceAvailListDTO : BaseDTO
    {
        public class Service
        {
            public int Pk_Service { get; set; }
            public int Pk_ServiceAvail { get; set; }
            public string ServiceCode { get; set; }
            public string ServiceName { get; set; }
            public DateTime ServiceDateTime { get; set; }
            public int BookingCount { get; set; }
            public int MaxPlaces { get; set; }
            public int TakenPlaces { get; set; }
            public bool CheckinRequired { get; set; }
        }

        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }
        public int Pk_Service { get; set; }
        public int OperatorID { get; set; }
        public bool CheckinRequired { get; set; }
        /// <summary>
        /// Services has no initializer, so it is null until it is assigned.
        /// </summary>
        public List<Service> Services { get; set; }
    }
}
