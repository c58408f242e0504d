using System.Windows.Forms;
using WelraRix.App.Exceptions;
using WelraRix.DTO.Application;

namespace WelraRix.App.Session.Login
{
    /// <summary>
    /// Logon to an Nx server: the logon DTO (Application_Logon) names the user by logon name and
    /// password, or by the logon GUID a Microsoft sign-in got from the server; then the local
    /// cache is brought up to the server and the legacy engine started.
    /// </summary>
    public class NxLogin : BaseLogin
    {
        /// <summary>
        /// Logs the session on; a refusal throws NxLogonException with the server's message.
        /// </summary>
        public void Logon(Form parentForm, ServerIni conData, string logonName, string password, string microsoftIdentityLogonGuid, bool UseMicrosoftIdentity)
        {
            var dto = (LogonDTO)App.Communication.PopulateAppDTO(new LogonDTO());
            dto.IbisServerCode = conData.ServerCode;
            dto.LogonName = logonName.Trim();
            dto.Password = password;
            dto.MicrosoftIdentityLogon = UseMicrosoftIdentity;
            if (UseMicrosoftIdentity)
            {
                if (string.IsNullOrEmpty(microsoftIdentityLogonGuid))
                {
                    throw new NxLogonException("The Microsoft sign-in did not succeed.");
                }
                dto.LogonGuid = microsoftIdentityLogonGuid;
            }
            dto.UniqueMachineName = App.Root.UniqueMachineName;
            dto.UniqueMachineName2 = App.Root.UniqueMachineName2;
            dto.NetworkDomain = App.Root.NetworkDomain;

            var reply = (LogonDTO)App.Communication.DoAppRequest(dto, AppRoutes.Application_Logon, true).ResponseDTO;
            if (reply.HasErrors)
            {
                throw new NxLogonException(reply.Error);
            }
            App.Session.Login(reply);
        }

        /// <summary>
        /// After logon: the cache brought up to the server (built on first use), the settings read
        /// from it again, and the legacy engine of the VB screens started with this session.
        /// </summary>
        public override void SystemInitialize(Form parentForm, ServerIni conData, bool logIniFile)
        {
            App.Cache.UpdateCache(false);
            App.Session.ResetSysSettings();
            var nxEngine = CreateNxEngineObject(logIniFile);
            App.Session.LegacyFormsController.LogonInitialiseNx(parentForm, conData.ServerCode, nxEngine, App.Session.UserSessionData, App.Root.SettingsPathMaster, App.Root.SettingsPath, SystemInformation.TerminalServerSession);
        }
    }
}
