/*
 * Describes one charter service: product code, service key, date and time, place count, note, and
 * two departure code fields, DepartureCode and DepartureCodeLegacy.
 */
using WelraRix.DTO.Public;
using System;


namespace WelraRix.DTO.Application
{
    public class CharterServiceDTO : BaseDTO
    {
        public string ProdCode { get; set; }
        public int Pk_Service { get; set; }
        public DateTime ServiceDateTime { get; set; }
        public int Places { get; set; }
        public string Note { get; set; }
        public string DepartureCode { get; set; }
        public string DepartureCodeLegacy { get; set; }
    }
}
