using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using WelraRix.App.Helpers;
using WelraRix.Components.Interfaces;
using WelraRix.DTO.Director;
using WelraRix.DTO.Public;

namespace WelraRix.App.Communication
{
    /// <summary>
    /// What the client tells the Director: its version (answered with the server address part to
    /// use), logons and logoffs, errors, request timings and screen usage. The records go one
    /// after the other on a background thread, so a slow Director never holds the screens up.
    /// </summary>
    public class App_Director : IDtoRouter
    {
        private Task _queue = Task.FromResult(0);
        private readonly object _queueLock = new object();
        private int _directorLogonID;

        /// <summary>
        /// True while the version registration waits for the Director's answer.
        /// </summary>
        public bool GettingURLRecommendation { get; private set; }

        /// <summary>
        /// The part the Director recommends adding to the server address for this version, or null.
        /// </summary>
        public string RecommendedServerUrlPart { get; private set; }

        /// <summary>
        /// Registers this version for the default server code; the Director answers with the
        /// server address part for it.
        /// </summary>
        public void RegisterLicence()
        {
            var dto = (LicencingDTO)App.Communication.PopulateBaseDTO(new LicencingDTO());
            dto.IbisServerCode = App.Root.Settings.DefaultServerCode;
            dto.ClientVersion = App.Version;
            GettingURLRecommendation = true;
            Send(() =>
            {
                try
                {
                    var reply = (LicencingDTO)App.Communication.DoDirectorRequest(dto, DirectorRoutes.Licencing_GetRecommendedVersion).ResponseDTO;
                    if (reply.Successful)
                    {
                        RecommendedServerUrlPart = string.IsNullOrEmpty(reply.ServerUrlPart) ? null : reply.ServerUrlPart;
                    }
                }
                finally
                {
                    GettingURLRecommendation = false;
                }
            });
        }

        public void RecordLogonAttempt(string ibisServerCode, string logonName, string downloadURL)
        {
            var dto = NewLogonDTO(logonName, downloadURL);
            dto.IbisServerCode = ibisServerCode;
            Send(() =>
            {
                var reply = (AppLogonDTO)App.Communication.DoDirectorRequest(dto, DirectorRoutes.Logging_RecordTryLogon).ResponseDTO;
                _directorLogonID = reply.DirectorLogonID;
            });
        }

        public void RecordLogonSuccess(string downloadURL)
        {
            var dto = NewLogonDTO(App.Session.UserSessionData.LogonName, downloadURL);
            dto.ServerVersion = App.Session.LogonDTO?.ServerVersion;
            Send(() =>
            {
                dto.DirectorLogonID = _directorLogonID;
                App.Communication.DoDirectorRequest(dto, DirectorRoutes.Logging_RecordSuccessfulLogon);
            });
        }

        public void RecordLogoff()
        {
            var dto = NewLogonDTO(App.Session?.UserSessionData?.LogonName, null);
            Send(() =>
            {
                dto.DirectorLogonID = _directorLogonID;
                App.Communication.DoDirectorRequest(dto, DirectorRoutes.Logging_RecordLogoff);
            });
        }

        /// <summary>
        /// Sends the error files of the logging folder (ErrorHelper).
        /// </summary>
        public void UploadErrors()
        {
            Send(() => ErrorHelper.UploadErrorsToDirector());
        }

        /// <summary>
        /// Sends the timings of the requests made since the last call, per path.
        /// </summary>
        public void RecordCommunicationPerformance()
        {
            var log = App.Communication.TakeRequestLog();
            if (log.Count == 0)
            {
                return;
            }
            var dto = (AppPerformanceDTO)App.Communication.PopulateBaseDTO(new AppPerformanceDTO());
            dto.DeploymentVersion = App.Version;
            foreach (var path in log.GroupBy(p => p.Path))
            {
                var rates = path.Where(p => p.NetworkSeconds > 0).Select(p => (p.SendBytes + p.ReceiveBytes) * 8 / p.NetworkSeconds / 1000000).ToList();
                dto.Items.Add(new AppPerformanceDTO.Item()
                {
                    Host = App.Session?.NxConnectionURL,
                    Method = path.Key,
                    ClientTimeAvg = (decimal)path.Average(p => p.WaitSeconds),
                    ClientTimeMax = (decimal)path.Max(p => p.WaitSeconds),
                    NetworkTimeAvg = (decimal)path.Average(p => p.NetworkSeconds),
                    NetworkTimeMax = (decimal)path.Max(p => p.NetworkSeconds),
                    ServerTimeAvg = (decimal)path.Average(p => p.ServerSeconds),
                    ServerTimeMax = (decimal)path.Max(p => p.ServerSeconds),
                    MegaBitsPerSecAvg = rates.Count == 0 ? 0 : (decimal)rates.Average(),
                    MegaBitsPerSecMin = rates.Count == 0 ? 0 : (decimal)rates.Min(),
                    BytesAvg = (int)path.Average(p => p.SendBytes + p.ReceiveBytes),
                    BytesMax = path.Max(p => p.SendBytes + p.ReceiveBytes),
                    Count = path.Count(),
                });
            }
            Send(() => App.Communication.DoDirectorRequest(dto, DirectorRoutes.Logging_RecordAppPerformance));
        }

