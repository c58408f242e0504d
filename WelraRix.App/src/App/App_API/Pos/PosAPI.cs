/*
 * Wraps the point-of-sale endpoints of the database web API for the app, using the shared
 * App_Session.HttpClientDbApi client. The Get methods put their arguments in the query string,
 * send a GET and deserialise the JSON body into business-object lists. The Put methods first call
 * ResetCache2 on the client, send a PUT whose values all travel in the query string with a null
 * body, run CheckHttpResponse, and then read the server's reply as a string.
 */
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using static WelraRix.Server.Database.BusinessObjects.PosBO;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

namespace WelraRix.App.App_API.Pos
{
    using Person = WelraRix.Server.Database.BusinessObjects.PosBO.Person;
    /// <summary>
    /// Keeps no state of its own: every call goes through the session-wide HTTP client, so changes
    /// to that client affect all of these methods.
    /// </summary>
    public class PosAPI : _Api_BASE
    {
        public async Task<List<PersonSettlement>> Get_PersonSettlement(int fk_Person)
        {
            var route = $"app/POS/person/settlement?fk_Person={fk_Person}";
            // The second GetAsync argument is 2 here and 10 for the transaction lookups, the same
            // kind of value as (int)CacheTime.ACTION used for gift vouchers.
            var response =
                    await
                            App_Session.HttpClientDbApi.GetAsync(route, 2);
            var result =
                    await
                            response.Content.ReadAsAsync<List<PersonSettlement>>();


            return result;
        }

        public async Task<List<Person>> Get_PersonsTransactions(List<int> fk_Persons)
        {
            // The list of ids is sent as one comma-separated parameter built by _JoinCSV, so the
            // server receives all persons in a single request.
            var route = $"app/POS/Persons/Transactions?fk_PersonCSV={fk_Persons._JoinCSV()}";
            var response =
                   await
                           App_Session.HttpClientDbApi.GetAsync(route, 10);
            var result =
                    await
                            response.Content.ReadAsAsync<List<Person>>();


            return result;
        }

        public async Task<List<Person>> Get_PersonsTransactionsIdentifiers(string identifierCSV)
        {
            // The identifier list arrives already comma-separated and is inserted into the route
            // exactly as given.
            var route = $"app/POS/Persons/Transactions/Identifiers?identifierCSV={identifierCSV}";
            var response =
                   await
                           App_Session.HttpClientDbApi.GetAsync(route, 10);
            var result =
                    await
                            response.Content.ReadAsAsync<List<Person>>();


            return result;
        }

        public async Task<List<GiftVoucher>> Get_GiftVouchers(int monthID)
        {
            var route = $"app/POS/GiftVouchers?monthID={monthID}";
            var response =
                    await
                            App_Session.HttpClientDbApi.GetAsync(route, (int)CacheTime.ACTION);
            var result =
                    await
                            response.Content.ReadAsAsync<List<GiftVoucher>>();


            return result;
        }

        public async Task<string> Put_GiftVoucher_Note(int fk_PosTransItem, string noteTxt)
        {
            // The client's cache is reset before the write, so later GETs made through the same
            // client are issued after the change.
            App_Session.HttpClientDbApi.ResetCache2();
            // The free text is URL-encoded because it sits in the query string; a note such as
            // "a&b" becomes "a%26b" and is not split into a second parameter.
            var route = $"app/POS/GiftVoucher/Note?fk_PosTransItem={fk_PosTransItem}&noteTxt={HttpUtility.UrlEncode(noteTxt)}";
            var response =
                    await
                            App_Session.HttpClientDbApi.PutAsync(route, null);


            // The response is checked before its body is deserialised.
            await this.CheckHttpResponse(response);

            var result =
                   await
                           response.Content.ReadAsAsync<string>();


            return result;
        }

        public async Task<string> Put_GiftVoucher_Recipient(int fk_PosTransItem, string recipientTxt)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            // Follows the same reset, encode, PUT and check order as the note update.
            var route = $"app/POS/GiftVoucher/Recipient?fk_PosTransItem={fk_PosTransItem}&recipientTxt={HttpUtility.UrlEncode(recipientTxt)}";
            var response =
                    await
                            App_Session.HttpClientDbApi.PutAsync(route, null);


            await this.CheckHttpResponse(response);

            var result =
                   await
                           response.Content.ReadAsAsync<string>();


            return result;
        }
        public async Task<string> Put_GiftVoucher_Message(int fk_PosTransItem, string messageTxt)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            // Follows the same reset, encode, PUT and check order as the note update.
            var route = $"app/POS/GiftVoucher/Message?fk_PosTransItem={fk_PosTransItem}&messageTxt={HttpUtility.UrlEncode(messageTxt)}";
            var response =
                    await
                            App_Session.HttpClientDbApi.PutAsync(route, null);


            await this.CheckHttpResponse(response);

            var result =
                   await
                           response.Content.ReadAsAsync<string>();


            return result;
        }

        public async Task<DateTime> Put_GiftVoucher_Expiry(int fk_PosTransItem, DateTime date)
        {
            App_Session.HttpClientDbApi.ResetCache2();
            // Only the date part is sent, formatted by _ToIsoFormatDateOnly.
            var route = $"app/POS/GiftVoucher/Expiry?fk_PosTransItem={fk_PosTransItem}&date={date._ToIsoFormatDateOnly()}";
            var response =
                    await
                            App_Session.HttpClientDbApi.PutAsync(route, null);


            await this.CheckHttpResponse(response);

            var result =
                    await
                            response.Content.ReadAsAsync<string>();


            // The server answers with an ISO date string, which is parsed back into a DateTime for
            // the caller.
            return DateTimeEx.FromIsoString(result);
        }
    }
}
