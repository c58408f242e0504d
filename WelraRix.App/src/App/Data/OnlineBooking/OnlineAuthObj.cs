/*
 * Holds the API key, client key, salt and signature that CreateAuthData builds for each online
 * request.
 */
namespace WelraRix.App.Data.OnlineBooking
{
    using System;

    public class OnlineAuthObj
    {
        public String ApiKey { get; set; }
        public String Salt { get; set; }
        public String Signature { get; set; }
        public String ClientKey { get; set; }
    }
}
