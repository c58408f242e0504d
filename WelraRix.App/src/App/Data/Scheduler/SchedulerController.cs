/*
 * Loads scheduler data from the app's cached database and from server requests, and sends note and
 * reservation edits back. Each request method builds a SchedulerDTO through
 * App.Communication.PopulateBaseDTO, fills in criteria or rows, calls DoAppRequest with a route
 * and casts ResponseDTO back to SchedulerDTO. CreateObjectMappings must be applied to the
 * AutoMapper configuration before GetSchedulerItems or GetSchedulerNotes run, because both use the
 * static AutoMapper.Mapper to turn DTO rows into SchedulerNoteObj and SchedulerBookingObj.
 * GetSchedulerMeta reads only App.Cache.DB and makes no request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraScheduler;
using WelraRix.App;
using WelraRix.App.Content;
using WelraRix.Base.Extensions;
using WelraRix.DTO.Application;
using WelraRix.DTO.Public;
using WelraRix.App.Data.Scheduler;

namespace WelraRix.App.Data.Scheduler
{
    public class SchedulerController
    {
        public SchedulerController() { }

        /// <summary>
        /// A booking's ID comes from the reservation PrimaryKey. A note's ID comes from
        /// fk_AvailableResource, and SetNote and DeleteNotes later send that ID back as both
        /// PrimaryKey and fk_AvailableResource.
        /// </summary>
        public static void CreateObjectMappings(AutoMapper.IMapperConfigurationExpression cfg)
        {
            // Wire up the view models
            cfg.CreateMap<SchedulerDTO.Reservation, SchedulerBookingObj>();
            cfg.CreateMap<SchedulerDTO.Reservation, SchedulerBookingObj>()
                .ForMember(dest => dest.ID, opt => opt.MapFrom(origin => origin.PrimaryKey));
            cfg.CreateMap<SchedulerDTO.ScheduleNote, SchedulerNoteObj>();
            cfg.CreateMap<SchedulerDTO.ScheduleNote, SchedulerNoteObj>()
                .ForMember(dest => dest.ID, opt => opt.MapFrom(origin => origin.fk_AvailableResource));
        }

        public SchedulerMeta GetSchedulerMeta()
        {
            SchedulerMeta result = new SchedulerMeta();
            
            // Only active resources are listed. Opening and closing times are converted to
            // TimeSpan values through _ToTimeSpan2. Each list is built with ToList at call time,
            // so later changes to the cache do not alter a returned SchedulerMeta.
            result.Resources = App.Cache.DB.ServiceResource.Where(r => r.Active == true).Select(r => new SchedulerMeta.Resource()
            {
                PrimaryKey = r.PrimaryKey,
                Name = r.ResName,
                Grouping = r.ResGroup,
                ListOrder = r.UseOrder,
                OpeningTime = r.OpeningTime._ToTimeSpan2(),
                ClosingTime = r.ClosingTime._ToTimeSpan2()

            }).ToList();

            // Only active Hire products (type 40) are listed as bookable.
            result.Products= App.Cache.DB.Product.Where(p => p.Active  && p.ProdTypeE == (int)WelraRix.Server.Database.Product.eType.Hire).Select(p => new SchedulerMeta.Product()
            {
                PrimaryKey = p.PrimaryKey,
                ProdCode = p.ProdCode,
                ProdName = p.ProdName,
                Grouping1 = p.GroupType1,
                Grouping2 = p.GroupType2,
                DisplayColour = p.DisplayColour,
                PluCode = p.PluCode,
                Duration = p.Duration,
                GkProdCode = p.GkProdCode
            }).ToList();

            // Only active online groups are included, with their internal and online names.
            result.OnlineGroups = App.Cache.DB.ProductOnlineGroup.Where(o => o.Active).Select(o => new SchedulerMeta.OnlineGroup()
            {
                PrimaryKey = o.PrimaryKey,
                InternalName = o.InternalName,
                OnlineName = o.OnlineName
            }).ToList();

            return result;
        }

        public List<ISchedulerItem> GetSchedulerItems(DateTime forDate)
        {
            SchedulerDTO transmitDTO = (SchedulerDTO )App.Communication.PopulateBaseDTO(new SchedulerDTO());

            // Set the criteria
            transmitDTO.StartDate = forDate.Date;
            // The window runs from midnight of forDate to midnight of the next day. For example,
            // forDate at 14:30 on day D gives StartDate 00:00 on D and EndDate 00:00 on D+1.
            transmitDTO.EndDate = transmitDTO.StartDate.AddDays(1);

            SchedulerDTO result = (SchedulerDTO )App.Communication.DoAppRequest(transmitDTO, AppRoutes.Application_GetSchedulerItems).ResponseDTO;

            // Both lists come from the same single response, so notes and bookings describe the
            // same window.
            List<SchedulerNoteObj> notes = AutoMapper.Mapper.Map<List<SchedulerDTO.ScheduleNote>, List<SchedulerNoteObj>>(result.ScheduleNotes);
            List<SchedulerBookingObj> bookings = AutoMapper.Mapper.Map<List<SchedulerDTO.Reservation>, List<SchedulerBookingObj>>(result.Reservations);

            // UniqueID numbering starts at 1 and runs across both lists, with notes first. For
            // example, 3 notes and 2 bookings get 1–3 and 4–5. The numbers are only unique within
            // one returned list and restart on every call.
            int uniqueID = 1;

            // Setup the unique ID's for scheduler
            List<ISchedulerItem> schedulerItems = new List<ISchedulerItem>();
            foreach (SchedulerNoteObj note in notes)
            {
                note.UniqueID = uniqueID++;
                schedulerItems.Add(note);
            }

            foreach (SchedulerBookingObj booking in bookings)
            {
                booking.UniqueID = uniqueID++;
                schedulerItems.Add(booking);
            }

            return schedulerItems;
        }

        /// <summary>
        /// Same one-day window as GetSchedulerItems, or from forDate to toDate when toDate is given,
        /// but only notes are fetched and no UniqueID is set.
        /// </summary>
        public List<SchedulerNoteObj> GetSchedulerNotes(DateTime forDate, DateTime? toDate = null)
        {
            SchedulerDTO transmitDTO = (SchedulerDTO )App.Communication.PopulateBaseDTO(new SchedulerDTO());

            // Set the criteria
            transmitDTO.StartDate = toDate == null ? forDate.Date : forDate;
            transmitDTO.EndDate = toDate ?? transmitDTO.StartDate.AddDays(1);

            SchedulerDTO result = (SchedulerDTO )App.Communication.DoAppRequest(transmitDTO, AppRoutes.Application_GetSchedulerAppointments).ResponseDTO;

            return AutoMapper.Mapper.Map<List<SchedulerDTO.ScheduleNote>, List<SchedulerNoteObj>>(result.ScheduleNotes);
        }

        public void SetNote(SchedulerNoteObj note)
        {
            // Sends exactly one note on the SetSchedulerAppointments route, the same route
            // DeleteNotes uses.
            SchedulerDTO transmitDTO = (SchedulerDTO )App.Communication.PopulateBaseDTO(new SchedulerDTO());

            transmitDTO.ScheduleNotes.Add(new SchedulerDTO.ScheduleNote
            {
                PrimaryKey = note.ID,
                fk_AvailableResource = note.ID,
                StartDateTime = note.StartDate,
                EndDateTime = note.EndDate,
                Note = note.Subject,
                AllDay = note.AllDay,
                fk_Resource = note.ResourceID,
                fk_ProductOnlineGroup = note.Fk_ProductOnlineGroup
            });

            transmitDTO = (SchedulerDTO)App.Communication.DoAppRequest(transmitDTO, AppRoutes.Application_SetSchedulerAppointments).ResponseDTO;
        }

        public void DeleteNotes(List<SchedulerNoteObj> notes)
        {
            // All notes go in one request on the SetSchedulerAppointments route. An empty list
            // still sends a request, just with no notes. Unlike SetNote, AllDay is not set on
            // these rows.
            SchedulerDTO transmitDTO = (SchedulerDTO )App.Communication.PopulateBaseDTO(new SchedulerDTO());
            
            foreach (SchedulerNoteObj note in notes)
            {                
                transmitDTO.ScheduleNotes.Add(new SchedulerDTO.ScheduleNote
                {
                    PrimaryKey = note.ID,
                    fk_AvailableResource = note.ID,
                    StartDateTime = note.StartDate,
                    EndDateTime = note.EndDate,
                    Note = null, // as this clears the note column
                    fk_Resource = note.ResourceID,
                    fk_ProductOnlineGroup = note.Fk_ProductOnlineGroup
                });
            }

            transmitDTO = (SchedulerDTO)App.Communication.DoAppRequest(transmitDTO, AppRoutes.Application_SetSchedulerAppointments).ResponseDTO;
        }

        public int CopySchedulerNotes(DateTime sourceDate, DateTime destinationDate)
        {
            // sourceDate and destinationDate are sent as given, with no truncation to midnight.
            // This differs from the window set in GetSchedulerItems.
            SchedulerDTO transmitDTO = (SchedulerDTO )App.Communication.PopulateBaseDTO(new SchedulerDTO());
            transmitDTO.StartDate = sourceDate;
            transmitDTO.CopyToDate = destinationDate;

            SchedulerDTO result = (SchedulerDTO )App.Communication.DoAppRequest(transmitDTO, AppRoutes.Application_CopySchedulerAppointments).ResponseDTO;

            return 0;
        }

        public void SetBookingResourceAndTime(SchedulerBookingObj reservation)
        {
            // Only the booking's key, start, end and resource are filled in. Every other
            // Reservation field keeps its default, so this request carries a booking's time and
            // resource and nothing else.
            SchedulerDTO transmitDTO = (SchedulerDTO )App.Communication.PopulateBaseDTO(new SchedulerDTO());

            transmitDTO.Reservations.Add(new SchedulerDTO.Reservation
            {
                PrimaryKey = reservation.ID,
                StartDateTime = reservation.StartDate,
                EndDateTime = reservation.EndDate,
                Fk_Resource = reservation.ResourceID,
            });

            transmitDTO = (SchedulerDTO)App.Communication.DoAppRequest(transmitDTO, AppRoutes.Application_SetSchedulerReservations).ResponseDTO;
        }
    }
}
