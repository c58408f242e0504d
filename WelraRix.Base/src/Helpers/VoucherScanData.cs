using System;
using System.Linq;
using WelraRix.Base.Extensions;
using System.Web;
namespace WelraRix.Base.Helpers
{
    public class VoucherScanData
    {
        /// <summary>
        /// The whole scan data (as passed in before decoding)
        /// </summary>
        public string FullScanData { get; set; }

        /// <summary>
        /// The raw scan code decoded from the scan data
        /// </summary>
        public String ScanCode { get; set; }

        /// <summary>
        /// The decoded Primary key of the ticket if it's decoding a ticket
        /// </summary>
        public int Pk_PosTransItem { get; set; }

        /// <summary>
        /// The decoded voucher code if it's decoding a voucher
        /// </summary>
        public String VoucherCode { get; set; }

        /// <summary>
        /// The number of times that the original list requested this item
        /// </summary>
        public int PrintCount { get; set; }

        /// <summary>
        /// The number of vouchers that this voucher or ticket is linked to.
        /// </summary>
        public int GroupCount { get; set; }

        /// <summary>
        /// True if the voucher has an expiry date set
        /// </summary>
        public bool HasExpiry { get; set; }

        /// <summary>
        /// The expiry date of the voucher (valid Time of the ticket)
        /// (only set if HasExpiry is set)
        /// 
        /// Will always be at the start of the next day
        /// </summary>
        public DateTime ExpiryDate { get; set; }

        public VoucherScanData(string data)
        {
            // Empty input leaves every property at its default, including HasExpiry false.
            if (data.Empty()) return;

            // Trimming affects only FullScanData; ScanCode is built from the untrimmed input.
            FullScanData = data.Trim();

            // Spaces become query separators, so "pti=12 g=2" parses as "pti=12&g=2".
            this.ScanCode = data.Replace(" ", "&");
            this.ScanCode = this.ScanCode.Replace(@"\", "/");
            // Keeps only the text after the last slash, with backslashes counted as slashes; e.g.
            // "a/b/v=AB&g=2" gives "v=AB&g=2".
            if (ScanCode.LastIndexOf('/') >= 0)
                this.ScanCode = this.ScanCode.Substring(ScanCode.LastIndexOf('/') + 1);

            var args = HttpUtility.ParseQueryString(ScanCode);

            // A ticket key wins over a voucher key. Without either, the text before "&" is taken
            // as a plain voucher code.
            if (args["pti"] != null) this.Pk_PosTransItem = args["pti"]._Int();
            else if (args["v"] != null) this.VoucherCode = args["v"];
            else this.VoucherCode = ScanCode.TextBefore("&");

            this.GroupCount = args["g"]._Int();
            this.PrintCount = args["pc"]._Int();

            if (args["x"] != null)
            {
                this.HasExpiry = true;
                // Stored as the day after the given date, so the item stays valid through the
                // whole of that day.
                this.ExpiryDate = args["x"].FromIsoString().AddDays(1);
            }
        }
    }
}
