/*
 * Internal lookup request with name and reference patterns; its nested Customer type is declared,
 * but no list of it is held here.
 */
namespace WelraRix.DTO.Public {
    internal class CustomerLookupDTO : BaseDTO {

        public string NameLike { get; set; }
        public string ReferenceLike { get; set; }

        public class Customer {
            public int CustomerID { get; set; }
            public string Name { get; set; }
            public string Reference { get; set; }
        }

    }

}
