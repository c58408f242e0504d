/*
 * Wraps the membership endpoints of the database web API for the app, all sent through the shared
 * App_Session.HttpClientDbApi client. Each read method builds a relative path with a query string,
 * awaits GetAsync and deserializes the response body into types nested in MembershipBO. Each write
 * method calls ResetCache2 on the same shared client before it sends its PUT, POST or DELETE.
 * Every read passes a second integer to GetAsync, either a literal or a CacheTime member cast to
 * int, so reads of the same path can be tuned separately.
 */
using WelraRix.Base.Extensions;
using static WelraRix.Server.Database.BusinessObjects.MembershipBO;
using WelraRix.App.Session;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;


namespace WelraRix.App.App_API.Membership
{
    using Membership = WelraRix.Server.Database.BusinessObjects.MembershipBO.Membership;
    /// <summary>
    /// Within this namespace, Membership resolves through the alias above to the
    /// MembershipBO.Membership type, not to the namespace segment with the same name.
    /// </summary>
    public class MembershipAPI : _Api_BASE
    {
        /// <summary>
        /// UrlEncode keeps a search string such as "a&amp;b c" from splitting the query: it is sent
        /// as "a%26b+c". A null search string yields null from UrlEncode, which interpolates as an
        /// empty value.
        /// </summary>
        public async Task<List<PersonMembershipEx>> Get_Search_Owners(int fk_Membership, int status, string personSearchString)
        {
            string path = $"app/Membership/search/owners?fk_Membership={fk_Membership}&status={status}&personSearchString={HttpUtility.UrlEncode(personSearchString)}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, 10);
            string content = (await response.Content.ReadAsStringAsync());
            // DateParseHandling.None stops the JSON reader from turning date-like strings into
            // DateTime tokens, so string members receive the server's text unchanged. Every
            // JsonConvert call in this class uses this setting.
            return JsonConvert.DeserializeObject<List<PersonMembershipEx>>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }
        /// <summary>
        /// This overload always sends includeRelated=false and passes the literal 10 to GetAsync.
        /// The two-argument overload further down calls the same path with the caller's flag and
        /// CacheTime.DEFAULT.
        /// </summary>
        public async Task<List<Search>> Get_Search_Card(string cardRef)
        {
            string path = $"app/Membership/search/card?cardRef={HttpUtility.UrlEncode(cardRef)}&includeRelated=false";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, 10);
            string content = (await response.Content.ReadAsStringAsync());
            return JsonConvert.DeserializeObject<List<Search>>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }

