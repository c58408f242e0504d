/*
 * Posts a split-booking object as JSON to the reservation endpoint and awaits the base class's
 * response check before returning.
 */
using WelraRix.App.Session;
using static WelraRix.Server.Database.BusinessObjects.ReservationBO;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace WelraRix.App.App_API.Reservation
{
    public class ReservationAPI : _Api_BASE
    {
        public async Task<int> Post_SplitBooking(SplitBooking splitBooking)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            var url = $"app/reservation/split";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.PostAsJsonAsync(url, splitBooking);
            await CheckHttpResponse(response);
            // Returns 1 once the check completes; the body isn't read.
            return 1;
        }
    }
}
