/*
 * Names a package and lists its template items by product code, name and order. No constructor
 * creates Items, so it stays null until set.
 */
using System.Collections.Generic;

namespace WelraRix.DTO.Public {
    public class PackageTemplateDTO : BaseDTO {

        public int PackageID { get; set; }
        public string PackageName { get; set; }

        public List<Item> Items { get; set; }

        public class Item {
            public int TemplateBookingID { get; set; }
            public string ProdCode { get; set; }
            public string ProductName { get; set; }
            public int ListOrder { get; set; }
        }


    }



}
