/*
 * Wraps the HTTP endpoints under app/Document, called through the shared
 * App_Session.HttpClientDbApi client. Each method builds a relative URI, with arguments placed
 * straight into the query string, then sends a GET, PUT or POST. The response body comes back in
 * one of four forms: a DataTable read with Newtonsoft.Json, a typed object read with ReadAsAsync,
 * a raw string, or an integer parsed with _Int. Every write method calls ResetCache2 on the shared
 * client before sending, and awaits CheckHttpResponse before reading the body. Among the reads,
 * only Get_Load calls CheckHttpResponse; the others parse whatever body the server returns.
 */
using DevExpress.XtraEditors;
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using static WelraRix.Server.Database.BusinessObjects.DocumentBO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Runtime.Remoting.Messaging;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelraRix.App.App_API.Document
{
    public class DocumentAPI : _Api_BASE
    {



        /// <summary>
        /// Uses a 10-second timeout, and templateName goes into the query unescaped. The response
        /// status is not checked, so the body is parsed whatever status comes back.
        /// </summary>
        public async Task<DataTable> Get_TestMergeData(string templateName)
        {
            string uri = $"app/Document/TestMergeData?templateName={templateName}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(uri, httpTimeout: 10);
            string content = await response.Content.ReadAsStringAsync();

            // With DateParseHandling.None, date-like JSON strings stay as strings instead of
            // becoming DateTime values. The DataTable columns therefore keep the text exactly as
            // the server sent it.
            var settings = new JsonSerializerSettings()
            {
                DateParseHandling = DateParseHandling.None,
            };

            return JsonConvert.DeserializeObject<DataTable>(content, settings);

        }



        /// <summary>
        /// The list of ids is turned into one query value by _JoinCSV. The body is parsed with the
        /// same date-preserving settings as Get_TestMergeData, again without checking the status.
        /// </summary>
        public async Task<DataTable> Get_MembershipData(List<int> Fk_PersonMemberships)
        {
            string uri = $"app/Document/MembershipData?Fk_PersonMemberships={Fk_PersonMemberships._JoinCSV()}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(uri, httpTimeout: 10);
            string content = await response.Content.ReadAsStringAsync();

            var settings = new JsonSerializerSettings()
            {
                DateParseHandling = DateParseHandling.None,
            };

            return JsonConvert.DeserializeObject<DataTable>(content, settings);

        }






        /// <summary>
        /// The endpoint is Loadx, not Load, and the call allows up to 300 seconds. The raw body
        /// string is returned without any parsing.
        /// </summary>
        public async Task<string> Get_Load(string templateName, string viewName)
        {
            string uri = $"app/Document/Loadx?template={templateName}&viewName={viewName}";

            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(uri, httpTimeout: 300);


            // A failed request is handled here before the body is returned as is.
            await CheckHttpResponse(response);
            string result = await response.Content.ReadAsStringAsync();
            return result;

        }



        /// <summary>
        /// Reads the body straight into a Doc with a 30-second timeout. No status check comes
        /// first.
        /// </summary>
        public async Task<WelraRix.Server.Database.BusinessObjects.DocumentBO.Doc> Get(int id)
        {
            string uri = $"app/Document?id={id}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(uri, httpTimeout: 30);
            WelraRix.Server.Database.BusinessObjects.DocumentBO.Doc result = await response.Content.ReadAsAsync<WelraRix.Server.Database.BusinessObjects.DocumentBO.Doc>();

            return result;
        }


        /// <summary>
        /// Sends the whole Doc as a JSON body to the same URI that Get reads from. The integer
        /// result is parsed from the plain response text by _Int.
        /// </summary>
        public async Task<int> Put(WelraRix.Server.Database.BusinessObjects.DocumentBO.Doc doc)
        {
            string uri = $"app/Document";
            // Every write method calls ResetCache2 before sending, so the call must stay ahead of
            // the request.
            App_Session.HttpClientDbApi.ResetCache2();
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(uri, doc);

            await CheckHttpResponse(response);

            var responseMessage = await response.Content.ReadAsStringAsync();
            return responseMessage._Int();
        }



        /// <summary>
        /// Returns ListItem entries for one template, with a 300-second timeout and no status
        /// check.
        /// </summary>
        public async Task<List<WelraRix.Server.Database.BusinessObjects.DocumentBO.ListItem>> Get_ViewNames(string templateName)
        {
            string uri = $"app/Document/ViewNames?template={templateName}";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(uri, httpTimeout: 300);
            List<ListItem> result = await response.Content.ReadAsAsync<List<WelraRix.Server.Database.BusinessObjects.DocumentBO.ListItem>>();
            return result;
        }



        /// <summary>
        /// Takes no arguments and returns the template ListItem list the same way Get_ViewNames
        /// does.
        /// </summary>
        public async Task<List<WelraRix.Server.Database.BusinessObjects.DocumentBO.ListItem>> Get_TemplateNames()
        {
            string uri = $"app/Document/TemplateNames";
            HttpResponseMessage response = await App_Session.HttpClientDbApi.GetAsync(uri, httpTimeout: 300);
            List<ListItem> result = await response.Content.ReadAsAsync<List<WelraRix.Server.Database.BusinessObjects.DocumentBO.ListItem>>();
            return result;
        }





        /// <summary>
        /// Posts with null content, so the id travels only in the query string. The integer result
        /// is read from the response text.
        /// </summary>
        public async Task<int> Post_EmailMembershipInvite(int fk_PersonMembershipPerson)
        {
            string uri = $"app/Document/Email/Membership/Invite?fk_PersonMembershipPerson={fk_PersonMembershipPerson}";
            App_Session.HttpClientDbApi.ResetCache2();
            var response = await App_Session.HttpClientDbApi.PostAsync(uri, null);

            await CheckHttpResponse(response);

            var responseMessage = await response.Content.ReadAsStringAsync();
            return responseMessage._Int();
        }





        /// <summary>
        /// Passes two ids in the query to the general membership email endpoint. Otherwise it
        /// follows the same post-check-parse order as the other email posts.
        /// </summary>
        public async Task<int> Post_PersonMembershipGeneral(int fk_PersonMembership, int fk_EmailTemplate)
        {
            string uri = $"app/Document/Email/Membership/general?fk_PersonMembership={fk_PersonMembership}&fk_EmailTemplate={fk_EmailTemplate}";
            App_Session.HttpClientDbApi.ResetCache2();
            var response = await App_Session.HttpClientDbApi.PostAsync(uri, null);

            await CheckHttpResponse(response);

            var responseMessage = await response.Content.ReadAsStringAsync();
            return responseMessage._Int();
        }





        /// <summary>
        /// Same shape as Post_EmailMembershipInvite, but takes a membership id and calls the
        /// Renewal route.
        /// </summary>
        public async Task<int> Post_EmailMembershipRenewal(int fk_PersonMembership)
        {
            string uri = $"app/Document/Email/Membership/Renewal?fk_PersonMembership={fk_PersonMembership}";
            App_Session.HttpClientDbApi.ResetCache2();
            var response = await App_Session.HttpClientDbApi.PostAsync(uri, null);

            await CheckHttpResponse(response);

            var responseMessage = await response.Content.ReadAsStringAsync();
            return responseMessage._Int();
        }



        /// <summary>
        /// Same shape again, this time calling the Registration route.
        /// </summary>
        public async Task<int> Post_EmailMembershipRegistration(int fk_PersonMembership)
        {
            string uri = $"app/Document/Email/Membership/Registration?fk_PersonMembership={fk_PersonMembership}";
            App_Session.HttpClientDbApi.ResetCache2();
            var response = await App_Session.HttpClientDbApi.PostAsync(uri, null);

            await CheckHttpResponse(response);

            var responseMessage = await response.Content.ReadAsStringAsync();
            return responseMessage._Int();
        }



        /// <summary>
        /// Takes a person id rather than a membership id and calls the Person/ResetPassword route.
        /// </summary>
        public async Task<int> Post_EmailResetPassword(int fk_Person)
        {
            string uri = $"app/Document/Email/Person/ResetPassword?fk_Person={fk_Person}";
            App_Session.HttpClientDbApi.ResetCache2();
            var response = await App_Session.HttpClientDbApi.PostAsync(uri, null);

            await CheckHttpResponse(response);

            var responseMessage = await response.Content.ReadAsStringAsync();
            return responseMessage._Int();
        }



        /// <summary>
        /// Unlike the other email posts, it sends the Email model as a JSON body. It also returns
        /// the response text unparsed rather than converting it to an int.
        /// </summary>
        public async Task<string> Post_Email(WelraRix.Server.Database.BusinessObjects.DocumentBO.Email model)
        {

            string uri = $"app/Document/Email";
            App_Session.HttpClientDbApi.ResetCache2();
            var response = await App_Session.HttpClientDbApi.PostAsJsonAsync(uri, model);

            await CheckHttpResponse(response);

            var responseMessage = await response.Content.ReadAsStringAsync();
            return responseMessage;
        }


    }
}
