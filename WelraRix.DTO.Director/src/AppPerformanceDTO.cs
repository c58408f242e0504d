/*
 * Groups performance statistics for one deployment version into a list of items. Each item
 * summarises calls to one host and method: average and maximum client, network and server times,
 * average and minimum megabits per second, average and maximum bytes, a call count and a response
 * log.
 */
using System.Collections.Generic;
using WelraRix.DTO.Public;
using WelraRix.DTO.Director;

namespace WelraRix.DTO.Director
{
    public class AppPerformanceDTO : BaseDTO
    {
        public AppPerformanceDTO()
        {
            // Items starts as an empty list so entries can be added without a null check, though
            // the public setter can still replace it.
            Items = new List<Item>();
        }

        public List<Item> Items { get; set; }
        public string DeploymentVersion { get; set; }

        public class Item
        {
            public string Host { get; set; }
            public string Method { get; set; }
            public decimal ClientTimeAvg { get; set; }
            public decimal ClientTimeMax { get; set; }
            public decimal NetworkTimeAvg { get; set; }
            public decimal NetworkTimeMax { get; set; }
            public decimal ServerTimeAvg { get; set; }
            public decimal ServerTimeMax { get; set; }
            public decimal MegaBitsPerSecAvg { get; set; }
            public decimal MegaBitsPerSecMin { get; set; }
            public int BytesAvg { get; set; }
            public int BytesMax { get; set; }
            public int Count { get; set; }
            public string ResponseLog { get; set; }
        }
    }
}
