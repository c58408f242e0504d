/*
 * Serves requests passed as a two-dimensional string array whose rows hold a key in column 0 and a
 * value in column 1. Row 0 holds the function name, row 1 a user or server code, row 2 a listing
 * id, row 3 a URL, and rows 4 to 12 listing fields. RequestData dispatches on the function name,
 * lets GetSecureIndustryDbURL or GetListing update rows in place, and returns the same array. The
 * search and business functions return it unchanged, and both updates take credentials from
 * CreateUserName and CreatePassword.
 */
using WelraRix.App.Communication;
using WelraRix.Base.Extensions;
using WelraRix.Utility;
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace WelraRix.App.Helpers
{
    public static class IndustryDbHelper
    {
        #region Members
        const string UserNamePart_IndustryDB = "IndustryDB";
        const string URLPart_Logon = "/Account/LogOnEncrypt";

        #endregion

        #region Static Methods

        public static Object RequestData(Object data)
        {
            // Any other object type gives null here, and the index on the next line throws.
            string[,] dataArr = data as string[,];
            // Function names are matched in lower case, so "GetListing" and "getlisting" are the
            // same.
            string function = dataArr[0, 1].ToLower();

            switch (function)
            {
                case "getsecureurl":
                    GetSecureIndustryDbURL(dataArr);
                    // goto case reuses the return below, so the caller always gets back the array
                    // it passed.
                    goto case "selectbusiness";

                case "selectlisting":
                case "getlisting":
                    GetListing(dataArr);
                    goto case "selectbusiness";

                case "selectbusiness":
                case "getbusiness":
                case "search":
                    return dataArr;

                default:
                    throw new Exception("Unknown function call");
            }
        }
        #endregion

        #region Methods

        private static void GetSecureIndustryDbURL(string[,] dataArr)
        {
            
            string userName = dataArr[1, 1];
            string url = dataArr[3, 1];

            string secureUrl = "";

            WebClientEx webClient = new WebClientEx();
            UriBuilder builder = new UriBuilder(url);

            // UriBuilder supplies the scheme's default port when the URL names none, so an https
            // URL without a port still comes out with :443 in the logon URL.
            if (builder.Port == 0)
            {
                secureUrl = builder.Scheme + Uri.SchemeDelimiter + builder.Host + URLPart_Logon;
            }
            else
            {
                secureUrl = builder.Scheme + Uri.SchemeDelimiter + builder.Host + ":" + builder.Port + URLPart_Logon;
            }

            var urlBuilder = new UrlBuilder(secureUrl);
            // The original path goes in ReturnUrl; only the scheme, host and port of the input
            // form the logon URL itself.
            urlBuilder.AddQueryParam("ReturnUrl", builder.Path);
            urlBuilder.AddQueryParam("username", Encryption._Encrypt(CreateUserName(userName)));
            urlBuilder.AddQueryParam("password", Encryption._Encrypt(CreatePassword(userName)));

            // Overwrites row 3 in place; the caller reads the logon URL back from the returned
            // array.
            dataArr[3, 1] = urlBuilder.Url;
        }


        /// <summary>
        /// serverCode is not used; the result depends only on the constant.
        /// </summary>
        private static string CreateUserName(string serverCode)
        {            
            return (UserNamePart_IndustryDB + "." + UserNamePart_IndustryDB).ToLower();
        }

        /// <summary>
        /// Also ignores serverCode and depends only on the constant.
        /// </summary>
        private static string CreatePassword(string serverCode)
        {
            return (UserNamePart_IndustryDB + "." + UserNamePart_IndustryDB).ToLower();
        }

        /// <summary>
        /// Fetches the URL with the given credentials and converts the parsed JSON object into a
        /// string-to-string dictionary.
        /// </summary>
        private static Dictionary<string, string> RetrieveAsJson(string url, string userName, string password)
        {
            WebClientEx webClient = new WebClientEx();
            string res = webClient.SecureGet(url, userName, password);

            JavaScriptSerializer js = new JavaScriptSerializer();
            object parsed = js.DeserializeObject(res);

            return js.ConvertToType<Dictionary<string, string>>(parsed);
        }


        private static void GetListing(string[,] dataArr)
        {
            string listingId = dataArr[2, 1];
            string url = dataArr[3, 1];

            string userName = CreateUserName(dataArr[1,1]);
            string password = CreatePassword(dataArr[1,1]);

            //Fetch Listing
            var listing = RetrieveAsJson(url + listingId + "?format=json", userName, password);
            
            if (listing != null)
            {
                // Each key in column 0 from row 4 on is looked up in the listing, but the value
                // goes to the fixed row for that key name, not to row i. Keys outside the switch
                // or absent from the listing leave rows unchanged.
                for (int i = 4; i < dataArr.GetLength(0); i++)
                {
                    string key = dataArr[i, 0];

                    if (!key._NullOrEmpty())
                    {
                        string value = "";

                        if(listing.TryGetValue(key, out value))
                        {
                            switch (key)
                            {
                                case "ContactName":
                                    dataArr[4, 1] = value;
                                    break;

                                case "Phone":
                                    dataArr[5, 1] = value;
                                    break;

                                case "Fax":
                                    dataArr[6, 1] = value;
                                    break;

                                case "Email":
                                    dataArr[7, 1] = value;
                                    break;

                                case "Web":
                                    dataArr[8, 1] = value;
                                    break;

                                case "ProductName":
                                    dataArr[9, 1] = value;
                                    break;

                                case "Type":
                                    dataArr[10, 1] = value;
                                    break;

                                case "Addr1":
                                    dataArr[11, 1] = value;
                                    break;

                                case "Addr2":
                                    dataArr[12, 1] = value;
                                    break;
                            }
                        }
                    }
                }
            }
            return;

            
        }

        #endregion
    }
}
