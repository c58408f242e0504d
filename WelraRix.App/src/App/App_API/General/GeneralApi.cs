/*
 * Fetches booking history and person records, and asks for a product-availability recalculation,
 * from the database API through the session's shared HttpClient. Each method puts its argument
 * into a relative URL's query string, awaits a GET, and reads the response body as the expected
 * type.
 */
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using static WelraRix.Server.Database.BusinessObjects.GeneralBO;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace WelraRix.App.App_API.General
{
    using Person = WelraRix.Server.Database.BusinessObjects.PersonBO.Person;
    class GeneralAPI : _Api_BASE
    {
        public async Task<List<BookingHistory>> Get_BookingHistory(int bookID)
        {
            var url = $"app/General/booking/history?bookID={bookID}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(url);
            List<BookingHistory>  bookingHistory =  await response.Content.ReadAsAsync<List<BookingHistory>>();
            return bookingHistory;
        }

        public async Task<Person> Get_Person(int fk_Person)
        {
            var url = $"app/General/Person?fk_Person={fk_Person}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(url);
            // Reads the whole body as a single Person for the given key.
            Person person = await response.Content.ReadAsAsync<Person>();
            return person;
        }

        public async Task Get_RecalculateProductAvail(DateTime date)
        {
            // Only the calendar day is sent, because the date-only formatting extension drops the
            // time part.
            var url = $"app/General/RecalculateProductAvail?date={date._ToIsoFormatDateOnly()}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(url);
            string message = await response.Content.ReadAsAsync<string>();
        }
    }
}
