using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.System
{
    /// <summary>
    /// Asks for the entries of the system pick lists (SysList rows) whose list IDs are given.
    /// </summary>
    public class SysListDTO : BaseDTO
    {
        public SysListDTO()
        {
            ListIDsToGet = new List<int>();
            Items = new List<Item>();
        }

        public List<int> ListIDsToGet { get; set; }

        public List<Item> Items { get; set; }

        public class Item
        {
            public int ID { get; set; }
            public int ListID { get; set; }
            public string ListText { get; set; }
            public string Description { get; set; }
            public int? ListValue { get; set; }
        }
    }
}
