/*
 * Builds request payloads and authentication data for an online booking service, and reads a
 * session's outcome back so the booking can be saved locally. CreatePostData picks a payload
 * builder from the current OnlineAction, and ResolveControllerAction maps the same action to the
 * URL segment the request goes to. HasOnlineBookingBeenMade fetches the session by its transaction
 * GUID. A non-empty supplier reference means a booking exists, so the main booking is saved,
 * followed by any additional transactions the session lists. GetOnlineSessionOutcome sets
 * OnlineAction to GetSession and leaves it there, so that shared state changes after every outcome
 * lookup.
 */
namespace WelraRix.App.Data.OnlineBooking
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Security.Cryptography;
    using System.Net;

    using WelraRix.DTO.Application;
    using WelraRix.DTO.Public;
    using WelraRix.Base.Extensions;

    using AutoMapper;
    using WelraRix.App.Communication;

    public class BookItController : OnlineBookingController
    {
        #region Create Post Data

        /// <summary>
        /// Only NewSession, EditBooking and GetSession produce a payload here; SearchBooking has a
        /// URL segment in ResolveControllerAction but falls to the default here and throws
        /// NotImplementedException.
        /// </summary>
        public override Object CreatePostData()
        {
            switch (this.OnlineAction)
            {
                case OnlineActions.NewSession: return this.CreatePostDataNewSession();
                case OnlineActions.EditBooking: return this.CreatePostDataEditSession();
                case OnlineActions.GetSession: return this.CreatePostDataGetSession();
                default: throw new NotImplementedException();
            }
        }

        public override AgentSessionDTO CreatePostDataNewSession()
        {
            AgentSessionDTO dto = new AgentSessionDTO();
            // PopulateBaseDTO's result is cast back, so it must return an AgentSessionDTO. Base
            // fields are filled before the mapping, so any value the mapper also writes takes
            // precedence.
            dto = (AgentSessionDTO)App.Communication.PopulateBaseDTO(dto);

            Mapper.Map(this.OnlineBooking, dto);

            // Adds only the time part of StartTime to ProdDate; a ProdDate at midnight plus a
            // StartTime of 14:30 gives that day at 14:30.
            dto.ProductDateTime = this.OnlineBooking.ProdDate + this.OnlineBooking.StartTime.TimeOfDay;
            // The cast truncates TotalDays, so an EndDate 2.5 days after ProdDate gives 2 nights,
            // and an EndDate before ProdDate gives a negative count.
            dto.Nights = (Int32)(this.OnlineBooking.EndDate - this.OnlineBooking.ProdDate).TotalDays;
            // Activities open on tab 2, everything else on tab 1.
            dto.InitTab = this.OnlineBooking.IsActivity ? 2 : 1;

            return dto;
        }

        public override AgentSessionDTO CreatePostDataEditSession()
        {
            AgentSessionDTO dto = new AgentSessionDTO();
            dto = (AgentSessionDTO)App.Communication.PopulateBaseDTO(dto);

            // Unlike a new session, no date, night or tab fields are derived; only what the mapper
            // copies is sent.
            Mapper.Map(this.OnlineBooking, dto);

            return dto;
        }

        public override AgentSessionDTO CreatePostDataGetSession(string transactionGUID)
        {
            AgentSessionDTO dto = new AgentSessionDTO();
            dto = (AgentSessionDTO)App.Communication.PopulateBaseDTO(dto);

            // Only the GUID is added to the base fields, and it selects which session is returned.
            dto.TransactionGUID = transactionGUID;

            return dto;
        }

        /// <summary>
        /// This overload is the one CreatePostData uses, and it fetches the current booking's own
        /// session.
        /// </summary>
        public override AgentSessionDTO CreatePostDataGetSession() => this.CreatePostDataGetSession(this.OnlineBooking.TransactionGUID);

        /// <summary>
        /// Besides building the DTO, this method sends it to the unlinked-transaction-GUIDs route
        /// and returns the response cast to the same type.
        /// </summary>
        public override AgentSessionSimpleDTO CreatePostDataCheckSessions(DateTime requestStartDate, DateTime requestEndDate)
        {
            AgentSessionSimpleDTO dto = new AgentSessionSimpleDTO();
            dto = (AgentSessionSimpleDTO)App.Communication.PopulateBaseDTO(dto);
            dto.RequestDateStart = requestStartDate;
            dto.RequestDateEnd = requestEndDate;

            return (AgentSessionSimpleDTO)App.Communication.DoAppRequest(dto, AppRoutes.Application_GetUnlinkedTransactionGUIDs, true).ResponseDTO;
        }

        /// <summary>
        /// Salt and signature come from a single CreateSignature call, so they always belong
        /// together; every call creates a new salt and therefore a new signature.
        /// </summary>
        public override OnlineAuthObj CreateAuthData()
        {
            string salt;
            string signature = this.CreateSignature(out salt);

            return new OnlineAuthObj()
            {
                Signature = signature,
                Salt = salt,
                ApiKey = this.OnlineBooking.AgentKey,
                ClientKey = App.Communication.ClientApiKey_Bookit,
            };
        }

        public override WelraRix.App.Communication.App_Communication.HttpRequestContentTypeE ContentType() => WelraRix.App.Communication.App_Communication.HttpRequestContentTypeE.UrlEncoded;

        /// <summary>
        /// Keys HMAC-SHA256 with the UTF-8 bytes of the agent password, hashes the salt (a new GUID
        /// string) and returns the digest as Base64.
        /// </summary>
        private string CreateSignature(out String salt)
        {
            salt = Guid.NewGuid().ToString();
            var textBytes = System.Text.Encoding.UTF8.GetBytes(this.OnlineBooking.AgentPassword);
            var hash = new System.Security.Cryptography.HMACSHA256(textBytes);

            return Convert.ToBase64String(hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(salt)));
        }

        #endregion Create Post Data

        #region REQUESTS

        /// <summary>
        /// Maps the current action to the path segment appended to OnlineBaseURL; each name is sent
        /// exactly as written, including its casing.
        /// </summary>
        public override String ResolveControllerAction()
        {
            switch (this.OnlineAction)
            {
                case OnlineActions.NewSession: return "newsession";
                case OnlineActions.EditBooking: return "EditSession";
                case OnlineActions.GetSession: return "GetSession";
                case OnlineActions.SearchBooking: return "GetSessionsSimple";
                default: throw new Exception(String.Format("OnlineAction {0} not handled", this.OnlineAction.ToString()));
            }
        }

        #endregion REQUESTS

        /// <summary>
        /// Returns true only when the fetched session carries a supplier reference. In that case
        /// the reference is passed back through vb6ParamArray and stored on OnlineBooking, the main
        /// booking is saved, and then the additional ones. msg stays empty unless additional
        /// bookings were created.
        /// </summary>
        public override Boolean HasOnlineBookingBeenMade(object vb6ParamArray, out String msg)
        {
            msg = "";

            //try to save the booking
            AgentSessionDTO dtoSession = this.GetOnlineSessionOutcome(this.OnlineBooking.TransactionGUID);
            // An empty or null SupplierReference is read as "no booking yet", and nothing is
            // saved.
            Boolean bookingCreated = !(String.IsNullOrEmpty(dtoSession.SupplierReference));

            if (bookingCreated)
            {
                this.SetOnlineReferenceForPassBack(vb6ParamArray, dtoSession.SupplierReference);
                this.OnlineBooking.OnlineReference = dtoSession.SupplierReference;

                var ibisReservation = this.SaveOnlineBooking(dtoSession);
                // When saving fails, the exception comes after the reference has already been
                // passed back, and no additional bookings are attempted.
                if (ibisReservation.HasErrors)
                {
                    throw new Exception(String.Format("An error occurred saving the booking to Ibis:{0}{1}", Environment.NewLine, ibisReservation.Error));
                }

                this.SaveAdditionalBookings(dtoSession, ibisReservation.CustomerID, out msg);
            }

            return bookingCreated;
        }

        /// <summary>
        /// Sends all additional GUIDs in one check request. Each one not already created has its
        /// session fetched and is saved under the main booking's customer, and each new booking
        /// gets its own transaction record. msg lists the new booking IDs one per line under a
        /// heading, and stays empty if none were created.
        /// </summary>
        private void SaveAdditionalBookings(AgentSessionDTO dtoSession, Int32 customerID, out String msg)
        {
            msg = "";

            if (dtoSession.AdditionalTransactionGUIDs.Count > 0)
            {
                OnlineTransactionCheckDTO transChecks = new OnlineTransactionCheckDTO();
                foreach (String transGUID in dtoSession.AdditionalTransactionGUIDs)
                {
                    OnlineTransactionCheckDTO.TransactionGUIDCheck transCheck = new OnlineTransactionCheckDTO.TransactionGUIDCheck();
                    transCheck.TransactionGUID = transGUID;
                    transChecks.TransactionChecks.Add(transCheck);
                }

                var dto = (OnlineTransactionCheckDTO)App.Communication.DoAppRequest(transChecks, AppRoutes.Application_CheckOnlineTransactionGUIDs, true).ResponseDTO;
                foreach (OnlineTransactionCheckDTO.TransactionGUIDCheck transCheck in dto.TransactionChecks)
                {
                    if (!transCheck.CreatedOK)
                    {
                        String onlineReference;
                        String error;
                        transCheck.BookingID = this.CheckAdditionalOnlineBooking(transCheck.TransactionGUID, customerID, out onlineReference, out error);

                        // An ID of 0 means either the session had no supplier reference (error
                        // empty) or the save failed; both cases throw, and bookings created
                        // earlier in the loop remain.
                        if (transCheck.BookingID == 0)
                        {
                            throw new Exception(String.Format("An additional booking could NOT be saved due to the following error:{0}{1}{0}", Environment.NewLine, error));
                        }

                        OnlineTransactionObj trans = new OnlineTransactionObj();
                        // The deep copy replaces the instance from the line above. Its ID is
                        // cleared to 0, and its reference, GUID and booking ID are overwritten, so
                        // only the remaining fields come from the main booking.
                        trans = this.OnlineBooking._DeepCopy<OnlineTransactionObj>();
                        trans.OnlineReference = onlineReference;
                        trans.OnlineTransactionID = 0;
                        trans.TransactionGUID = transCheck.TransactionGUID;
                        trans.TourBookID = transCheck.BookingID;
                        this.CreateNewOnlineTransaction(trans);

                        msg = msg + String.Format("{0}{1}", transCheck.BookingID, Environment.NewLine);
                    }
                }

                if (!String.IsNullOrEmpty(msg))
                {
                    msg = String.Format("The following bookings have been added in Ibis for the additional booked rooms.{0}Click the '...' button next to 'Name' to view. all bookings.{0}{0}{1}", Environment.NewLine, msg);
                }
            }
        }

        /// <summary>
        /// Saves the session as a separate reservation, with BookingID reset to 0 and the shared
        /// customerID set. Returns the new booking ID, or 0 with error taken from the response.
        /// </summary>
        protected Int32 CreateAdditionalOnlineBooking(AgentSessionDTO dto, Int32 customerID, out String error)
        {
            Int32 createdBookingID = 0;
            error = "";

            var ibisReservation = this.CopySessionDTOToReservationDTO(dto);
            ibisReservation.BookingID = 0;
            ibisReservation.CustomerID = customerID;

            var resResponse = (ReservationDTO)App.Communication.DoAppRequest(ibisReservation, AppRoutes.Application_SaveOnlineBooking, true).ResponseDTO;
            if (resResponse.HasErrors)
            {
                error = resResponse.Error;
            }
            else
            {
                createdBookingID = resResponse.BookingID;
            }

            return createdBookingID;
        }

        /// <summary>
        /// Returns 0 with an empty error when the session has no supplier reference;
        /// onlineReference is returned in either case.
        /// </summary>
        private Int32 CheckAdditionalOnlineBooking(String transactionGUID, Int32 customerID, out String onlineReference, out String error)
        {
            onlineReference = "";
            error = "";
            Int32 createdBookingID = 0;

            //try to save the booking
            AgentSessionDTO dtoSession = this.GetOnlineSessionOutcome(transactionGUID);
            onlineReference = dtoSession.SupplierReference;
            if (!String.IsNullOrEmpty(onlineReference))
            {
                createdBookingID = this.CreateAdditionalOnlineBooking(dtoSession, customerID, out error);
            }

            return createdBookingID;
        }

        public override String GetLastPageLocalPath() => "/sec/complete.aspx";

        /// <summary>
        /// Authenticates with a cookie built from fresh auth data, posts dto to the URL for the
        /// current OnlineAction, and maps the returned session items to simple objects. The caller
        /// must set OnlineAction first, because an outcome lookup leaves it at GetSession.
        /// </summary>
        public override List<OnlineTransactionSimpleObj> GetUnlinkedOnlineBookings(AgentSessionSimpleDTO dto)
        {
            Cookie cookies = App.Communication.CreateIbisAuthCookie(OnlineBaseURL, this.CreateAuthData());

            // A slash is added only when the base lacks a trailing one, so "base" and "base/" both
            // give "base/GetSession".
            string url = OnlineBaseURL + (OnlineBaseURL.EndsWith("/") ? "" : "/") + this.ResolveControllerAction();
            var httpReq = App.Communication.DoCustomRequest(dto, url, WelraRix.App.Communication.App_Communication.HttpRequestContentTypeE.UrlEncoded, cookies, false);
            var dtoResponse = (AgentSessionSimpleDTO)httpReq.ResponseDTO;

            return Mapper.Map<List<AgentSessionSimpleDTO.SessionItem>, List<OnlineTransactionSimpleObj>>(dtoResponse.SessionItems);
        }

        /// <summary>
        /// Gets the outcome.
        /// </summary>
        private AgentSessionDTO GetOnlineSessionOutcome(String transactionGUID)
        {
            Cookie cookies = App.Communication.CreateIbisAuthCookie(OnlineBaseURL, this.CreateAuthData());

            // Sets the shared action so ResolveControllerAction yields GetSession; the previous
            // action is not restored.
            this.OnlineAction = OnlineActions.GetSession;
            var dto = this.CreatePostDataGetSession(transactionGUID);
            String url = OnlineBaseURL + (OnlineBaseURL.EndsWith("/") ? "" : "/") + this.ResolveControllerAction();
            WelraRix.App.Communication.HttpRequest httpReq = App.Communication.DoCustomRequest(dto, url, WelraRix.App.Communication.App_Communication.HttpRequestContentTypeE.UrlEncoded, cookies, false, false);

            AgentSessionDTO dtoResponse = (AgentSessionDTO)httpReq.ResponseDTO;
            // Attaches the raw response XML to the DTO returned to callers.
            dtoResponse.ResponseXML = httpReq.ResponseXML;

            return dtoResponse;
        }
    }
}
