/*
 * Bundles a loose set of booking, customer, contact, product, sector and resource values with a
 * DataSet, on the AppBaseDTO base imported from WelraRix.DTO.System. Nothing is initialised, so
 * DataSet and every string start as null, numbers as 0, flags as false and dates as
 * DateTime.MinValue. A caller therefore cannot tell an unset value from one deliberately set to
 * zero.
 */
using WelraRix.DTO.System;
using System;
using System.Data;

namespace WelraRix.DTO.Application
{
    public class LegacyTempCacheDTO : AppBaseDTO
    {

        public int BookNum { get; set; }
        public int PosTransNum { get; set; }
        public int CustomerID { get; set; }
        public string GkCustomerCode { get; set; }
        public bool HeaderAndBookingOnly { get; set; }
        public bool BookingsBySaleDate { get; set; }
        public DateTime InvoiceUntilDate { get; set; }
        public string AccountCode { get; set; }
        public DataSet DataSet { get; set; }
        /// <summary>
        /// LoadDateTime and LastReadDateTime are plain values, and nothing here updates them when
        /// DataSet is assigned or read.
        /// </summary>
        public DateTime LoadDateTime { get; set; }
        public DateTime LastReadDateTime { get; set; }

        public string gkContactCode { get; set; }
        public DateTime Date { get; set; }
        public int Days { get; set; }

        public string gkProdCode { get; set; }
        public bool InternalOnly { get; set; }
        public string gkSectorCodeStart { get; set; }
        public string gkSectorCodeEnd { get; set; }
        public DateTime StartDateTime { get; set; }
        public DateTime EndDateTime { get; set; }

        public int NumResources { get; set; }
        public bool ShowByService { get; set; }

        public string DisplayGroup { get; set; }

    }

}
