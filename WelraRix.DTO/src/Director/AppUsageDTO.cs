/*
 * Collects usage figures per area and component. Each Item holds average and maximum seconds and
 * memory used, with a count. The constructor starts Items empty.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Director
{
    public class AppUsageDTO : BaseDTO
    {
        #region constructors
        public AppUsageDTO()
        {
            Items = new List<Item>();
        }

        #endregion

        #region Property Definitions

        public List<Item> Items { get; set; }


        #endregion

        #region Inner Classes

        public class Item
        {
            #region properties

            public String Area { get; set; }

            public String Component { get; set; }

            public Decimal SecondsAvg { get; set; }

            public Decimal SecondsMax { get; set; }

            /// <summary>
            /// Memory figures are Int32 while times are Decimal; no unit is stated here.
            /// </summary>
            public Int32 MemoryUsedAvg { get; set; }

            public Int32 MemoryUsedMax { get; set; }

            public Int32 Count { get; set; }

            #endregion
        }

        #endregion
    }
}
