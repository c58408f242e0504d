/*
 * Creates new company and product records by sending a NewEntityDTO to the server's add-new-entity
 * route and returning the primary key the server assigns. Both methods throw when the response
 * reports errors, and the message carries the server's error text.
 */
using WelraRix.DTO.Application;
using WelraRix.Server.Database;
using System;

namespace WelraRix.App.Helpers {
    internal class AddEntityHelper {
        public static int AddCompany(string companyName) {
            var request = new NewEntityDTO {
                EntityName = "contact",
                PrimaryName = companyName,
                Active = true
            };
            var dto = (NewEntityDTO)App.Communication.DoAppRequest(request, AppRoutes.Application_AddNewEntity).ResponseDTO;
            if (dto.HasErrors) throw new Exception($"The company could not be added for the following reason(s):{Environment.NewLine}{dto.Error}");
            return dto.PrimaryKey_New;
        }

        /// <summary>
        /// The product is linked to its owning contact through Fk_Contact. Its type enum travels in
        /// the generic IntField as an integer.
        /// </summary>
        public static int AddProduct(Contact contact, string productName, Server.Database.Product.eType productType) {
            var request = new NewEntityDTO {
                EntityName = "product",
                PrimaryName = productName,
                Fk_Contact = contact.PrimaryKey,
                IntField = (int)productType,
                Active = true
            };
            var dto = (NewEntityDTO)App.Communication.DoAppRequest(request, AppRoutes.Application_AddNewEntity).ResponseDTO;
            if (dto.HasErrors) throw new Exception($"The product could not be added for the following reason:{Environment.NewLine}{dto.Error}");
            return dto.PrimaryKey_New;
        }
    }
}
