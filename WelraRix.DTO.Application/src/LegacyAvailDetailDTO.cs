/*
 * Passes a departure code and start and end sector codes in, with an ADO.NET DataSet to carry
 * tabular data.
 */
using System.Data;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
    public class LegacyAvailDetailDTO : AppBaseDTO
    {
        public string DepartureCode { get; set; }
        public string gkSectorCodeStart { get; set; }
        public string gkSectorCodeEnd { get; set; }
        public DataSet Dataset { get; set; }
    }
}