        /// <summary>
        /// With no fk_Person parameter this overload requests the bare Memberships path, while the
        /// overload below adds the person filter and passes 130 instead of CacheTime.DEFAULT.
        /// </summary>
        public async Task<List<Membership>> Get_Memberships()
        {
            string path = $"app/Membership/Memberships";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.DEFAULT);
            string content = (await response.Content.ReadAsStringAsync());
            return JsonConvert.DeserializeObject<List<Membership>>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }
        public async Task<List<Membership>> Get_Memberships(int fk_Person)
        {
            string path = $"app/Membership/Memberships?fk_Person={fk_Person}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, 130);
            string content = (await response.Content.ReadAsStringAsync());
            return JsonConvert.DeserializeObject<List<Membership>>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }
        /// <summary>
        /// The body is read as a single Membership object, not as a list. The same applies to
        /// Get_Membership_PersonMembership, which looks it up by fk_PersonMembership instead.
        /// </summary>
        public async Task<Membership> Get_Membership(int fk_Membership)
        {
            string path = $"app/Membership/Membership?fk_Membership={fk_Membership}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.DEFAULT);
            string content = (await response.Content.ReadAsStringAsync());
            var membership = JsonConvert.DeserializeObject<Membership>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
            return membership;
        }
        public async Task<Membership> Get_Membership_PersonMembership(int fk_PersonMembership)
        {
            string path = $"app/Membership/Membership/PersonMembership?fk_PersonMembership={fk_PersonMembership}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.DEFAULT);
            string content = (await response.Content.ReadAsStringAsync());
            var membership = JsonConvert.DeserializeObject<Membership>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
            return membership;
        }
        /// <summary>
        /// Get_Lists_Membership and Get_Lists_Status differ only in the last path segment and share
        /// the ListItem result shape.
        /// </summary>
        public async Task<List<ListItem>> Get_Lists_Membership()
        {
            string path = $"app/Membership/List/Membership";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.DEFAULT);
            string content = (await response.Content.ReadAsStringAsync());
            return JsonConvert.DeserializeObject<List<ListItem>>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }
        public async Task<List<ListItem>> Get_Lists_Status()
        {
            string path = $"app/Membership/List/Status";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.DEFAULT);
            string content = (await response.Content.ReadAsStringAsync());
            return JsonConvert.DeserializeObject<List<ListItem>>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }
        public async Task<List<Membership>> Get_List()
        {
            string path = $"app/Membership/List";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.DEFAULT);
            string content = (await response.Content.ReadAsStringAsync());
            return JsonConvert.DeserializeObject<List<Membership>>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }
        public async Task<List<RetailItem>> Get_RetailItems()
        {
            string path = $"app/Membership/RetailItems";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.DEFAULT);
            string content = (await response.Content.ReadAsStringAsync());
            return JsonConvert.DeserializeObject<List<RetailItem>>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }
        public async Task<List<PersonCard>> Get_PersonCards(int fk_PersonMembership)
        {
            string path = $"app/Membership/personCard?fk_PersonMembership={fk_PersonMembership}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.DEFAULT);
            string content = (await response.Content.ReadAsStringAsync());
            return JsonConvert.DeserializeObject<List<PersonCard>>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }
        /// <summary>
        /// This looks up PersonCard rows by a card reference string, which is URL-encoded.
        /// Get_PersonCards above takes a numeric fk_PersonMembership instead.
        /// </summary>
        public async Task<List<PersonCard>> Get_PersonCards_Search(string cardRef)
        {
            string path = $"app/Membership/personCard/search?cardRef={HttpUtility.UrlEncode(cardRef)}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.DEFAULT);
            string content = (await response.Content.ReadAsStringAsync());
            return JsonConvert.DeserializeObject<List<PersonCard>>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }
        public async Task<List<Search>> Get_Search_CardPerson(string cardRef, bool includeRelated)
        {
            // A bool interpolated into a string renders as "True" or "False", so this query
            // carries includeRelated=True or includeRelated=False.
            string path = $"app/Membership/search/card/person?cardRef={HttpUtility.UrlEncode(cardRef)}&includeRelated={includeRelated}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.DEFAULT);
            string content = (await response.Content.ReadAsStringAsync());
            return JsonConvert.DeserializeObject<List<Search>>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }
        public async Task<List<Search>> Get_Search_Card(string cardRef, bool includeRelated)
        {
            string path = $"app/Membership/search/card?cardRef={HttpUtility.UrlEncode(cardRef)}&includeRelated={includeRelated}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.DEFAULT);
            string content = (await response.Content.ReadAsStringAsync());
            return JsonConvert.DeserializeObject<List<Search>>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }
        public async Task<List<Search>> Get_Search_Email(string emailAddress)
        {
            string path = $"app/Membership/Search/Email?emailAddress={HttpUtility.UrlEncode(emailAddress)}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.DEFAULT);
            string content = (await response.Content.ReadAsStringAsync());
            return JsonConvert.DeserializeObject<List<Search>>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }
        public async Task<List<Search>> Get_Search_PersonMembership(List<int> fk_PersonMemberships)
        {
            // The id list is turned into the fk_PersonMembershipCSV value by _JoinCSV and is not
            // passed through UrlEncode here.
            string path = $"app/Membership/search/personMembership?fk_PersonMembershipCSV={fk_PersonMemberships._JoinCSV()}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.DEFAULT);
            string content = (await response.Content.ReadAsStringAsync());
            return JsonConvert.DeserializeObject<List<Search>>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }
        /// <summary>
        /// ResetCache2 runs before the request is built, so it completes even if the PUT later
        /// throws. The request sends null content, so every input travels in the query string.
        /// </summary>
        public async Task<int> Put_Relationship(int fk_Person, int fk_PersonMembership, bool isChild = false)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string path = $"app/Membership/Relationship?fk_Person={fk_Person}&fk_PersonMembership={fk_PersonMembership}&isChild={isChild}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.PutAsync(path, null);
            string content = (await response.Content.ReadAsStringAsync());
            // The response body is expected to be a bare JSON integer, which is returned to the
            // caller as is.
            return JsonConvert.DeserializeObject<int>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None });
        }
        /// <summary>
        /// This is the removal counterpart of Put_Relationship. It uses the same path and the same
        /// two keys but omits isChild, and it also calls ResetCache2 first and returns the integer
        /// parsed from the body.
        /// </summary>
        public async Task<int> Delete_Relationship(int fk_Person, int fk_PersonMembership)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string path = $"app/Membership/Relationship?fk_Person={fk_Person}&fk_PersonMembership={fk_PersonMembership}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.DeleteAsync(path);
            string content = (await response.Content.ReadAsStringAsync());
            return JsonConvert.DeserializeObject<int>(content, new JsonSerializerSettings() { DateParseHandling = DateParseHandling.None }); ;
        }
        /// <summary>
        /// Unlike the relationship calls, this one carries its data in the request body.
        /// PutAsJsonAsync serializes the PatchData list as JSON, and CheckHttpResponse from the
        /// base class is awaited on the result instead of any body being parsed.
        /// </summary>
        public async Task Put_PersonMembership(List<WelraRix.Server.Database.BusinessObjects.DynamicFormsBO.PatchData> patchItems)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string path = $"app/Membership/PersonMembership";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(path, patchItems);
            await CheckHttpResponse(response);
        }
        /// <summary>
        /// The POST has no body and only the fk_PersonMembership query value. The caller gets
        /// nothing back beyond the completion of CheckHttpResponse.
        /// </summary>
        public async Task Post_Check_PersonMembership(int fk_PersonMembership)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            string path = $"app/Membership/check/PersonMembership?fk_PersonMembership={fk_PersonMembership}";
            var response = await App_Session.HttpClientDbApi.PostAsync(path, null);
            await CheckHttpResponse(response);
        }
        /// <summary>
        /// This method reads the body with ReadAsAsync instead of JsonConvert. The media
        /// formatter's own settings therefore apply, not the DateParseHandling.None used by the
        /// JsonConvert readers, and it passes the literal 600 to GetAsync.
        /// </summary>
        public async Task<Enumerations> Get_Enumerations()
        {
            string path = $"app/Membership/Enumerations";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, 600);
            var enumerations = await response.Content.ReadAsAsync<Enumerations>();
            return enumerations;
        }
        /// <summary>
        /// This also deserializes through ReadAsAsync, and it passes CacheTime.ACTION rather than
        /// DEFAULT. The local named enumerations holds a Dataset.
        /// </summary>
        public async Task<Dataset> Get_Dataset_PersonMembership(int fk_PersonMembership)
        {
            string path = $"app/Membership/Dataset/PersonMembership?fk_PersonMembership={fk_PersonMembership}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(path, (int)CacheTime.ACTION);
            var enumerations = await response.Content.ReadAsAsync<Dataset>();
            return enumerations;
        }
    }
}
