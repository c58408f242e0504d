/*
 * Holds the retail items whose PLU codes are to be checked and a DuplicatePLUs list; the
 * constructor creates both lists empty. Each ItemCheck carries a YourChange flag, and
 * YourChangeDesc turns that flag into a text label.
 */
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
	public class PLUCheckDTO : AppBaseDTO
	{
		#region constructors
		public PLUCheckDTO()
		{
			ItemsToCheck = new List<ItemCheck>();
            DuplicatePLUs = new List<ItemCheck>();
		}

		#endregion

		#region Property Definitions

		public List<ItemCheck> ItemsToCheck { get; set; } 
        public List<ItemCheck> DuplicatePLUs { get; set; }

		#endregion
        #region Inner Classes

        public class ItemCheck
        {
            public int RetailItemID { get; set; }

            public int PLUCode { get; set; }

            public string ItemDesc { get; set; }

            public string SupplierName { get; set; }

            public bool Active { get; set; }

            public bool YourChange { get; set; }

            /// <summary>
            /// Read-only and computed on each get: false gives "In Database", and true gives "Your
            /// change".
            /// </summary>
            public string YourChangeDesc
            {
                get
                {
                    if (YourChange == false) return "In Database"; 
                    return "Your change";
                }
            }
        }

        #endregion
    }
}
