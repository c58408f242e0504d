/*
 * Checks how VoucherScanData reads a scanned string: its key=value fields, a voucher code given
 * with or without its key, and blank input.
 */
using System;
using WelraRix.Base.Helpers;
using Xunit;

namespace WelraRix.Tests.Base
{
    // A scanned voucher or ticket QR code is decoded by VoucherScanData.
    public class VoucherScanDataTests
    {
        [Fact]
        public void TicketScanGivesItsItemCountsAndExpiry()
        {
            // The key=value fields come after a URL prefix and are separated by spaces.
            var scan = new VoucherScanData(@"https://shop.example\q\pti=1234 g=3 pc=2 x=2024-03-05");

            Assert.Equal(1234, scan.Pk_PosTransItem);
            Assert.Null(scan.VoucherCode);
            Assert.Equal(3, scan.GroupCount);
            Assert.Equal(2, scan.PrintCount);
            Assert.True(scan.HasExpiry);
            // The expected expiry is the day after the x date, so 2024-03-05 gives 6 March.
            Assert.Equal(new DateTime(2024, 3, 6), scan.ExpiryDate);
        }

        [Fact]
        public void VoucherCodesAreReadWithOrWithoutTheirKey()
        {
            Assert.Equal("GV-778", new VoucherScanData("v=GV-778&g=1").VoucherCode);
            // A first token with no key is still taken as the voucher code.
            Assert.Equal("GV-778", new VoucherScanData("GV-778 g=1").VoucherCode);
            Assert.False(new VoucherScanData("GV-778").HasExpiry);
            // Input of only whitespace gives no scan code.
            Assert.Null(new VoucherScanData(" ").ScanCode);
        }
    }
}
