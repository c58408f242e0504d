/*
 * Describes an operator: company contact details, policy and advice texts, and lists of contacts,
 * products, sectors and key-value settings. Country and extra-info lists reuse the WebSetting key
 * and value shape instead of a type of their own. Redirection fields carry server, password and
 * account details beside the request.
 */
using System.Collections.Generic;

namespace WelraRix.DTO.Public
{
    public class OperatorInfoDTO : BaseDTO
    {
        /// <summary>
        /// All six lists start empty, so callers can add items or loop over them without a null
        /// check.
        /// </summary>
        public OperatorInfoDTO()
        {
            Contacts = new List<Contact>();
            Products = new List<Product>();
            Sectors = new List<Sector>();
            WebSettings = new List<WebSetting>();
            CountryList = new List<WebSetting>();
            ExtraInfoList = new List<WebSetting>();
        }
        public string RedirectionServerCode { get; set; }
        public string RedirectionPassword { get; set; }
        public string RedirectionAccount { get; set; }
        public string CompanyName { get; set; }
        public string PhoneNum { get; set; }
        public string Email { get; set; }
        public string ProductSummary { get; set; }
        /// <summary>
        /// CancellationPolicy, TripAdvice and Disclaimer also appear on each Product, so they can
        /// be set per product alongside the operator text; nothing here picks which applies.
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


        public class Contact
        {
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
        public class Product
        {
            /// <summary>
            /// Product has both an int ID and a string Code; nothing here enforces that either is
            /// unique.
            /// </summary>
            public int ID { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public string GoogleMapURL { get; set; }
            public string gkContactCode { get; set; }
            public string CancellationPolicy { get; set; }
            public string TripAdvice { get; set; }
            public string Disclaimer { get; set; }
        }
        /// <summary>
        /// Sector mirrors Product's ID, Code and Name but has a Note in place of the product texts.
        /// </summary>
        public class Sector
        {
            public int ID { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Note { get; set; }
        }
        public class WebSetting
        {
            public int ID { get; set; }
            public string Key { get; set; }
            public string Value { get; set; }
        }
    }
}
