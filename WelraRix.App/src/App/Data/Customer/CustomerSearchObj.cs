/*
 * Serves as both the customer search request and its result. The Like fields, flags, card number
 * and person IDs hold the criteria. Customers, Persons and SearchResultMessage are filled from the
 * response DTO by the reverse mapping in CustomerController.
 */
using System.Collections.Generic;

namespace WelraRix.App.Data.Customer
{
    public class CustomerSearchObj : BaseObj
    {
        /// <summary>
        /// Only Customers is created here; Persons and PersonIDs stay null until something assigns
        /// them, so check them before use.
        /// </summary>
        public CustomerSearchObj()
        {
            this.Customers = new List<Customer>();
        }

        /// <summary>
        /// Customer IDs, comma-joined, when customers are looked up by ID rather than searched.
        /// </summary>
        public string Key { get; set; }
        public string FirstNameLike { get; set; }
        public string LastNameLike { get; set; }
        public string EmailLike { get; set; }
        public bool IsActive { get; set; }
        public string PhoneLike { get; set; }
        public string PostAddressLike { get; set; }
        public string CardNumber { get; set; }
        public bool FullSearch { get; set; }
        public List<int> PersonIDs { get; set; }

        public string SearchResultMessage { get; set; }

        /// <summary>
        /// SearchCustomers returns a newly mapped object, so results appear in that returned object
        /// rather than in the request that was passed in.
        /// </summary>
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
        /// Repeats the Customer fields under the key Pk_Person and adds FullName, giving a second
        /// shape for search results.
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
