/*
 * Holds customer search filters, mostly strings whose names end in Like, plus a card number, an
 * active flag, a full-search flag and a list of person IDs, together with result lists of Customer
 * and Person rows and a result message.
 */
using WelraRix.DTO.System;
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
    public class CustomerSearchDTO : AppBaseDTO
    {

        /// <summary>
        /// Creates only Customers; Persons and PersonIDs stay null until assigned, so code reading
        /// them must check for null.
        /// </summary>
        public CustomerSearchDTO()
        {
            Customers = new List<Customer>();
        }

        public string FirstNameLike { get; set; }
        public string LastNameLike { get; set; }
        public string EmailLike { get; set; }
        /// <summary>
        /// IsActive is a non-nullable bool, so a search always carries an active value of true or
        /// false.
        /// </summary>
        public bool IsActive { get; set; }
        public string PhoneLike { get; set; }
        public string PostAddressLike { get; set; }
        public string CardNumber { get; set; }
        public bool FullSearch { get; set; }
        public List<int> PersonIDs { get; set; }
        public string SearchResultMessage { get; set; }

        public List<Customer> Customers { get; set; }
        public List<Person> Persons { get; set; }

        public class Customer
        {
            public int ID { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public string Email { get; set; }
            public bool IsActive { get; set; }
            public string CustVoucher { get; set; }
            public string Phone { get; set; }
            public string PostAddress { get; set; }
            public string PostAddressFormatted { get; set; }
            public bool HasStoredCC { get; set; }

           
        }
        /// <summary>
        /// Person repeats most Customer fields but is keyed by Pk_Person and adds FullName beside
        /// FirstName and LastName.
        /// </summary>
        public class Person
        {
            public int Pk_Person { get; set; }
            public string FullName { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public bool IsActive { get; set; }
            public string CustVoucher { get; set; }
            public string PostAddress { get; set; }
            public string PostAddressFormatted { get; set; }
            public bool HasStoredCC { get; set; }
        }

    }
}
