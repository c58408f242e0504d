/*
 * Extends DataView with a settable filter field name and integer filter value, which this class
 * only stores.
 */
using System.Data;
namespace WelraRix.App.Forms.Dynamic.Helpers
{
    public class DataViewEx : DataView
    {
        public DataViewEx()
        {
        }
        public DataViewEx(DataTable dt) : base(dt)
        {
        }
        public string FilterField { get; set; }
        public int FilterValue { get; set; }
    }
}
