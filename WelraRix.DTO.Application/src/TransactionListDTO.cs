/*
 * Data holder that inherits from BaseDTO and carries a start date, a day count, an integer
 * sale-type value and a list of nested Sale records.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
    public class TransactionListDTO : Public.BaseDTO
    {
        public enum eSaleType
        {
            All,
            Settled, 
            Held,
            Online,
            Void
        }

        public TransactionListDTO()
        {
            // Starting with an empty list lets callers add sales without a null check, though the
            // public setter can still replace it.
            Sales = new List<Sale>();
        }

        public DateTime FromDate { get; set; }
        public int Days { get; set; }
        /// <summary>
        /// This is a plain int rather than eSaleType; that enum's members take the values 0 to 4,
        /// from All to Void.
        /// </summary>
        public int SaleTypeE { get; set; }

        public class Sale
        {
            public int PK_PosTransaction { get; set; }
            public DateTime TransDateTime { get; set; }
            public string Till { get; set; }
            public string UserCode { get; set; }
            public decimal ValueInc { get; set; }
            public int StatusE { get; set; }
            public int TransTypeE { get; set;}
            public string Note { get; set; }
            public bool IsVoid { get; set; }
            public string NxGuid { get; set; }
        }

        public List<Sale> Sales { get; set; }
    }
}
