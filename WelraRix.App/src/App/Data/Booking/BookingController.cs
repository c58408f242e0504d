using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using WelraRix.DTO.Application;
using WelraRix.DTO.Public;

namespace WelraRix.App.Data.Booking
{
    /// <summary>
    /// The departures screen's requests to the server: availability, booking search, the services
    /// to check in, their bookings and a booking's check-in data.
    /// </summary>
    public class BookingController
    {
        private static readonly IMapper _Mapper = new MapperConfiguration(cfg =>
        {
            cfg.CreateMap<BookingSearchDTO.Booking, BookingSummaryObj>();
            cfg.CreateMap<BookingCheckinDTO.Booking, BookingSummaryObj>();
            cfg.CreateMap<AvailabilityDTO.Departure, DepartureObj>()
                .ForMember(dest => dest.Confirmed, opt => opt.MapFrom(origin => origin.ServiceConfirmed));
        }).CreateMapper();

        public BookingController() { }

        #region Availability
        /// <summary>
        /// The departures of the days from date on; prods is a comma-separated list of product
        /// codes (null for all), the sectors limit the route travelled.
        /// </summary>
        public List<DepartureObj> GetAvailability(DateTime date, int days, string prods, string sectorFrom, string sectorTo, bool hideCharterProducts)
        {
            var dto = (AvailabilityDTO)App.Communication.PopulateBaseDTO(new AvailabilityDTO());
            dto.WorkingDate = date.Date;
            dto.SearchDays = days;
            dto.ProductCode = prods;
            dto.SectorCodeStart = sectorFrom;
            dto.SectorCodeEnd = sectorTo;
            dto.HideCharterProducts = hideCharterProducts;

            var result = (AvailabilityDTO)App.Communication.DoAppRequest(dto, AppRoutes.Public_GetAvailability, true, true).ResponseDTO;
            return _Mapper.Map<List<AvailabilityDTO.Departure>, List<DepartureObj>>(result.Departures ?? new List<AvailabilityDTO.Departure>());
        }

        /// <summary>
        /// Makes a departure of a charter service and gives its code (the legacy code when
        /// legacyCode is set).
        /// </summary>
        public string CreateCharterService(int pk_Service, DateTime serviceDateTime, int places, string note, string prodCode, bool legacyCode)
        {
            var dto = (CharterServiceDTO)App.Communication.PopulateBaseDTO(new CharterServiceDTO());
            dto.Pk_Service = pk_Service;
            dto.ServiceDateTime = serviceDateTime;
            dto.Places = places;
            dto.Note = note;
            dto.ProdCode = prodCode;

            var result = (CharterServiceDTO)App.Communication.DoAppRequest(dto, AppRoutes.Application_CreateCharterService, true, true).ResponseDTO;
            return legacyCode ? result.DepartureCodeLegacy : result.DepartureCode;
        }
        #endregion

        #region Search
        /// <summary>
        /// The bookings of the days from start on, for the agent account and the products
        /// (comma-separated codes) when given, and the operator when not 0.
        /// </summary>
        public List<BookingSummaryObj> BookingSearch(DateTime start, int days, string agentAccountCode, string prodCodes, int operatorID)
        {
            var dto = (BookingSearchDTO)App.Communication.PopulateBaseDTO(new BookingSearchDTO());
            dto.StartDateTime = start.Date;
            dto.EndDateTime = start.Date.AddDays(Math.Max(days, 1));
            dto.AccountCodeAgent = agentAccountCode;
            dto.ProdCodes = prodCodes;
            dto.OperatorID = operatorID;

            var result = (BookingSearchDTO)App.Communication.DoAppRequest(dto, AppRoutes.Application_BookingSearch, true, true).ResponseDTO;
            return _Mapper.Map<List<BookingSearchDTO.Booking>, List<BookingSummaryObj>>(result.Bookings ?? new List<BookingSearchDTO.Booking>());
        }
        #endregion

        #region Check-in
        /// <summary>
        /// The services of the day as (Pk_ServiceAvail, caption) for a look-up; without
        /// includeEmpty only those with bookings.
        /// </summary>
        public List<KeyValuePair<int, string>> GetServiceAvailList(DateTime date, bool includeEmpty, bool checkinRequired, int operatorID)
        {
            var dto = (ServiceAvailListDTO)App.Communication.PopulateBaseDTO(new ServiceAvailListDTO());
            dto.StartDateTime = date.Date;
            dto.EndDateTime = date.Date.AddDays(1);
            dto.CheckinRequired = checkinRequired;
            dto.OperatorID = operatorID;

            var result = (ServiceAvailListDTO)App.Communication.DoAppRequest(dto, AppRoutes.Application_ServiceAvailList, true, true).ResponseDTO;
            return (result.Services ?? new List<ServiceAvailListDTO.Service>())
                .Where(p => includeEmpty || p.BookingCount > 0)
                .OrderBy(p => p.ServiceDateTime)
                .Select(p => new KeyValuePair<int, string>(p.Pk_ServiceAvail, $"{p.ServiceDateTime:HH:mm}  {p.ServiceName}   ({p.TakenPlaces} of {p.MaxPlaces})"))
                .ToList();
        }

        /// <summary>
        /// The bookings on the service; autoPostDebtors has the server post the balances of
        /// account bookings to their debtors first.
        /// </summary>
        public List<BookingSummaryObj> GetCheckinList(int pk_ServiceAvail, bool autoPostDebtors)
        {
            var dto = (BookingCheckinDTO)App.Communication.PopulateBaseDTO(new BookingCheckinDTO());
            dto.Pk_ServiceAvail = pk_ServiceAvail;
            dto.AutoPostDebtors = autoPostDebtors;

            var result = (BookingCheckinDTO)App.Communication.DoAppRequest(dto, AppRoutes.Application_BookingCheckinList, true, true).ResponseDTO;
            return _Mapper.Map<List<BookingCheckinDTO.Booking>, List<BookingSummaryObj>>(result.Bookings ?? new List<BookingCheckinDTO.Booking>());
        }

        /// <summary>
        /// The check-in data of the booking (name, contact, voucher, status, origin).
        /// </summary>
        public BookingCheckinDTO.CheckinClass GetBookingCheckin(int pk_TourBooking)
        {
            var dto = (BookingCheckinDTO)App.Communication.PopulateBaseDTO(new BookingCheckinDTO());
            dto.Pk_TourBooking = pk_TourBooking;

            var result = (BookingCheckinDTO)App.Communication.DoAppRequest(dto, AppRoutes.Application_BookingCheckin, true, true).ResponseDTO;
            return result.CheckinData;
        }

        /// <summary>
        /// Saves the check-in data on its booking; a null field is left as it is.
        /// </summary>
        public void UpdateBooking(BookingCheckinDTO.CheckinClass checkinData)
        {
            var dto = (BookingCheckinDTO)App.Communication.PopulateBaseDTO(new BookingCheckinDTO());
            dto.Pk_TourBooking = checkinData.Pk_TourBooking;
            dto.CheckinData = checkinData;

            App.Communication.DoAppRequest(dto, AppRoutes.Application_BookingCheckin, true, true);
        }
        #endregion
    }
}
