/*
 * Reads invoicing data and submits invoices through the shared App_Session.HttpClientDbApi client:
 * account info up to a production date, the tickets of one account up to that date, and a PUT that
 * creates an invoice and returns its key and result text. Dates go into the query string in
 * date-only form via _ToIsoFormatDateOnly.
 */
namespace WelraRix.App.App_API.Invoicing
{
    using WelraRix.App.Session;
    using WelraRix.Base.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using static WelraRix.App.App_API.Invoicing.InvoicingBO;

    public class InvoicingAPI : _Api_BASE
    {
        #region Get

        public async Task<AccountsInfo> Get_AccountsInfo(DateTime upToProdDate, int cacheDurationSecs = 60)
        {
            var requestUri = $"app/invoicing/accountsinfo" +
                             $"?&upToProdDate={upToProdDate._ToIsoFormatDateOnly()}";

            var response = await App_Session.HttpClientDbApi.GetAsync(requestUri, cacheDurationSecs);
            var accountsInfo = new AccountsInfo() { AccountInfoList = await response.Content.ReadAsAsync<List<AccountInfo>>() };
            // Builds the group list from the accounts themselves: one new AccountGroup per
            // distinct name, sorted by name, so accounts in groups B, A, B give [A, B]. Every
            // account needs a non-null AccountGroup for this grouping to run.
            accountsInfo.AccountGroupsList = accountsInfo.AccountInfoList.GroupBy(p => p.AccountGroup.AccountGroupName).Select(p => p.First()).Select(p => new AccountGroup() { AccountGroupName = p.AccountGroup.AccountGroupName }).OrderBy(p => p.AccountGroupName).ToList();

            return accountsInfo;
        }

        public async Task<List<TicketInfo>> Get_TicketsInfoForAccount(int pk_AccountId, DateTime upToProdDate)
        {
            var requestUri = $"app/invoicing/tickets" +
                             $"?pk_AccountId={pk_AccountId}" +
                             $"&upToProdDate={upToProdDate._ToIsoFormatDateOnly()}";

            // Zero is passed in the slot that Get_AccountsInfo fills from cacheDurationSecs.
            var response = await App_Session.HttpClientDbApi.GetAsync(requestUri, 0);
            var tickets = await response.Content.ReadAsAsync<List<TicketInfo>>();

            return tickets;
        }

        #endregion

        #region Put

        public async Task<InvoiceResult> Put_Invoice(InvoiceInfo invoiceInfo)
        {
            var requestUri = $"app/invoicing/invoice";
            var response = await App_Session.HttpClientDbApi.PutAsJsonAsync(requestUri, invoiceInfo);
            // The status is checked before the body is read, so a failed PUT is handled by
            // CheckHttpResponse before any InvoiceResult is built.
            await CheckHttpResponse(response);
            var invoiceResult = await response.Content.ReadAsAsync<InvoiceResult>();

            return invoiceResult;
        }

        #endregion
    }
}
