using System;
using System.Net;
using WelraRix.App.Communication;
using WelraRix.DTO.Application;

namespace WelraRix.App.Data.OnlineBooking
{
    /// <summary>
    /// A booking made with an online provider from a legacy ticket: the provider's token, the
    /// ticket's data and what the provider is asked to do.
    /// </summary>
    public class OnlineBookingController2
    {
        public enum OnlineAction
        {
            CreateBooking,
            TransactionResult,
        }

        public OnlineAction Action { get; set; }

        /// <summary>
        /// The provider's address, accounts and transaction (Application_GetOnlineToken).
        /// </summary>
        public OnlineTokenDTO OnlineTokenDTO { get; set; }

        /// <summary>
        /// The legacy ticket the booking is for.
        /// </summary>
        public Vb6Data VbData { get; set; }

        public string OnlineCode_Operator { get; set; }

        public string OnlineCode_ProdCode { get; set; }

        /// <summary>
        /// How the request data is posted to the provider.
        /// </summary>
        public App_Communication.HttpRequestContentTypeE ContentType { get; set; } = App_Communication.HttpRequestContentTypeE.UrlEncoded;

        /// <summary>
        /// The booking the provider's page returned (its "ibis-result" element).
        /// </summary>
        public WelraRix.DTO.Public.AgentBookingDTO AgentBookingDTO { get; set; }

        /// <summary>
        /// The page shown while connecting or on an error: {style}, {message}, {RequestURL} and
        /// {padding} are filled in by the window.
        /// </summary>
        public string RequestSummaryHtml { get; set; } =
            "<html><head><style>{style}</style></head><body>{message}<p>{RequestURL}</p>{padding}</body></html>";
    }

    /// <summary>
    /// What the online booking window needs of a provider: the page, the data posted to it and
    /// the cookie that signs the request.
    /// </summary>
    public interface IOnlinebookingProvider
    {
        Cookie AuthCookie();
        string RequestPostData();
        Uri TargetUri { get; }
    }
}
