/*
 * Builds the outgoing request for an online booking exchange and maps data received from an
 * external caller into the token DTO. OnlineExchangeController2 produces three parts of one
 * request: TargetUri picks the endpoint from Action, AuthCookie builds a signed query-string
 * cookie scoped to that endpoint's host, and RequestPostData builds the form body; all of them
 * read Action and OnlineTokenDTO, which need to be in place before calling. Vb6Helper reads a
 * positional object array into Vb6Data and then copies it into OnlineTokenDTO.SourceData. The
 * remaining classes are plain data holders for transactions.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Web;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using Newtonsoft.Json;
 
namespace WelraRix.App.Data.OnlineBooking
{
    public class OnlineExchangeController2 : OnlineBookingController2, IOnlinebookingProvider
    {       
        /// <summary>
        /// Collects the cookie fields in an empty collection from HttpUtility.ParseQueryString,
        /// whose ToString later encodes them as a URL-encoded key=value&amp;key=value string. A
        /// fresh GUID salt is drawn on each call and fed to CreateHashSignature, so each call
        /// yields a new salt and signature.
        /// </summary>
        public System.Net.Cookie AuthCookie()
        {
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();

            var nv = HttpUtility.ParseQueryString(string.Empty);
            string salt = Guid.NewGuid().ToString();
            string creationUtc = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff");
            nv["now"] = DateTime.Now._ToIsoFormatDateOnly();
            nv["ibis-system-code"] = App.Session.IbisServerCode;
            nv["creation-utc"] = creationUtc;
            nv["app"] = assemblyName.Name;
            nv["version"] = string.Format("{0}.{1}.{2}.{3}", assemblyName.Version.Major, assemblyName.Version.Minor, assemblyName.Version.Build, assemblyName.Version.Revision);
            nv["salt"] = salt;
            nv["logon-guid"] = App.Session.LogonGuid;

            // The device is looked up by the till name from settings; if none matches, the cookie
            // carries no device or location fields at all.
            var device = App.Cache.DB.Device
                .Where(p => p.DeviceName == App.Root.Settings.TillName)
                .FirstOrDefault();

            if (device != null)
            {
                nv["device-name"] = device.DeviceName;
                var location = App.Cache.DB.Location
                .Where(p => p.PrimaryKey == (device.Fk_Location ?? 0)).FirstOrDefault();
                if (location != null)
                {
                    // Location fields are sent only when the device's location is not the one with
                    // the lowest primary key; for example with locations 1, 4 and 7 a device at 1
                    // sends none, while a device at 4 sends its name and id 4. First cannot throw
                    // here because a matching location was just found.
                    var firstLocation = App.Cache.DB.Location.OrderBy(p => p.PrimaryKey).First();
                    if (firstLocation.PrimaryKey != location.PrimaryKey)
                    {
                        nv["location-name"] = location.LocationName;
                        nv["location-id"] = location.PrimaryKey.ToString();
                    }
                }
            }

            nv["signature"] = OnlineTokenDTO.RemotePassword.CreateHashSignature(salt);

            string cookieValue = nv.ToString();
            // The cookie domain comes from TargetUri.Host, so it follows the endpoint chosen by
            // Action when this call is made.
            var cookie = new System.Net.Cookie("ibis-app-easyticket", cookieValue)
            {
                Domain = TargetUri.Host,
            };
            return cookie;
        }

        /// <summary>
        /// Returns the form body as a URL-encoded query string; TransactionGUID is always present,
        /// and every other field is added only for CreateBooking, so other actions send just the
        /// GUID.
        /// </summary>
        public string RequestPostData()
        {
            var nv = HttpUtility.ParseQueryString(string.Empty);

            nv["TransactionGUID"] = OnlineTokenDTO.TransactionGUID;


            if (Action == OnlineAction.CreateBooking)
            {
                nv["VoucherID"] = VbData.TourBookID.ToString();
                nv["OperatorCode"] = OnlineCode_Operator;
               
                    nv["ServerCode"] = VbData.ServerCode;
                
                // Both names are left out if either matches its placeholder under _Same: FirstName
                // "New" with LastName "Smith" sends no names, while "Ann" with "Smith" sends both.
                if (!VbData.FirstName._Same("New", true) && !VbData.LastName._Same("Ticket", true))
                {
                    nv["FirstName"] = VbData.FirstName;
                    nv["LastName"] = VbData.LastName;
                }
                nv["CustomerEmail"] = VbData.CustEmail;
                nv["CustomerPhone"] = VbData.CustPhone;
                nv["ProductDate"] = VbData.ProductDate._ToIsoFormat();
                nv["ProductCode"] = OnlineCode_ProdCode;
                nv["LegacyAccount"] = OnlineTokenDTO.LegacyAccount;
                nv["LegacyPassword"] = OnlineTokenDTO.LegacyPassword;

            }
            return nv.ToString();
        }


        /// <summary>
        /// Builds a new Uri on each read with the current local time in the now parameter:
        /// CreateBooking posts to ProviderUrl itself, every other action to
        /// ProviderUrl/TransactionResult.
        /// </summary>
        public  Uri TargetUri
        {
            get
            {
                if (Action == OnlineAction.CreateBooking)
                {
                    return new Uri($@"{OnlineTokenDTO.ProviderUrl}?now={DateTime.Now._ToIsoFormat()}");

                }
                else
                    return new Uri($@"{OnlineTokenDTO.ProviderUrl}/TransactionResult?now={DateTime.Now._ToIsoFormat()}");

            }

        }

        public OnlineExchangeController2()
        {
        }
    }

    [Serializable]
    public class OnlineTransactionObj
    {
        public int OnlineTransactionID { get; set; }
        public string TransactionGUID { get; set; }
        public int TourBookID { get; set; }
        public int Version { get; set; }

        public string AgentKey { get; set; }
        public string AgentPassword { get; set; }
        public string GkCustomerCode { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MarketingRegion { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerEmail { get; set; }
        public string ProdCode { get; set; }
        public DateTime ProdDate { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndDate { get; set; }
        public string OnlineBaseURL { get; set; }
        public int OnlineServerID { get; set; }
        public string OnlineReference { get; set; }
        public string LocationCode { get; set; }
        public string AccountCode { get; set; }
        public bool IsActivity { get; set; }

    }

    public class OnlineTransactionSimpleObj
    {
       
        public string TransactionGUID { get; set; }
        public string SupplierReference{ get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime StartDate { get; set; }
        public int Nights { get; set; }
        public string BookingSummary { get; set; }
    }

    public class Vb6Data
    {
        public string ReturnValue { get; set; }
        public int OnlineTransactionID { get; set; }
        public int TourBookID { get; set; }
        public string TransactionGUID { get; set; }
        public string OnlineReference { get; set; }
        public int OnlineServerID { get; set; }
        public string OnlineCode { get; set; }
        public string IbisProdCode { get; set; }
        public string ServerCode { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime ProductDate { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndDate { get; set; }
        public string GkCustomerCode { get; set; }
        public string CustEmail { get; set; }
        public string CustPhone { get; set; }
        public string ProdiCode { get; set; }
        public int TicketStatus { get; set; }
    }

    class Vb6Helper
    {
        /// <summary>
        /// Expects an object[] whose slots line up by position; anything else fails the cast with
        /// InvalidCastException. Slots 1, 2, 5 and 20 are unboxed with direct int casts, so they
        /// must hold boxed int values, while strings and dates go through Convert. Slots 17 and 18
        /// are not read, and OnlineReference comes from slot 4 while OnlineServerID comes from slot
        /// 5.
        /// </summary>
        public static Vb6Data ReadVbData(object dataArray)
        {
            var array = (object[])dataArray;
            return new Vb6Data()
            {
                ReturnValue = Convert.ToString(array[0]),
                OnlineTransactionID = (int)array[1],
                TourBookID = (int)array[2],
                TransactionGUID = Convert.ToString(array[3]),
                OnlineServerID = (int)array[5],
                OnlineReference = Convert.ToString(array[4]),
                OnlineCode = Convert.ToString(array[6]),
                IbisProdCode = Convert.ToString(array[7]),
                ServerCode = Convert.ToString(array[8]),
                FirstName = Convert.ToString(array[9]),
                LastName = Convert.ToString(array[10]),
                ProductDate = Convert.ToDateTime(array[11]),
                StartTime = Convert.ToDateTime(array[12]),
                EndDate = Convert.ToDateTime(array[13]),
                GkCustomerCode = Convert.ToString(array[14]),
                CustEmail = Convert.ToString(array[15]),
                CustPhone = Convert.ToString(array[16]),
                ProdiCode = Convert.ToString(array[19]),
                TicketStatus = (int)array[20]
            };
        }

        /// <summary>
        /// Replaces any existing SourceData with a new object, copies every Vb6Data field into it
        /// and returns the same dto instance it was given, so the caller's object is changed in
        /// place.
        /// </summary>
        public static OnlineTokenDTO Copy(Vb6Data sourceData, OnlineTokenDTO dto)
        {
            dto.SourceData = new OnlineTokenDTO.SourceDataObj();
            dto.SourceData.ReturnValue =sourceData.ReturnValue                 ;
            dto.SourceData.OnlineTransactionID =sourceData.OnlineTransactionID ;
            dto.SourceData.TourBookID =sourceData.TourBookID                   ;
            dto.SourceData.TransactionGUID =sourceData.TransactionGUID         ;
            dto.SourceData.OnlineServerID =sourceData.OnlineServerID           ;
            dto.SourceData.OnlineReference =sourceData.OnlineReference         ;
            dto.SourceData.OnlineCode =sourceData.OnlineCode                   ;
            dto.SourceData.IbisProdCode =sourceData.IbisProdCode               ;
            dto.SourceData.ServerCode =sourceData.ServerCode                   ;
            dto.SourceData.FirstName = sourceData.FirstName                     ;
            dto.SourceData.LastName =sourceData.LastName                       ;
            dto.SourceData.ProductDate =sourceData.ProductDate                 ;
            dto.SourceData.StartTime =sourceData.StartTime                     ;
            dto.SourceData.EndDate =sourceData.EndDate                         ;
            dto.SourceData.GkCustomerCode =sourceData.GkCustomerCode           ;
            dto.SourceData.CustEmail =sourceData.CustEmail                     ;
            dto.SourceData.CustPhone =sourceData.CustPhone                     ;
            dto.SourceData.ProdiCode =sourceData.ProdiCode                     ;
            dto.SourceData.TicketStatus =sourceData.TicketStatus               ;

            return dto;
        }
    }
}
