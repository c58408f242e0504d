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
