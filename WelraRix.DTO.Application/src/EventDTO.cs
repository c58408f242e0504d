/*
 * Carries event listings and their retail items, plus a from date, a service availability key and
 * a selected event. The constructor fills Events, Items and SelectedEvent with empty instances, so
 * none of them starts null.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Application
{
    public class EventDTO : BaseDTO
    {
        public class Event
        {
            public int Pk_Event { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public DateTime Date_time { get; set; }
            public string Lat_long { get; set; }
            public string Location_notes { get; set; }
            /// <summary>
            /// Null means no space figure was given, as distinct from zero places.
            /// </summary>
            public int? Space_avail { get; set; }
        }

        public class Item
        {
            public int Pk_RetailItem { get; set; }
            public int Pk_EventItem { get; set; }
            public int PluCode { get; set; }
            public string Description { get; set; }
            public decimal UnitListPriceEx { get; set; }
        }

        public EventDTO()
        {
            Events = new List<Event>();
            Items = new List<Item>();
            SelectedEvent = new Event();
        }

        public DateTime FromDate { get; set; }
        public int Pk_ServiceAvail { get; set; }
        public Event SelectedEvent { get; set; }
        public List<Event> Events { get; set; }
        public List<Item> Items { get; set; }
    }
}
