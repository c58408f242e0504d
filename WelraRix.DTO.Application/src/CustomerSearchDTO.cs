/*
 * Holds customer search criteria together with the search results. The Like strings, IsActive,
 * CardNumber, FullSearch and PersonIDs are the inputs, while SearchResultMessage, Customers and
 * Persons come back filled. Customer and Person carry nearly the same fields; Person adds FullName
 * and is keyed by Pk_Person instead of ID.
 */
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
    public class CustomerSearchDTO : AppBaseDTO
    {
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

        public CustomerSearchDTO()
        {
            // Only Customers is created here, so Persons and PersonIDs start null and need a null
            // check before they are enumerated.
            Customers = new List<Customer>();
        }
        
        public string FirstNameLike { get; set; }
        public string LastNameLike { get; set; }
        public string EmailLike { get; set; }
        /// <summary>
        /// As a plain bool this criterion always has a value, so false cannot be told apart from
        /// not set.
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
    }
}
