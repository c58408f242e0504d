/*
 * Carries one agent booking session: customer and product details, a list of priced line items and
 * a list of payments, plus the session's transaction GUIDs and raw response XML. It derives from
 * AppBaseDTO and holds no logic. The constructor only prepares empty collections and sets one
 * default. Line item kinds and online status are kept as plain ints, and two nested enums give
 * names for their values.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application {

    public class AgentSessionDTO : AppBaseDTO {
        #region Members

        public string TransactionGUID { get; set; }

        /// <summary>
        /// The constructor starts this list empty. TransactionGUID is a separate single value and
        /// is not added to this list.
        /// </summary>
        public List<string> AdditionalTransactionGUIDs { get; set; }
        public bool MultipleBookingsSupported { get; set; }

        public int Nights { get; set; }

        /// <summary>
        /// This is a public field, not an auto-property, so code that enumerates properties by
        /// reflection will not see it.
        /// </summary>
        public int OnlineStatus;
        public string SupplierReference { get; set; }

        public string FirstName { get; set; }
        public string LastName { get; set; }

        public string Email { get; set; }
        public string Phone { get; set; }

        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public string ProductDescription { get; set; }

        public DateTime ProductDateTime { get; set; }
        public string ProductGroup { get; set; }
        public string ProductType { get; set; }

        public string PickupLocation { get; set; }
        public DateTime PickupDateTime { get; set; }

        public string Note { get; set; }        

        public string TermsAndConditions { get; set; }

        public List<Item> Items { get; set; }
        public List<Payment> Payments { get; set; }

        public bool IsActive { get; set; }

        public int InitTab { get; set; }
        public string ResponseXML { get; set; }

        public enum ItemType : int {
            Booking, // = 0
            OperatorCancellationFee, // = 1
            AgentCancellationFee // = 2
        }

        public enum OnlineBookingStatus {
            Undefined, // = 0
            Active, // = 1
            Cancelled // = 2
        }

        #endregion
        

        /// <summary>
        /// The lists start empty rather than null, so callers can Add without checks. A bool left
        /// unset would be false, which is why MultipleBookingsSupported is set to true explicitly.
        /// </summary>
        public AgentSessionDTO() {
            Items = new List<Item>();
            Payments = new List<Payment>();
            AdditionalTransactionGUIDs = new List<string>();
            MultipleBookingsSupported = true; //assume unless otherwise
        }

        #region Inner class

        public class Item {
            public string Key { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public int Units { get; set; }

            public decimal LineTotalIncTax { get; set; }
            public decimal LineTotalExTax { get; set; }
            public decimal CommissionIncTax { get; set; }
            public decimal CommissionExTax { get; set; }
            public decimal CommissionPercent { get; set; }
            public int ListOrder { get; set; }

            /// <summary>
            /// Cast this int to the outer ItemType enum to compare by name. For example, the value
            /// 2 reads as AgentCancellationFee.
            /// </summary>
            public int ItemType { get; set; } //0=product item, 1=operatorcancellationfee, 2=agentcancellationfee
        }

        public class Payment
        {
            public string PaymentType { get; set; }

            public decimal Amount { get; set; }
            public string Details { get; set; }
        }

        #endregion
    }
}
