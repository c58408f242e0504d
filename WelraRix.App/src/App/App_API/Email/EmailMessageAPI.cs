/*
 * Asks the database web API, through the session's shared HTTP client, for communication details
 * of a set of bookings, sending all booking IDs as one comma-separated query value.
 */
using WelraRix.App.Session;
using WelraRix.Base;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Public;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace WelraRix.App.App_API.Email
{
    public class EmailMessageAPI:_Api_BASE
    {
        public async Task<List<EmailMessageBO.CommunicationDetail>> Get_EmailDetailsForBookings(List<int> bookIDs)
        {
            var csv = bookIDs._JoinCSV();
            var url = $"app/email/emaildetails?bookIdCSV={csv}";
            var response = await App_Session.HttpClientDbApi.GetAsync(url);

            // The response body is read straight into CommunicationDetail objects, in whatever
            // order the API returns them.
            return await response.Content.ReadAsAsync<List<EmailMessageBO.CommunicationDetail>>();
        }
    }
}
