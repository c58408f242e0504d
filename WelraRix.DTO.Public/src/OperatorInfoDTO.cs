/*
 * Describes an operator for public display: company contact details, policy texts, and lists of
 * contacts, products, sectors and settings. Three lists share the WebSetting shape, an ID with a
 * key and value, so countries and extra info are held as plain key-value pairs. The constructor
 * creates all six lists empty, and redirection fields let the request point at another server's
 * account.
 */
using System.Collections.Generic;

namespace WelraRix.DTO.Public {
    public class OperatorInfoDTO : BaseDTO {

        /// <summary>
        /// Every list is created here so code can add entries without first checking for null.
        /// </summary>
        public OperatorInfoDTO() {
            Contacts = new List<Contact>();
            Products = new List<Product>();
            Sectors = new List<Sector>();
            WebSettings = new List<WebSetting>();
            CountryList = new List<WebSetting>();
            ExtraInfoList = new List<WebSetting>();
        }

        //Redirect
        public string RedirectionServerCode { get; set; }
        public string RedirectionPassword { get; set; }
        public string RedirectionAccount { get; set; }

        public string CompanyName { get; set; }
        public string PhoneNum { get; set; }
        public string Email { get; set; }
        public string ProductSummary { get; set; }

        /// <summary>
        /// These are operator-wide texts; each Product carries its own CancellationPolicy,
        /// TripAdvice and Disclaimer, and nothing in this class chooses between the two.
        /// </summary>
        public string CancellationPolicy { get; set; }
        public string TripAdvice { get; set; }
        public string Disclaimer { get; set; }

        public List<Contact> Contacts { get; set; }
        public List<Product> Products { get; set; }
        public List<Sector> Sectors { get; set; }
        public List<WebSetting> WebSettings { get; set; }
        public List<WebSetting> CountryList { get; set; }
        public List<WebSetting> ExtraInfoList { get; set; }
        
        public class Contact {
            public string ContactCode { get; set; }
            public string ContactName { get; set; }
            public string AddressStreet { get; set; }
            public string AddressCity { get; set; }
            public string AddressPostCode { get; set; }
            public string AddressRegion { get; set; }
            public string Staff { get; set; }
            public string Phone { get; set; }
            public string Email { get; set; }
            public string Website { get; set; }
            public string gkContactCode { get; set; }
        }

        public class Product {
            public int ID { get; set; } 
            public string Code { get; set; }     
            public string Name { get; set; }    
            public string Description { get; set; } 
            public string GoogleMapURL { get; set; }
            /// <summary>
            /// A product's gkContactCode is a plain string, not a reference to a Contact object, so
            /// matching it against Contacts is left to the caller.
            /// </summary>
            public string gkContactCode { get; set; }
            public string CancellationPolicy { get; set; }
            public string TripAdvice { get; set; }
            public string Disclaimer { get; set; }
        }

        public class Sector {
            public int ID { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Note { get; set; }
        }

        public class WebSetting {
            public int ID { get; set; }
            public string Key { get; set; }
            public string Value { get; set; }
        }

    }

}
