/*
 * Handles customer operations for the client. Each request method converts its input to an
 * application DTO with the static AutoMapper Mapper and sends it through
 * App.Communication.DoAppRequest on a fixed route. It then casts the ResponseDTO back to that DTO
 * type and maps the result to a client object. CreateObjectMappings supplies the maps these calls
 * use, so it has to be applied to the mapper configuration before any of them run. GetCustomerMeta
 * is the exception: it builds its data from the local cache instead of sending a request.
 */
using AutoMapper;
using WelraRix.App.Data.Booking;
using WelraRix.DTO.Public;
using WelraRix.Server.Database;
using System.Data.Linq.SqlClient;
using System.Linq;

namespace WelraRix.App.Data.Customer
{
    class CustomerController
    {
        public static void CreateObjectMappings(AutoMapper.IMapperConfigurationExpression cfg)
        {
            cfg.CreateMap<CustomerSearchObj, DTO.Application.CustomerSearchDTO>();

            // Registers the same pair again, this time with the DTO's Customers list set to be
            // ignored.
            cfg.CreateMap<CustomerSearchObj, DTO.Application.CustomerSearchDTO>()
                .ForMember(obj => obj.Customers, opt => { opt.Ignore(); });

            cfg.CreateMap<CustomerObj, DTO.Application.CustomerDTO>();
            cfg.CreateMap<CustomerObj.Member, DTO.Application.CustomerDTO.Member>();
            cfg.CreateMap<CustomerObj.LoyaltyProgram, DTO.Application.CustomerDTO.LoyaltyProgram>();

            // Registers the same pair again with HistoryItems ignored; history items are mapped
            // only in the direction from DTO to CustomerObj.
            cfg.CreateMap<CustomerObj, DTO.Application.CustomerDTO>()
              .ForMember(obj => obj.HistoryItems, opt => { opt.Ignore(); });

            // These reverse maps, including the nested types, turn response DTOs back into client
            // objects.
            cfg.CreateMap<DTO.Application.CustomerSearchDTO, CustomerSearchObj>();
            cfg.CreateMap<DTO.Application.CustomerSearchDTO.Customer, CustomerSearchObj.Customer>();
            cfg.CreateMap<DTO.Application.CustomerSearchDTO.Person, CustomerSearchObj.Person>();

            cfg.CreateMap<DTO.Application.CustomerDTO, CustomerObj>();
            cfg.CreateMap<DTO.Application.CustomerDTO.Member, CustomerObj.Member>();
            cfg.CreateMap<DTO.Application.CustomerDTO.LoyaltyProgram, CustomerObj.LoyaltyProgram>();
            cfg.CreateMap<DTO.Application.CustomerDTO.HistoryItem, CustomerObj.HistoryItem>();
        }

        public CustomerSearchObj SearchCustomers(CustomerSearchObj searchObj)
        {
            var searchDTO =
                Mapper.Map<CustomerSearchObj, DTO.Application.CustomerSearchDTO>(searchObj);

            // The cast expects this route to answer with a CustomerSearchDTO; a response of any
            // other type throws InvalidCastException here.
            var searchResultDTO = 
                (DTO.Application.CustomerSearchDTO)App.Communication.DoAppRequest(
                searchDTO, DTO.Application.AppRoutes.Application_SearchCustomers).ResponseDTO;

            // Mapper.Map creates a new CustomerSearchObj, so callers get a fresh object and the
            // one they passed in is left as it was.
            return Mapper.Map<DTO.Application.CustomerSearchDTO, CustomerSearchObj>(searchResultDTO);
        }

        public CustomerObj GetCustomer(int customerID)
        {
            // Only ID is filled in; every other field of the request keeps its default value.
            var reqDTO = new DTO.Application.CustomerDTO { ID = customerID };

            var resultDTO =
                (DTO.Application.CustomerDTO)App.Communication.DoAppRequest(
                    reqDTO, DTO.Application.AppRoutes.Application_GetCustomer).ResponseDTO;

            return Mapper.Map<DTO.Application.CustomerDTO, CustomerObj>(resultDTO);
        }

        public CustomerObj GetCustomerByLoyalty(string loyaltyCardNumber)
        {
            // The card number travels in the DTO's Key field, and ID is left at its default.
            var reqDTO = new DTO.Application.CustomerDTO { Key = loyaltyCardNumber };

            var resultDTO =
                (DTO.Application.CustomerDTO)App.Communication.DoAppRequest(
                    reqDTO, DTO.Application.AppRoutes.Application_GetCustomerByLoyalty).ResponseDTO;

            return Mapper.Map<DTO.Application.CustomerDTO, CustomerObj>(resultDTO);
        }

        public CustomerObj UpdateCustomer(CustomerObj obj, bool throwExceptions = true)
        {
            var custDTO = 
                Mapper.Map<CustomerObj, DTO.Application.CustomerDTO>(obj);

            // throwExceptions is passed on unchanged to DoAppRequest.
            var resultDTO =
                (DTO.Application.CustomerDTO)App.Communication.DoAppRequest(
                    custDTO, DTO.Application.AppRoutes.Application_UpdateCustomer, throwExceptions).ResponseDTO;

            return Mapper.Map<DTO.Application.CustomerDTO, CustomerObj>(resultDTO);
        }
        
        public CustomerMeta GetCustomerMeta()
        {
            var meta = new CustomerMeta();

            // Takes the Country entries from the cached TourInfoDef table whose online policy
            // ranks above Inactive, sorted by display text. Inactive countries are left out, and
            // if nothing matches the result is an empty list.
            meta.MarketingRegions = 
                App.Cache.DB.TourInfoDef.Where(t =>
                t.InfoTypeE == (int)TourInfoDef.eInfoType.Country &&
                t.OnlinePolicyE > (int)TourInfoDef.eOnlinePolicy.Inactive)
                .OrderBy(t => t.DisplayTxt)
                .Select(t => new CustomerMeta.MarketingRegion
                {
                    ID = t.TourInfoDefID,
                    Name = t.DisplayTxt
                }).ToList();

            return meta;
        }
        
        public void RepairCustomerData()
        {
        }
    }
}
