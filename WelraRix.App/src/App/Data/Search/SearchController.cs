/*
 * Sends customer and booking search requests to the server. Each search maps the query object to
 * its DTO, sends it, and maps the reply into a new object that the caller must use instead of the
 * one it passed in.
 */
using AutoMapper;
using WelraRix.App.Data.Customer;
using WelraRix.DTO.Application;

namespace WelraRix.App.Data.Search
{
    class SearchController
    {
        public static void CreateObjectMappings(AutoMapper.IMapperConfigurationExpression cfg)
        {
            cfg.CreateMap<SearchBookingObj, SearchBookingsDTO>();
            // A second registration for the same type pair, set to leave Bookings out of the
            // request DTO.
            cfg.CreateMap<SearchBookingObj, SearchBookingsDTO>()
                .ForMember(obj => obj.Bookings, opt => { opt.Ignore(); });
            cfg.CreateMap<SearchBookingsDTO, SearchBookingObj>();
            // The element map lets the reply's Bookings list be converted into
            // SearchBookingObj.Booking items.
            cfg.CreateMap<SearchBookingsDTO.Booking, SearchBookingObj.Booking>();
        }

        /// <summary>
        /// The CustomerSearchObj and CustomerSearchDTO maps are not registered in this class, so
        /// they must already be in the mapper configuration before this call.
        /// </summary>
        public CustomerSearchObj SearchCustomers(CustomerSearchObj searchObj)
        {
            var dto = Mapper.Map<CustomerSearchObj, CustomerSearchDTO>(searchObj);
            var response = App.Communication.DoAppRequest(dto,
                AppRoutes.Application_SearchCustomers, true);
            return Mapper.Map<CustomerSearchDTO, CustomerSearchObj>((CustomerSearchDTO)response.ResponseDTO);
        }

        public SearchBookingObj SearchBookings(SearchBookingObj searchObj)
        {
            var dto = Mapper.Map<SearchBookingObj,SearchBookingsDTO>(searchObj);
            var response = App.Communication.DoAppRequest(dto,
                AppRoutes.Application_SearchBookings, true);
            return Mapper.Map<SearchBookingsDTO,SearchBookingObj>((SearchBookingsDTO)response.ResponseDTO);
        }
    }
}
