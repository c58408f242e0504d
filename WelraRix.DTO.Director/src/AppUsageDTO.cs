/*
 * Collects usage statistics as a list of items, one per area and component, each with average and
 * maximum seconds and memory used plus a count.
 */
using System.Collections.Generic;
using WelraRix.DTO.Public;
using WelraRix.DTO.Director;

namespace WelraRix.DTO.Director
{
    public class AppUsageDTO : BaseDTO
    {
        public AppUsageDTO()
        {
            // Items starts empty rather than null.
            Items = new List<Item>();
        }

        public List<Item> Items { get; set; }

        public class Item
        {
            public string Area { get; set; }
            public string Component { get; set; }
            public decimal SecondsAvg { get; set; }
            public decimal SecondsMax { get; set; }
            public int MemoryUsedAvg { get; set; }
            public int MemoryUsedMax { get; set; }
            public int Count { get; set; }
        }
    }
}
