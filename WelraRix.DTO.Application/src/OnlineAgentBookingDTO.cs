/*
 * Describes a booking received from an online agent. It holds the remote company and product, the
 * priced items and payments, customer contact details, product timing and a string for result XML.
 * The constructor creates the Items and Payments lists and empty Company and Product objects, so
 * nested fields can be set straight away. Status and Product.Type are plain ints, while the nested
 * enums name their values. Nothing here converts between the two or rejects values outside those
 * lists.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
    public class OnlineAgentBookingDTO : System.AppBaseDTO
    {
        public OnlineAgentBookingDTO()
        {
            Items = new List<Item>();
            Payments = new List<Payment>();
            RemoteCompany = new Company();
            RemoteProduct = new Product();
        }

        public string OnlineProvider { get; set; }
        public string SystemCode { get; set; }

        public Company RemoteCompany { get; set; }

        public Product RemoteProduct { get; set; }
        public List<Item> Items { get; set; }
        public List<Payment> Payments { get; set; }

        public string TransactionGuid { get; set; }
        public string RemoteBookingID { get; set; }
        public string RemoteBookingNxGUID { get; set; }

        public int Status { get; set; }

        public string FirstName { get; set; }
        public string LastName { get; set; }

        public string Email { get; set; }
        public string Phone { get; set; }
        public string WhereFrom { get; set; }

        public DateTime ProductDateTime { get; set; }
        public string PickupLocation { get; set; }
        public DateTime PickupDateTime { get; set; }
        /// <summary>
        /// NumberOfNights is not checked against ProductDateTime or any other date.
        /// </summary>
        public int NumberOfNights { get; set; }
        public string Note { get; set; }

        public string TermsAndConditions { get; set; }
        public string ExtraInfo { get; set; }

        public string GkCustomerCode { get; set; }

        public string ResultXML { get; set; }

        /// <summary>
        /// Active is 0, the default of an int, so an unset Status equals (int)ResStatus.Active.
        /// </summary>
        public enum ResStatus
        {
            Active = 0,
            CancelledNoFee = 1,
            CancelledWithFee = 2
        }

        /// <summary>
        /// ProductType starts at 1, so an unset Product.Type of 0 matches none of its members.
        /// </summary>
        public enum ProductType
        {
            Activity = 1,
            OpenDated = 2,
            Accommodation = 3,
            Transport = 4
        }

        public class Company
        {
            public string ID { get; set; }
            public string Name { get; set; }
            public string Phone { get; set; }
            public string EmailAddress { get; set; }
        }

        public class Product
        {
            public string ID { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public int Type { get; set; }
        }

        /// <summary>
        /// FaceValue, Commission and AgentToCharge are stored separately. None is derived from the
        /// others, and no total over Items is computed here.
        /// </summary>
        public class Item
        {
            public string ID { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public int Units { get; set; }

            public decimal FaceValue { get; set; }
            public decimal Commission { get; set; }
            public decimal AgentToCharge { get; set; }
            public int ListOrder { get; set; }
        }

        public class Payment
        {
            public string ID { get; set; }
            public string PaymentType { get; set; }
            public decimal Amount { get; set; }
            public string Details { get; set; }
        }
    }




}
