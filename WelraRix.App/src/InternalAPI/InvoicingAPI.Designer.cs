using System.Net.Http;
using WelraRix.App.App_API;

namespace WelraRix.InternalAPI
{

    public class InvoicingAPI : _ApiBASE // Do not change as code is auto-generated
    {
        #region Constructor & Root
        /// <summary>
        /// Root path of this API resource
        /// </summary>
        private const string _ApiRoot = "api/app/Invoicing";

        private NxHttpClient _httpClient;
        public InvoicingAPI(NxHttpClient httpClient) // Do not change as code is auto-generated
        {
            _httpClient = httpClient;
        }
        #endregion

        // Generated from: (ObjectName=spIID_Ticket_GetAccountsForInvoicing, MethodType=Get, MethodName=Get_AccountsInfoForTicketInvoicing, Endpoint=Ticket/accountsinfo, Visibility=Public) on Sunday, 21 May 2023 11:58
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.InvoicingBO.AccountInfo>> Get_AccountsInfoForTicketInvoicing(System.DateTime upToProdDate) {

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("upToProdDate", FormatIsoDate(upToProdDate));
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/accountsinfo?{queryString.ToString()}";

            var response = await _httpClient.GetAsync(path, 0);
            var output = await response.Content.ReadAsAsync<System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.InvoicingBO.AccountInfo>>();

            return output;
        }
        

        // Generated from: (ObjectName=spIID_Account_GetAccountsForInvoicing2, MethodType=Get, MethodName=Get_AccountsInfo2, Endpoint=accountsInfo2, Visibility=Public) on Sunday, 12 October 2023 14:59

        public async System.Threading.Tasks.Task<WelraRix.Server.Database.BusinessObjects.InvoicingBO.AccountsInfo> Get_AccountsInfo2(System.DateTime upToProdDate) {

            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("upToProdDate", FormatIsoDate(upToProdDate));
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/accountsInfo2?{queryString.ToString()}";

            var response = await _httpClient.GetAsync(path, 0);
            var output = await response.Content.ReadAsAsync<WelraRix.Server.Database.BusinessObjects.InvoicingBO.AccountsInfo>();

            return output;
        }

        // Generated from: (ObjectName=spIID_Ticket_GetTicketsForInvoicing, MethodType=Get, MethodName=Get_TicketsForInvoicing, Endpoint=Ticket/tickets, Visibility=Public) on Sunday, 21 May 2023 11:58
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.InvoicingBO.TicketInfo>> Get_TicketsForInvoicing(int pk_AccountId, System.DateTime upToProdDate) {

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("pk_AccountId", pk_AccountId.ToString());
            queryString.Add("upToProdDate", FormatIsoDate(upToProdDate));
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/tickets?{queryString.ToString()}";

            var response = await _httpClient.GetAsync(path, 0);
            var output = await response.Content.ReadAsAsync<System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.InvoicingBO.TicketInfo>>();

            return output;
        }

    // Generated from: (ObjectName=spIID_Invoicing_GetDebtorItemslist, MethodType=Get, MethodName=Get_DebtorItems2, Endpoint=DebtorItems2, Visibility=Public, HasStoredProcedure=True, StoredProcedure=spIID_Invoicing_GetDebtorItemslist) on Sunday, 21 May 2023 11:58
    public async System.Threading.Tasks.Task<System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.InvoicingBO.InvoiceItem>> Get_DebtorItems2(System.DateTime untilDate, string businessUnitsCSV) {

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("untilDate", FormatIsoDate(untilDate));
            queryString.Add("businessUnitsCSV", businessUnitsCSV);
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/DebtorItems2?{queryString.ToString()}";

            var response = await _httpClient.GetAsync(path, 0);
            var output = await response.Content.ReadAsAsync<System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.InvoicingBO.InvoiceItem>>();

            return output;
        }

    // Generated from: (ObjectName=spIID_Invoicing_GetCreditorItemslist, MethodType=Get, MethodName=Get_CreditorItems, Endpoint=CreditorItems, Visibility=Public, HasStoredProcedure=True, StoredProcedure=spIID_Invoicing_GetCreditorItemslist) on Sunday, 21 May 2023 11:58
    public async System.Threading.Tasks.Task<System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.InvoicingBO.InvoiceItem>> Get_CreditorItems(System.DateTime untilDate, string businessUnitsCSV) {

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("untilDate", FormatIsoDate(untilDate));
            queryString.Add("businessUnitsCSV", businessUnitsCSV);
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/CreditorItems?{queryString.ToString()}";

            var response = await _httpClient.GetAsync(path, 0);
            var output = await response.Content.ReadAsAsync<System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.InvoicingBO.InvoiceItem>>();

            return output;
        }

        // Generated from: (ObjectName=spIID_Invoice_GetInvoicelist, MethodType=Get, MethodName=Get_InvoiceList, Endpoint=InvoiceList, Visibility=Public, HasStoredProcedure=True, StoredProcedure=spIID_Invoice_GetInvoicelist) on Sunday, 21 May 2023 11:58
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.InvoicingBO.Invoice>> Get_InvoiceList(int monthID, string businessUnitsCSV) {

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("monthID", monthID.ToString());
            queryString.Add("businessUnitsCSV", businessUnitsCSV);
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/InvoiceList?{queryString.ToString()}";

            var response = await _httpClient.GetAsync(path, 0);
            var output = await response.Content.ReadAsAsync<System.Collections.Generic.List<WelraRix.Server.Database.BusinessObjects.InvoicingBO.Invoice>>();

            return output;
        }

