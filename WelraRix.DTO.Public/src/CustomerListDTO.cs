/*
 * Carries a list of customers, each with contact fields, a modified time and member people, along
 * with a modified-after filter and a flag for when a limit was exceeded. Both nullable date-times
 * are hidden from XML and travel as strings through paired _XML properties, which convert with
 * TypeConverter on every get and set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WelraRix.DTO.Public {
    public class CustomerListDTO : BaseDTO {

        public CustomerListDTO() {
            Customers = new List<Customer>();
        }

        /// <summary>
        /// Kept out of XML so only the string form is serialized; setting ModifiedAfterDateTime_XML
        /// replaces this value with whatever TypeConverter.ToDateTime returns.
        /// </summary>
        [XmlIgnore]
        public DateTime? ModifiedAfterDateTime { get; set; }
        public string ModifiedAfterDateTime_XML {
            get {
                return TypeConverter.ToXML(ModifiedAfterDateTime);
            }
            set { ModifiedAfterDateTime = TypeConverter.ToDateTime(value); }
        }

        public bool MaxExceeded { get; set; }
        public List<Customer> Customers { get; set; }

        public class Customer {

            public Customer() {
                Members = new List<CustomerMember>();
            }

            public string GUID { get; set; }
            public string FirstName { get; set; }
            public string SecondName { get; set; }
            public string Reference { get; set; }
            public string EmailAddress { get; set; }
            public string PhoneNumber { get; set; }
            public string PostalAddress { get; set; }
            public string RemoteKey { get; set; }

            /// <summary>
            /// Same pattern as the list-level filter: the _XML string property is the one that gets
            /// serialized.
            /// </summary>
            [XmlIgnore]
            public DateTime? ModifiedDateTime { get; set; }
            public string ModifiedDateTime_XML {
                get {
                    return TypeConverter.ToXML(ModifiedDateTime);
                }
                set { ModifiedDateTime = TypeConverter.ToDateTime(value); }
            }

            public string ErrorMessage { get; set; }

            public List<CustomerMember> Members { get; set; }

        }

        public class CustomerMember {
            public string GUID { get; set; }
            public string FirstName { get; set; }
            public string SecondName { get; set; }
        }

    }

}
