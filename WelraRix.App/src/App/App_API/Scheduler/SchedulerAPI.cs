/*
 * Wraps the scheduler and booking endpoints of the database API, reached through
 * App_Session.HttpClientDbApi, as typed async methods. Each method builds a relative endpoint
 * string and sends exactly one HTTP request. Dates go through _ToIsoFormatDateOnly, except in
 * Get_Pricing, and the free-text search values go through HttpUtility.UrlEncode. The response body
 * is then deserialised with ReadAsAsync into the matching business object. Get methods read the
 * body straight after the request, while the Post and Put methods first await CheckHttpResponse on
 * the response. The class keeps no fields of its own, so every call shares the session's client
 * and whatever that client does with GetAsync's second integer argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using static WelraRix.Server.Database.BusinessObjects.SchedulerBO;
using BookingSearch = WelraRix.Server.Database.BusinessObjects.GeneralBO.BookingSearch;

namespace WelraRix.App.App_API.Scheduler
{
    using Membership = WelraRix.Server.Database.BusinessObjects.SchedulerBO.Membership;
    using Person = WelraRix.Server.Database.BusinessObjects.SchedulerBO.Person;
    /// <summary>
    /// Inside this class, Membership and Person resolve through the aliases above to SchedulerBO's
    /// types, and BookingSearch resolves to GeneralBO's type, so those names are not ambiguous in
    /// the signatures below.
    /// </summary>
    public class SchedulerAPI : _Api_BASE
    {
        /// <summary>
        /// Fetches the account list from a route with no parameters. Like the other lookup-list
        /// methods here (managers, products, resources, meta, defaults), it passes 60 as GetAsync's
        /// second argument.
        /// </summary>
        public async Task<List<Account>> Get_Accounts()
        {
            // string.Format with no extra arguments returns the literal unchanged, because the
            // text holds no placeholders or braces.
            string endpoint = string.Format("app/scheduler/Accounts");
            // This GetAsync overload takes an integer after the endpoint. Across this class that
            // value is 60, 0, 2, 120 or a CacheTime member cast to int, and it is passed straight
            // through.
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            // No CheckHttpResponse call comes before this read, so the result is whatever
            // ReadAsAsync makes of the body of the response as returned.
            var returnValue = await response.Content.ReadAsAsync<List<Account>>();
            return returnValue;
        }

        /// <summary>
        /// Returns availability for one manager code between two dates. Both dates are formatted by
        /// _ToIsoFormatDateOnly before they go into the query.
        /// </summary>
        public async Task<List<SchedulerAvailability>> Get_Availability(string managerCode, DateTime startDate, DateTime endDate)
        {
            // managerCode is interpolated as given, without UrlEncode. A value containing
            // characters such as & or = would therefore change the query's shape, so the code must
            // already be safe to place in a query string.
            string endpoint = $"app/scheduler/availability?managerCode={ managerCode }&startDate={ startDate._ToIsoFormatDateOnly() }&endDate={ endDate._ToIsoFormatDateOnly() }";
            // The CacheTime member is cast to int because GetAsync takes an integer here.
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, (int)CacheTime.ACTION);
            var returnValue = await response.Content.ReadAsAsync<List<SchedulerAvailability>>();
            return returnValue;
        }

        /// <summary>
        /// Returns list of Availability for the given product between the two given dates.
        /// </summary>
        /// <param name="prodCode"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public async Task<List<Availability>> Get_Availability_ByProduct(string prodCode, DateTime startDate, DateTime endDate)
        {
            // Same request shape as Get_Availability, but keyed by prodCode and deserialised into
            // Availability rather than SchedulerAvailability. prodCode is also inserted without
            // encoding.
            string endpoint = $"app/scheduler/availability/product?prodCode={ prodCode }&startDate={ startDate._ToIsoFormatDateOnly() }&endDate={ endDate._ToIsoFormatDateOnly() }";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, (int)CacheTime.ACTION);
            var returnValue = await response.Content.ReadAsAsync<List<Availability>>();
            return returnValue;
        }

        /// <summary>
        /// For getting a booking dataset from ID only
        /// </summary>
        /// <param name="Fk_Booking"></param>
        /// <returns></returns>
        public async Task<BookingDataset> Get_Booking_Dataset(int Fk_Booking)
        {
            // The Fk_Booking argument travels under the query name bookID.
            string endpoint = $"app/scheduler/booking/dataset?bookID={ Fk_Booking }";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, (int)CacheTime.ACTION);
            var returnValue = await response.Content.ReadAsAsync<BookingDataset>();
            return returnValue;
        }
        /// <summary>
        /// One of two Get_BookingSet overloads. This one looks up the set by checkin code, the int
        /// overload below looks it up by fk_TourBooking, and the compiler picks between them by
        /// argument type.
        /// </summary>
        public async Task<BookingSet2> Get_BookingSet(string checkinCode)
        {
            // checkinCode is placed in the query unencoded.
            string endpoint = $"app/scheduler/bookingSet/ByCheckin?checkinCode={ checkinCode}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, (int)CacheTime.ACTION);
            var returnValue = await response.Content.ReadAsAsync<BookingSet2>();
            return returnValue;
        }
        public async Task<BookingSet2> Get_BookingSet(int fk_TourBooking)
        {
            // Uses a different route segment (TourBooking rather than ByCheckin) but deserialises
            // into the same BookingSet2 type.
            string endpoint = $"app/scheduler/bookingSet/TourBooking?fk_TourBooking={ fk_TourBooking}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, (int)CacheTime.ACTION);
            var returnValue = await response.Content.ReadAsAsync<BookingSet2>();
            return returnValue;
        }
        public async Task<List<BookTransaction>> Get_Transactions(string checkinCode)
        {
            // Transactions are keyed by the same checkin code that Get_BookingSet and
            // Get_BookingHistory use.
            string endpoint = $"app/scheduler/transactions?checkinCode={ checkinCode}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, (int)CacheTime.ACTION);
            var returnValue = await response.Content.ReadAsAsync<List<BookTransaction>>();
            return returnValue;
        }
        public async Task<SchedulerMeta> Get_Meta()
        {
            string endpoint = $"app/scheduler/meta";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<SchedulerMeta>();
            return returnValue;
        }
        /// <summary>
        /// Returns BookingBO's BookingMeta, written out in full, and calls the app/booking route
        /// rather than app/scheduler.
        /// </summary>
        public async Task<WelraRix.Server.Database.BusinessObjects.BookingBO.BookingMeta> Get_Booking_Meta()
        {
            // The booking lists (accounts, default account, marketing regions, extra info) that
            // the booking popups fill their drop lists from.
            string endpoint = $"app/booking/meta";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<WelraRix.Server.Database.BusinessObjects.BookingBO.BookingMeta>();
            return returnValue;
        }

        /// <summary>
        /// Start and end dates are sent as IsoDateOnly format strings
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public async Task<List<SchedulerItem>> Get_Bookings_Activity(DateTime startDate, DateTime endDate)
        {
            string endpoint = $"app/scheduler/bookings/activity?startDate={ startDate._ToIsoFormatDateOnly() }&endDate={ endDate._ToIsoFormatDateOnly() }";
            // Passes 0 as GetAsync's second argument, as the other booking list and search methods
            // that take a date range do.
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 0);
            var returnValue = await response.Content.ReadAsAsync<List<SchedulerItem>>();
            return returnValue;
        }

        /// <summary>
        /// The activity, unassigned, appointment, cancelled and hire list methods differ only in
        /// their route segment. Each sends the same startDate/endDate pair and returns a List of
        /// SchedulerItem.
        /// </summary>
        public async Task<List<SchedulerItem>> Get_Bookings_Activity_Unassigned(DateTime startDate, DateTime endDate)
        {
            string endpoint = $"app/scheduler/bookings/activity/unassigned?startDate={ startDate._ToIsoFormatDateOnly() }&endDate={ endDate._ToIsoFormatDateOnly() }";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 0);
            var returnValue = await response.Content.ReadAsAsync<List<SchedulerItem>>();
            return returnValue;
        }
        public async Task<List<SchedulerItem>> Get_Bookings_Appointment(DateTime startDate, DateTime endDate)
        {
            string endpoint = $"app/scheduler/bookings/appointment?startDate={ startDate._ToIsoFormatDateOnly() }&endDate={ endDate._ToIsoFormatDateOnly() }";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 0);
            var returnValue = await response.Content.ReadAsAsync<List<SchedulerItem>>();
            return returnValue;
        }
        public async Task<List<SchedulerItem>> Get_Bookings_Cancelled(DateTime startDate, DateTime endDate)
        {
            string endpoint = $"app/scheduler/bookings/cancelled?startDate={ startDate._ToIsoFormatDateOnly() }&endDate={ endDate._ToIsoFormatDateOnly() }";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 0);
            var returnValue = await response.Content.ReadAsAsync<List<SchedulerItem>>();
            return returnValue;
        }
        public async Task<List<SchedulerItem>> Get_Bookings_Hire(DateTime startDate, DateTime endDate)
        {
            // The hire list uses the same query and result type as the activity list, with only
            // the route segment changed.
            string endpoint = $"app/scheduler/bookings/hire?startDate={ startDate._ToIsoFormatDateOnly() }&endDate={ endDate._ToIsoFormatDateOnly()}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 0);
            var returnValue = await response.Content.ReadAsAsync<List<SchedulerItem>>();
            return returnValue;
        }

        /// <summary>
        /// Get Bookings associated with the given fk_Booking
        /// </summary>
        /// <param name="bookID"></param>
        /// <returns></returns>
        public async Task<List<BookingSearch>> Get_Bookings_Related(int bookID)
        {
            // bookID is the fk_Booking whose related bookings are wanted. This is the only call
            // here that passes CacheTime.DEFAULT.
            string endpoint = $"app/scheduler/bookings/related?bookID={ bookID }";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, (int)CacheTime.DEFAULT);
            var returnValue = await response.Content.ReadAsAsync<List<BookingSearch>>();
            return returnValue;
        }

        /// <summary>
        /// General booking search from fromDate, with the free text URL-encoded. For example,
        /// "smith &amp; co" is sent as smith+%26+co, so the ampersand cannot end the parameter
        /// early.
        /// </summary>
        public async Task<List<BookingSearch>> Get_BookingSearch(string searchString, DateTime fromDate)
        {
            // The template is passed through FormatEx with the encoded search text and the ISO
            // date. The result then goes through string.Format with no arguments.
            string endpoint = string.Format("app/scheduler/bookings/search?searchString={0}&fromDate={1}".FormatEx(HttpUtility.UrlEncode(searchString), fromDate._ToIsoFormatDateOnly()));
            // Passes 0 as GetAsync's second argument, whereas the appointment and hire searches
            // below pass CacheTime.ACTION.
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 0);
            var returnValue = await response.Content.ReadAsAsync<List<BookingSearch>>();
            return returnValue;
        }

        public async Task<List<BookingSearch>> Get_BookingSearch_Appointment(string searchString, DateTime fromDate)
        {
            // Same construction as Get_BookingSearch, aimed at the appointment search route.
            string endpoint = string.Format("app/scheduler/bookings/search/appointment?searchString={0}&fromDate={1}".FormatEx(HttpUtility.UrlEncode(searchString), fromDate._ToIsoFormatDateOnly()));
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, (int)CacheTime.ACTION);
            var returnValue = await response.Content.ReadAsAsync<List<BookingSearch>>();
            return returnValue;
        }
        public async Task<List<BookingSearch>> Get_BookingSearch_Hire(string searchString, DateTime fromDate)
        {
            // Same construction again, aimed at the hire search route.
            string endpoint = string.Format("app/scheduler/bookings/search/hire?searchString={0}&fromDate={1}".FormatEx(HttpUtility.UrlEncode(searchString), fromDate._ToIsoFormatDateOnly()));
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, (int)CacheTime.ACTION);
            var returnValue = await response.Content.ReadAsAsync<List<BookingSearch>>();
            return returnValue;
        }


        /// <summary>
        /// Fetches the scheduler defaults from a route with no parameters, passing 60.
        /// </summary>
        public async Task<Defaults> Get_Defaults()
        {
            string endpoint = $"app/scheduler/defaults";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<Defaults>();
            return returnValue;
        }

        /// <summary>
        /// Gets the hire availability for the product in the date range
        /// </summary>
        /// <param name="prodCode"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="excludeBookings"></param>
        /// <returns></returns>
        public async Task<List<HireAvailability>> Get_HireAvailability(string prodCode, DateTime startDate, 
            DateTime endDate, List<int> excludeBookings = null)
        {
            // The three interpolated pieces are concatenated before string.Format runs, and no
            // placeholders remain, so the string passes through unchanged.
            string endpoint = string.Format(
                $"app/scheduler/hire/availability?prodCode={prodCode}" +
                $"&startDate={startDate._ToIsoFormatDateOnly()}" +
                $"&endDate={endDate._ToIsoFormatDateOnly()}"
            );
            // A null list leaves the parameter out entirely. An empty list is not treated as null,
            // so the excludeBookings key is still appended with whatever _JoinCSV returns for no
            // items.
            if (excludeBookings != null)
            {
                endpoint += "&excludeBookings=" + excludeBookings._JoinCSV();
            }
            // Passes 2 as GetAsync's second argument, the same value used by the other time and
            // hire availability lookups.
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 2);
            var returnValue = await response.Content.ReadAsAsync<List<HireAvailability>>();
            return returnValue;
        }

        public async Task<List<Manager>> Get_Managers()
        {
            string endpoint = $"app/scheduler/Managers";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<List<Manager>>();
            return returnValue;
        }
        /// <summary>
        /// Same Manager result type as Get_Managers, narrowed by a start and end date sent in
        /// date-only form.
        /// </summary>
        public async Task<List<Manager>> Get_ManagersActive(DateTime startDate, DateTime endDate)
        {
            string endpoint = $"app/scheduler/Managers/Active?startDate={ startDate._ToIsoFormatDateOnly() }&endDate={ endDate._ToIsoFormatDateOnly() }";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<List<Manager>>();
            return returnValue;
        }

        /// <summary>
        /// Takes one date, sent under the query name date, not startDate.
        /// </summary>
        public async Task<List<ManagersStatus>> Get_ManagersStatus(DateTime startDate)
        {
            string endpoint = $"app/scheduler/Managers/status?date={startDate._ToIsoFormatDateOnly()}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, (int)CacheTime.ACTION);
            var returnValue = await response.Content.ReadAsAsync<List<ManagersStatus>>();
            return returnValue;
        }
        public async Task<List<ManagerTime>> Get_ManagersTime(DateTime startDate)
        {
            string endpoint = $"app/scheduler/managers/time?date={startDate._ToIsoFormatDateOnly()}";
            // The only call here that passes 120.
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 120);
            var returnValue = await response.Content.ReadAsAsync<List<ManagerTime>>();
            return returnValue;

        }

        public async Task<List<Membership>> Get_Memberships(int fk_Customer)
        {
            // Memberships are fetched per customer key.
            string endpoint = $"app/scheduler/memberships?fk_Customer={fk_Customer}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<List<Membership>>();
            return returnValue;
        }

        public async Task<Person> Get_Person(int fk_Person)
        {
            // Passes 0 as GetAsync's second argument for the single-person lookup.
            string endpoint = $"app/scheduler/person?fk_Person={ fk_Person}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 0);
            var returnValue = await response.Content.ReadAsAsync<Person>();
            return returnValue;
        }

        /// <summary>
        /// Searches people by URL-encoded text but deserialises the result into a List of Customer,
        /// not Person.
        /// </summary>
        public async Task<List<Customer>> Get_PersonSearch(string searchString)
        {
            // string.Format gets the already-interpolated text with no arguments, so it returns it
            // unchanged.
            string endpoint = string.Format(
                $"app/scheduler/person/search?searchString={HttpUtility.UrlEncode(searchString)}"
            );
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 0);
            var returnValue = await response.Content.ReadAsAsync<List<Customer>>();
            return returnValue;
        }


        /// <summary>
        /// Returns priced BookingItem rows for a product, a date and an account.
        /// </summary>
        public async Task<List<BookingItem>> Get_Pricing(string prodCode, DateTime date, int fk_account)
        {
            // This is the only date here formatted with _ToIsoFormat instead of
            // _ToIsoFormatDateOnly. fk_account is sent under the query name accountID.
            string endpoint = $"app/scheduler/pricing?prodCode={ prodCode }&date={ date._ToIsoFormat() }&accountID={ fk_account }";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<List<BookingItem>>();
            return returnValue;
        }

        public async Task<List<ProductGroup>> Get_ProductGroups()
        {
            string endpoint = $"app/scheduler/productGroups";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<List<ProductGroup>>();
            return returnValue;
        }

        public async Task<List<Product>> Get_Products()
        {
            string endpoint = $"app/scheduler/products";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<List<Product>>();
            return returnValue;
        }

        /// <summary>
        /// The product list methods differ only in their final route segment (none, activity,
        /// appointment, hire, scheduler). Each passes 60 and returns a List of Product.
        /// </summary>
        public async Task<List<Product>> Get_Products_Activity()
        {
            string endpoint = $"app/scheduler/products/activity";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<List<Product>>();
            return returnValue;
        }

        public async Task<List<Product>> Get_Products_Appointment()
        {
            string endpoint = $"app/scheduler/products/appointment";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<List<Product>>();
            return returnValue;
        }

        public async Task<List<Product>> Get_Products_Hire()
        {
            string endpoint = $"app/scheduler/products/hire";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<List<Product>>();
            return returnValue;
        }

        public async Task<List<Product>> Get_Products_Scheduler()
        {
            string endpoint = $"app/scheduler/products/scheduler";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<List<Product>>();
            return returnValue;
        }

        /// <summary>
        /// Looks up time ranges for one product on one date, leaving out the booking identified by
        /// excludeBookID.
        /// </summary>
        public async Task<List<TimeAvailability>> Get_ProductTimeRanges(DateTime date, int fk_Product, int excludeBookID)
        {
            // fk_Product is sent as productID. excludeBookID is always present in the query,
            // because it is a plain int with no null case.
            string endpoint = $"app/scheduler/ProductTimeRanges?date={ date._ToIsoFormatDateOnly() }&productID={ fk_Product}&excludeBookID={ excludeBookID}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 2);
            var returnValue = await response.Content.ReadAsAsync<List<TimeAvailability>>();
            return returnValue;

        }

        public async Task<List<Resource>> Get_Resources()
        {
            string endpoint = $"app/scheduler/Resources";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<List<Resource>>();
            return returnValue;
        }

        /// <summary>
        /// The resource list methods mirror the product ones: route segment only, 60 passed, List
        /// of Resource returned.
        /// </summary>
        public async Task<List<Resource>> Get_Resources_Activity()
        {
            string endpoint = $"app/scheduler/Resources/Activity";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<List<Resource>>();
            return returnValue;
        }

        public async Task<List<Resource>> Get_Resources_Appointment()
        {
            string endpoint = $"app/scheduler/Resources/Appointment";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<List<Resource>>();
            return returnValue;
        }


        public async Task<List<Resource>> Get_Resources_Hire()
        {
            string endpoint = $"app/scheduler/Resources/Hire";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 60);
            var returnValue = await response.Content.ReadAsAsync<List<Resource>>();
            return returnValue;
        }

        public async Task<List<ResourceAvailability>> Get_ResourceAvailability(DateTime date)
        {
            // Note the singular Resource in this route, unlike the Resources list routes above.
            string endpoint = $"app/scheduler/Resource/status?date={ date._ToIsoFormatDateOnly() }";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 0);
            var returnValue = await response.Content.ReadAsAsync<List<ResourceAvailability>>();
            return returnValue;
        }

        /// <summary>
        /// Returns time availability for a date range, narrowed by a product filter string.
        /// </summary>
        public async Task<List<TimeAvailability>> Get_TimeAvailability(DateTime startDate, DateTime endDate, string prodFilter)
        {
            // HttpUtility.UrlEncode returns null for a null prodFilter, and interpolating null
            // yields nothing, so a null filter is sent as an empty productFilter= value.
            string endpoint = $"app/scheduler/timeAvailability?startDate={ startDate._ToIsoFormatDateOnly() }&endDate={ endDate._ToIsoFormatDateOnly() }&productFilter={ HttpUtility.UrlEncode(prodFilter)}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint, 2);
            var returnValue = await response.Content.ReadAsAsync<List<TimeAvailability>>();
            return returnValue;
        }

        public async Task Post_Email_SendBookingConfirmation(int bookID)
        {
            // FormatEx is called here with no arguments, and the string has no placeholders left
            // to fill.
            string endpoint = string.Format($"app/scheduler/Email/SendBookingConfirmation?bookID={bookID}".FormatEx());
            // bookID is sent twice, once in the query string and once as the JSON request body.
            HttpResponseMessage response = await App_Session.HttpClientDbApi.PostAsJsonAsync(endpoint, bookID);
            // No body is read afterwards, so the Task completes once CheckHttpResponse has been
            // awaited.
            await CheckHttpResponse(response);
        }
        /// <summary>
        /// Sends the whole BookingDataset as JSON and returns the dataset deserialised from the
        /// reply. The reply is a separate object from obj.
        /// </summary>
        public async Task<BookingDataset> Put_Booking(BookingDataset obj)
        {
            string endpoint = $"app/scheduler/booking";
            // PutAsJsonAsync serialises obj to JSON with the client's formatter before sending it.
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(endpoint, obj);
            // CheckHttpResponse is awaited before the body is read, so anything it raises happens
            // before deserialisation.
            await CheckHttpResponse(response);
            var returnValue = await response.Content.ReadAsAsync<BookingDataset>();
            return returnValue;

        }

        /// <summary>
        /// Counterpart of Put_Booking for the BookingSet2 shape, sent to the booking2 route.
        /// </summary>
        public async Task<BookingSet2> Put_Booking2(BookingSet2 obj)
        {
            string endpoint = $"app/scheduler/booking2";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(endpoint, obj);
            await CheckHttpResponse(response);
            var returnValue = await response.Content.ReadAsAsync<BookingSet2>();
            return returnValue;
        }
        /// <summary>
        /// Set the active status of a booking
        /// </summary>
        /// <param name="bookID"></param>
        /// <param name="bookStatusE"></param>
        /// <returns></returns>
        public async Task<SchedulerItem> Put_BookingActiveStatus(int bookID, int bookStatusE)
        {
            // Both values travel in the query string. bookStatusE is sent as its plain integer
            // value.
            string endpoint = $"app/scheduler/booking/active/status?bookID={ bookID }&bookStatusE={ bookStatusE}";
            // An empty object is serialised as {} for the body, because the request data is
            // already in the query.
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(endpoint, new object());
            await CheckHttpResponse(response);
            var returnValue = await response.Content.ReadAsAsync<SchedulerItem>();
            return returnValue;
        }

        public async Task<SchedulerItem> Put_BookingAttention(int bookID, bool attentionState)
        {
            // A C# bool interpolates as True or False, so the query carries attentionState=True or
            // attentionState=False.
            string endpoint = $"app/scheduler/booking/setAttention?bookID={ bookID }&attentionState={ attentionState}";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(endpoint, new object());
            await CheckHttpResponse(response);
            var returnValue = await response.Content.ReadAsAsync<SchedulerItem>();
            return returnValue;
        }

        /// <summary>
        /// Cancel a booking for the given cancelReasonID
        /// </summary>
        /// <param name="bookID"></param>
        /// <param name="cancelReasonID"></param>
        /// <returns></returns>
        public async Task<BookingDataset> Put_BookingCancelled(int bookID, int cancelReasonID)
        {
            // The interpolation has already filled both IDs, so FormatEx and string.Format receive
            // no arguments.
            string endpoint = string.Format($"app/scheduler/booking/cancelled?bookID={bookID}&cancelReasonID={cancelReasonID}".FormatEx());
            // The body is the empty string serialised as JSON. The IDs come only from the query.
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(endpoint, "");
            await CheckHttpResponse(response);
            // Returns the BookingDataset read from the response to the cancel request.
            var returnValue = await response.Content.ReadAsAsync<BookingDataset>();
            return returnValue;
        }

        /// <summary>
        /// Update Booking Service Resource Time
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public async Task<BookingDataset> Put_BookServiceResourceTime(BookServiceResourceTime model)
        {
            // The whole BookServiceResourceTime model goes in the body, and the reply is read as a
            // BookingDataset, not as the model type.
            string endpoint = $"app/scheduler/booking/serviceResourceTime";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(endpoint, model);
            await CheckHttpResponse(response);
            var returnValue = await response.Content.ReadAsAsync<BookingDataset>();
            return returnValue;
        }

        /// <summary>
        /// Check whether the given booking can be saved
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<BookingSaveTest> Put_CheckBookingSaveable(BookingSaveTest obj)
        {
            // Sends a BookingSaveTest and reads back the same type, so the verdict comes back as a
            // new object that is separate from obj.
            string endpoint = $"app/scheduler/booking/checkSaveable";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(endpoint, obj);
            await CheckHttpResponse(response);
            var returnValue = await response.Content.ReadAsAsync<BookingSaveTest>();
            return returnValue;
        }

        /// <summary>
        /// Saves a manager's availability by sending the given object as JSON with PUT.
        /// </summary>
        public async Task<ManagerAvailability> Put_ManagerAvailability(ManagerAvailability availability)
        {
            string endpoint = $"app/scheduler/managerAvailability";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(endpoint, availability);
            await CheckHttpResponse(response);
            // The returned ManagerAvailability is deserialised from the response and replaces
            // nothing in availability.
            var returnValue = await response.Content.ReadAsAsync<ManagerAvailability>();
            return returnValue;
        }

        /// <summary>
        /// Get booking field history for the given checkin code
        /// </summary>
        /// <param name="checkinCode"></param>
        /// <returns></returns>
        public async Task<List<BookingHistory>> Get_BookingHistory(string checkinCode)
        {
            // string.Format receives text that is already interpolated, and checkinCode goes in
            // unencoded.
            string endpoint = string.Format($"app/scheduler/booking/history/checkin?checkinCode={ checkinCode}");
            // The only GetAsync call in this class made without a second integer argument.
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(endpoint);
            var returnValue = await response.Content.ReadAsAsync<List<BookingHistory>>();
            return returnValue;
        }

    }
}