        // Generated from: (ObjectName=spIID_Invoice_GetInvoicePDF, MethodType=Get, MethodName=Get_InvoicePDF, Endpoint=InvoicePDF, Visibility=Public, HasStoredProcedure=True, StoredProcedure=spIID_Invoice_GetInvoicePDF) on Sunday, 21 May 2023 11:58
        public async System.Threading.Tasks.Task<WelraRix.Server.Database.BusinessObjects.InvoicingBO.Invoice> Get_InvoicePDF(int fk_Invoice) {

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("fk_Invoice", fk_Invoice.ToString());
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/InvoicePDF?{queryString.ToString()}";

            var response = await _httpClient.GetAsync(path, 0);
            var output = await response.Content.ReadAsAsync<WelraRix.Server.Database.BusinessObjects.InvoicingBO.Invoice>();

            return output;
        }

        // Generated from: (ObjectName=spIID_Invoice_GetItineraryProformaInvoicePDF, MethodType=Get, MethodName=Get_ItineraryProformaInvoicePDF, Endpoint=ItineraryProformaInvoicePDF, Visibility=Public, HasStoredProcedure=True, StoredProcedure=spIID_Invoice_GetItineraryProformaInvoicePDF) on Sunday, 21 May 2023 11:58
        public async System.Threading.Tasks.Task<WelraRix.Server.Database.BusinessObjects.InvoicingBO.ProformaInvoice> Get_ItineraryProformaInvoicePDF(int fk_Itinerary, int fk_Account, int fk_BusinessUnit = 0) {

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("fk_Itinerary", fk_Itinerary.ToString());
            queryString.Add("fk_Account", fk_Account.ToString());
            queryString.Add("fk_BusinessUnit", fk_BusinessUnit.ToString());
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/ItineraryProformaInvoicePDF?{queryString.ToString()}";

            var response = await _httpClient.GetAsync(path, 0);
            var output = await response.Content.ReadAsAsync<WelraRix.Server.Database.BusinessObjects.InvoicingBO.ProformaInvoice>();

            return output;
        }

        // Generated from: (ObjectName=spIW_Invoice_PutInvoice, MethodType=Put, MethodName=Put_Invoice, Endpoint=invoice, Visibility=Public, HasStoredProcedure=True, StoredProcedure=spIW_Invoice_PutInvoice) on Sunday, 21 May 2023 11:58
        [System.Obsolete("Use 'Put_Invoices'")]
        public async System.Threading.Tasks.Task<WelraRix.Server.Database.BusinessObjects.InvoicingBO.InvoiceResult> Put_Invoice(WelraRix.Server.Database.BusinessObjects.InvoicingBO.InvoiceInfo invoiceInfo) {

            // Reset the cache
            _httpClient.ResetCache2();

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/invoice?{queryString.ToString()}";

            var response = await _httpClient.PutAsJsonAsync(path, invoiceInfo);
            await this.CheckHttpResponse(response);
            var output = await response.Content.ReadAsAsync<WelraRix.Server.Database.BusinessObjects.InvoicingBO.InvoiceResult>();

            return output;
        }

        // Generated from: (ObjectName=spIW_Invoices_PutInvoices, MethodType=Put, MethodName=Put_Invoices, Endpoint=Invoices, Visibility=Public, HasStoredProcedure=True, StoredProcedure=spIW_Invoices_PutInvoices) on Sunday, 21 May 2023 11:58
        public async System.Threading.Tasks.Task<int> Put_Invoices(WelraRix.Server.Database.BusinessObjects.InvoicingBO.InvoiceBatch model) {

            // Reset the cache
            _httpClient.ResetCache2();

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Invoices?{queryString.ToString()}";

            var response = await _httpClient.PutAsJsonAsync(path, model);
            await this.CheckHttpResponse(response);
            var output = await response.Content.ReadAsAsync<int>();

            return output;
        }

        // Generated from: (ObjectName=spIID_Invoice_GenerateEmail, MethodType=Post, MethodName=Post_Email, Endpoint=Email, Visibility=Public, HasStoredProcedure=True, StoredProcedure=spIID_Invoice_GenerateEmail) on Sunday, 21 May 2023 11:58
        public async System.Threading.Tasks.Task<int> Post_Email(WelraRix.Server.Database.BusinessObjects.InvoicingBO.DoEmail model) {

            // Reset the cache
            _httpClient.ResetCache2();

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/Email?{queryString.ToString()}";

            var response = await _httpClient.PostAsJsonAsync(path, model);
            await this.CheckHttpResponse(response);
            var output = await response.Content.ReadAsAsync<int>();

            return output;
        }

        // Generated from: (ObjectName=spIID_Invoice_GenerateProformaEmail, MethodType=Post, MethodName=Post_EmailProformaInvoice, Endpoint=EmailProformaInvoice, Visibility=Public, HasStoredProcedure=True, StoredProcedure=spIID_Invoice_GenerateProformaEmail) on Sunday, 21 May 2023 11:58
        public async System.Threading.Tasks.Task<string> Post_EmailProformaInvoice(WelraRix.Server.Database.BusinessObjects.InvoicingBO.ProformaInvoice model) {

            // Reset the cache
            _httpClient.ResetCache2();

            // Append any parameters to URL
            var queryString = System.Web.HttpUtility.ParseQueryString(string.Empty);
            queryString.Add("ApiVer", ApiVersion);
            var path = $"{_ApiRoot}/EmailProformaInvoice?{queryString.ToString()}";

            var response = await _httpClient.PostAsJsonAsync(path, model);
            await this.CheckHttpResponse(response);
            var output = await response.Content.ReadAsAsync<string>();

            return output;
        }
    }
}
