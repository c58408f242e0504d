/*
 * Client calls for the text-message endpoints of the database API, sent through
 * App_Session.HttpClientDbApi. Each method builds a relative path and sends either a GET or a PUT
 * with a JSON body. It then hands the reply to the inherited CheckHttpResponse, which throws
 * ApiException on a failure status, and reads the body as one of the DTO types nested in
 * TextMessageBO. The methods keep no state of their own, so the session's client must already
 * resolve these relative paths before any call.
 */
using WelraRix.App.Session;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Public;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using static WelraRix.App.App_API.TextMessage.TextMessageBO;

namespace WelraRix.App.App_API.TextMessage
{
    public class TextMessageApi : _Api_BASE
    {
        public async Task<List<TextMessageTemplate>> Get_TemplatesForType(eTemplateType templateType)
        {
            // An enum interpolates by its name, so eTemplateType.BookingConfirmation is sent as
            // type=BookingConfirmation, not as 1.
            string path = $"app/textmessage/templates?type={templateType}";

            // The GET methods here call CheckHttpResponse, so a failure status throws before the
            // JSON read.
            var response = await App_Session.HttpClientDbApi.GetAsync(path);

            await CheckHttpResponse(response);
            List<TextMessageTemplate> templates = await response.Content.ReadAsAsync<List<TextMessageTemplate>>();
            return templates;
        }

        public async Task<List<TextMessageDetail>> Get_MessagesForBookingConfirmation(int bookID)
        {
            string path = $"app/textmessage/messages/bookingconfirmation?bookID={bookID}";
            var response = await App_Session.HttpClientDbApi.GetAsync(path);

            await CheckHttpResponse(response);
            List <TextMessageDetail> details = await response.Content.ReadAsAsync<List<TextMessageDetail>>();
            return details;
        }

        public async Task<List<TextMessageDetail>> Get_MessagesForBookingConfirmationII(int bookID, string personName, string phoneNumber)
        {

            // Name and phone are escaped so spaces, '+' or '&' survive as query values, e.g. "+61
            // 4" is sent as %2B61%204; null is sent as an empty value.
            string path = $"app/textmessage/messages/bookingconfirmationII?bookID={bookID}&personName={Uri.EscapeDataString(personName ?? "")}&phoneNumber={Uri.EscapeDataString(phoneNumber ?? "")}";
            var response = await App_Session.HttpClientDbApi.GetAsync(path);

            await CheckHttpResponse(response);
            List<TextMessageDetail> details = await response.Content.ReadAsAsync<List<TextMessageDetail>>();
            return details;
        }

        public async Task<List<CommunicationDetail>> Get_PhoneDetailsForBookings(List<int> bookIDs)
        {
            // All booking IDs go in one request, joined by _JoinCSV into the single bookIdCSV
            // query value.
            string formatted_BookIDs = bookIDs._JoinCSV();
            string path = $"app/textmessage/phonedetails?bookIdCSV={formatted_BookIDs}";
            var response = await App_Session.HttpClientDbApi.GetAsync(path);

            await CheckHttpResponse(response);
            List<CommunicationDetail> details = await response.Content.ReadAsAsync<List<CommunicationDetail>>();
            return details;
        }

        public async Task<TextMessageDetail> Put_SendTextMessage(TextMessageDetail detail)
        {
            string path = $"app/textmessage/sendmessage";
            // The detail is serialized as the JSON body of a PUT; the object read back from the
            // reply is returned, and the argument itself is not changed here.
            HttpResponseMessage response = await App_Session.HttpClientDbApi.PutAsJsonAsync<TextMessageDetail>(path, detail);            
            await CheckHttpResponse(response);
            TextMessageDetail details = await response.Content.ReadAsAsync<TextMessageDetail>();
            return details;
        }

        public async Task<List<CommunicationDetail>> Put_SendMultipleTextMessages(List<CommunicationDetail> details, int templateId, string adHocMergeText, eCommunicationType communicationType)
        {
            string path = $"app/textmessage/sendmultiplemessages";
            // The rows and the send options travel together in one envelope, so every row shares
            // the same template, merge text and communication type.
            CommunicationDetails commDetails = new CommunicationDetails() { Details = details, TemplateID = templateId, AdHocMergeText = adHocMergeText, CommunicationType = communicationType };
            HttpResponseMessage response = await App_Session.HttpClientDbApi.PutAsJsonAsync(path, commDetails);
            await CheckHttpResponse(response);
            // The reply is read as a new list; the CommunicationDetail objects passed in are not
            // updated by this method.
            List<CommunicationDetail> detailsUpdated = await response.Content.ReadAsAsync<List<CommunicationDetail>>();
            return detailsUpdated;        
        }        
    }
}
