/*
 * Carries one table's rows as a DataTable, along with its name, a query string and a long
 * signature.
 */
using System.Data;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.System
{
    public class TableDataDTO : AppBaseDTO
    {
        public string TableName { set; get; }

        public string QueryString { set; get; }

        public long TableDataSignature { set; get; }

        public DataTable TableData { set; get; }
    }
}
