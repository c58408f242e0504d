/*
 * Describes one booking sent in from an agent or channel: the booker's contact details, product
 * and pickup times, and four nested shapes for the selling company, the product, priced line items
 * and payments. The constructor creates every nested object and list, so a fresh instance has no
 * null children, though a caller or serializer can still set them to null later.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelraRix.DTO.Public {
    /// <summary>
    /// Booking from Agent / Channel Management
    /// </summary>
    public class AgentBookingDTO : BaseDTO {

        /// <summary>
        /// All four members are created here so code reading a new booking can add items or
        /// payments, or set company and product fields, straight away.
        /// </summary>
        public AgentBookingDTO() {
            Items = new List<Item>();
            Payments = new List<Payment>();
            Company = new CompanyClass();
            Product = new ProductClass();
        }

        public CompanyClass Company { get; set; }
        public ProductClass Product { get; set; }
        public List<Item> Items { get; set; }
        public List<Payment> Payments { get; set; }




        public string SystemCode { get; set; }
        public string TransactionGUID { get; set; }
        public string SupplierReference { get; set; }
        public string SupplierReferenceGUID { get; set; }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }

        public DateTime ProductDateTime { get; set; }

        public string PickupLocation { get; set; }
        public DateTime PickupDateTime { get; set; }

        public string Note { get; set; }
        public string TermsAndConditions { get; set; }
        public string MarketingRegion { get; set; }
        public string ExtraInfo { get; set; }

        public bool IsActive { get; set; }

        public class CompanyClass {
            public string ID { get; set; }
            public string Name { get; set; }
            public string Phone { get; set; }
            public string EmailAddress { get; set; }
        }

        public class ProductClass {
            public string ID { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
        }

        /// <summary>
        /// Each amount in an item is stored as given; nothing in this class derives AgentToCharge
        /// from FaceValue and Commission, so any such rule belongs to whoever fills the item.
        /// </summary>
        public class Item {
            public string ID { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public int Units { get; set; }
            public decimal FaceValue { get; set; }
            public decimal Commission { get; set; }
            public decimal AgentToCharge { get; set; }
            /// <summary>
            /// ListOrder is only a number to order by; the Items list itself is not kept sorted by
            /// it.
            /// </summary>
            public int ListOrder { get; set; }
        }

        public class Payment {
            public string ID { get; set; }
            public string PaymentType { get; set; }
            public decimal Amount { get; set; }
            public string Details { get; set; }
        }

    }

}