        /// <summary>
        /// Sends the time spent in each screen part since the last call.
        /// </summary>
        public void RecordAppUsage()
        {
            if (App.Forms == null || App.Forms.AppUsage.Count == 0)
            {
                return;
            }
            var dto = (AppUsageDTO)App.Communication.PopulateBaseDTO(new AppUsageDTO());
            foreach (var component in App.Forms.AppUsage.GroupBy(p => new { p.Area, p.Component }))
            {
                dto.Items.Add(new AppUsageDTO.Item()
                {
                    Area = component.Key.Area,
                    Component = component.Key.Component,
                    SecondsAvg = component.Average(p => p.Seconds),
                    SecondsMax = component.Max(p => p.Seconds),
                    MemoryUsedAvg = (int)component.Average(p => p.MemoryUsed),
                    MemoryUsedMax = component.Max(p => p.MemoryUsed),
                    Count = component.Count(),
                });
            }
            App.Forms.ResetAppUsage();
            Send(() => App.Communication.DoDirectorRequest(dto, DirectorRoutes.Logging_RecordAppUsage));
        }

        private AppLogonDTO NewLogonDTO(string logonName, string downloadURL)
        {
            var dto = (AppLogonDTO)App.Communication.PopulateBaseDTO(new AppLogonDTO());
            dto.LogonName = logonName;
            dto.ServerURL = App.Session?.NxConnectionURL;
            dto.ClientHostName = App.Root.UniqueMachineName2;
            dto.ClientOperatingSystem = Environment.OSVersion.ToString();
            dto.NetworkDomain = App.Root.NetworkDomain;
            dto.DeploymentVersion = App.Version;
            dto.DirectorURL = App.Root.Settings.DirectorURL;
            dto.Notes = downloadURL;
            return dto;
        }

        #region Operator DTO router (IDtoRouter)
        // Public DTOs for another operator's server, sent through the Director, which forwards them
        // by their Redirection* fields; the reply's DTO (its Error set on a refusal) comes back.
        public ReservationDTO GetBooking(ReservationDTO booking)
        {
            return (ReservationDTO)Route(booking, DirectorRoutes.DtoRouter_GetBooking);
        }

        public ReservationDTO SaveBooking(ReservationDTO booking)
        {
            return (ReservationDTO)Route(booking, DirectorRoutes.DtoRouter_SaveBooking);
        }

        public ReservationDTO GetTemplateBooking(ReservationDTO booking)
        {
            return (ReservationDTO)Route(booking, DirectorRoutes.DtoRouter_GetTemplateBooking);
        }

        public OperatorInfoDTO GetOperatorInfo(OperatorInfoDTO operatorInfo)
        {
            return (OperatorInfoDTO)Route(operatorInfo, DirectorRoutes.DtoRouter_GetOperatorInfo);
        }

        public AvailabilityDTO GetAvailability(AvailabilityDTO availability)
        {
            return (AvailabilityDTO)Route(availability, DirectorRoutes.DtoRouter_GetAvailability);
        }

        private static BaseDTO Route(BaseDTO dto, DirectorRoutes route)
        {
            App.Communication.PopulateBaseDTO(dto);
            return App.Communication.DoDirectorRequest(dto, route).ResponseDTO;
        }
        #endregion

        /// <summary>
        /// Queues the record after those before it; a failure is written to the trace only.
        /// </summary>
        private void Send(Action send)
        {
            lock (_queueLock)
            {
                _queue = _queue.ContinueWith(t =>
                {
                    try
                    {
                        send();
                    }
                    catch (Exception ex)
                    {
                        Trace.TraceWarning("Director: " + ex.GetBaseException().Message);
                    }
                });
            }
        }
    }
}
