/*
 * Filters a customer search by name, phone and email patterns, a modified date range and a list of
 * GUIDs, which starts empty.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Public {
    public class CustomerSearchDTO : BaseDTO {

        public CustomerSearchDTO() {
            GUIDs = new List<string>();
        }

        //Like filters
        public string FirstNameLike { get; set; }
        public string LastNameLike { get; set; }
        public string PhoneLike { get; set; }
        public string EmailLike { get; set; }

        //Date range filters
        public DateTime ModifiedStartDateTime { get; set; }
        /// <summary>
        /// Both range dates are non-nullable, so an unset bound is DateTime.MinValue.
        /// </summary>
        public DateTime ModifiedEndDateTime { get; set; }

        //Filter by GUIDs
        public List<string> GUIDs { get; set; }

    }

}
