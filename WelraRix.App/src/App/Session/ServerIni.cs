/*
 * Holds the settings of one server in its own ini file, on top of the IniFile base. Each property
 * reads or writes one key in a named section, passing a default value along with the section and
 * key. The server's identity, ServerCode, is the ini file name without its extension, and the
 * display text and one default are built on it. The DefaultPassword and UseBaseForm getters can
 * write to the file while reading, copying an older key into a newer one. ConnectionMethodE
 * derives an enum from the stored ConnectionMethod text. NxConnectionURLResolved turns the stored
 * Nx URL into a full http URL, combined with the director's recommended URL part when there is
 * one.
 */
using System;
using System.IO;
using WelraRix.Base.Extensions;
using WelraRix.Utility;

namespace WelraRix.App.Session
{
    //Each ONX server can have it own xxxxx.ini file for settings specific to that server
    public class ServerIni : IniFile
    {
        /// <summary>
        /// These section names are passed as the first argument of the get and set calls; a getter
        /// and its setter must use the same section and key, or a written value would not be read
        /// back.
        /// </summary>
        const string Section_Client_Connection = "Client connection";
        const string Section_Client = "Client";
        const string Section_Messaging = "Messaging";

        public ServerIni(string iniFileMaster, string iniFileUser, bool useIniFileUser)
            : base(iniFileMaster, iniFileUser, useIniFileUser)
        {
        }

        /// <summary>
        /// Returns the server code, so a ServerIni shown as text appears under its ini file name.
        /// </summary>
        public override string ToString()
        {
            return ServerCode;
        }

        public enum SettingsStoreE { UnDefined, IniFile, IniFileNx }

        /// <summary>
        /// Taken from the ini file path with Path.GetFileNameWithoutExtension, so a file named
        /// ABC.ini gives ABC; renaming the file changes the code and the ServerURL default and
        /// Description fallback built from it.
        /// </summary>
        public string ServerCode
        {
            get
            {
                //the file name is the Key for the ini file.
                return Path.GetFileNameWithoutExtension(IniFileName);
            }
        }

        public string ServerURL
        {
            get
            {
                // The default is built from the server code, e.g. ServerCode ABC gives
                // ABC.tourserver.example.
                return GetValue(Section_Client_Connection, "ServerName", ServerCode + ".tourserver.example");
            }
            set
            {
                SetValue(Section_Client_Connection, "ServerName", value);
            }
        }

        public string Description
        {
            get
            {
                string result = GetValue(Section_Client_Connection, "Description", "");
                // An empty stored description is replaced by the server code, so the server code
                // is shown instead of blank text.
                if (result.Empty())
                    result = ServerCode;
                return result;
            }
            set
            {
                SetValue(Section_Client_Connection, "Description", value);
            }
        }

        public DateTime? LastUsed
        {
            get
            {
                // Null is passed as the default, so a server never marked as used has no LastUsed
                // value.
                return GetValueDateTime(Section_Client_Connection, "LastUsed", null);
            }
            set
            {
                SetDateTime(Section_Client_Connection, "LastUsed", value);
            }
        }

        public string DefaultLogonName
        {
            get
            {
                return GetValue(Section_Client, "LogonName", "");
            }
            set
            {
                SetValue(Section_Client, "LogonName", value);
            }
        }

        public int ServerPort
        {
            get
            {
                // The port defaults to 0; the setter stores the number as text.
                return GetValueAsInt(Section_Client_Connection, "ServerPort", 0);
            }
            set
            {
                SetValue(Section_Client_Connection, "ServerPort", value.ToString());
            }
        }

        public string DefaultPassword 
        {
            get
            {
                // PasswordNx is the current key, written through SetEncrypted. When it is empty or
                // only whitespace, the value under the older Password key is read, stored under
                // PasswordNx with SetEncrypted, and returned as read from Password. Otherwise the
                // PasswordNx text is returned as GetValue gives it, without going through
                // GetDecrypted as DefaultPasswordDecrypted does.
                string result = GetValue(Section_Client, "PasswordNx", "");
                if (string.IsNullOrEmpty(result.Trim()))
                {
                    result = GetValue(Section_Client, "Password", "");
                    SetEncrypted(Section_Client, "PasswordNx", result);
                }
                return result;
            }
            set
            {
                SetEncrypted(Section_Client, "PasswordNx", value);
            }
        }

        public string DefaultPasswordDecrypted()
        {
            // Reads the "PasswordNx" key, which is the key the DefaultPassword property writes.
            return GetDecrypted(Section_Client, "PasswordNx", "");
        }

        public bool RememberMe
        {
            get
            {
                
                return GetValueAsBoolean(Section_Client, "RememberMe", false);
            }
            set
            {
                SetValue(Section_Client, "RememberMe", value.ToString());
            }
        }

        public string ClientAppKey
        {
            get
            {
                // Stored in the WelraRix section rather than in the Client or Client connection
                // sections the other properties use.
                return GetValue("WelraRix", "ClientAppKey", "");
            }
            set
            {
                SetValue("WelraRix", "ClientAppKey", value.ToString());
            }
        }

        /// <summary>
        /// Write-only: records when the client app key was set, through SetDateTime in the same
        /// section as ClientAppKey.
        /// </summary>
        public DateTime ClientAppKeySet
        {
            set
            {
                SetDateTime("WelraRix", "ClientAppKeySet", value);
            }
        }

        public string AutoMenuItem
        {
            get
            {
                return GetValue(Section_Client, "AutoMenuItem", "");
            }
            set
            {
                SetValue(Section_Client, "AutoMenuItem", value.ToString());
            }
        }

        public bool UseBaseForm
        {
            get
            {
                string value = GetValue(Section_Client, "UseBaseForm", "");
                
                //if no UseBaseForm value then use the MaximiseChildForm value but also write it to the file so it exists for later
                if (String.IsNullOrEmpty(value))
                {
                    value = GetValue(Section_Client, "MaximiseChildForm", "");
                    // The MaximiseChildForm text is converted with ToBool before it is written
                    // under UseBaseForm, and the same conversion is applied to the value returned.
                    SetValue(Section_Client, "UseBaseForm", value.ToBool());
                }
                return value.ToBool();
            }
            set
            {
                SetValue(Section_Client, "UseBaseForm", value);
            }
        }

        public bool UseHotKeys    
        {
            get
            {
                return GetValueAsBoolean(Section_Client, "UseHotKeys", false);
            }
            set
            {
                SetValue(Section_Client, "UseHotKeys", value);
            }
        }

        public bool UseMicrosoftIdentity
        {
            get
            {
                return GetValueAsBoolean(Section_Client, "UseMicrosoftIdentity", false);
            }
            set
            {
                SetValue(Section_Client, "UseMicrosoftIdentity", value);
            }
        }

        public bool MinimiseMenuRibbon
        {
            get
            {
                // Unlike RememberMe, UseHotKeys and UseMicrosoftIdentity, which pass false as the
                // default, MinimiseMenuRibbon, TicketsFromServer and ReceiptsFromServer pass true.
                return GetValueAsBoolean(Section_Client, "MinimiseMenuRibbon", true); 
            }
            set
            {
                SetValue(Section_Client, "MinimiseMenuRibbon", value.ToString());
            }
        }

        public string ConnectionMethod
        {
            get
            {
                // The default is the description text for the Nx connection method, so a file
                // without a ConnectionMethod key reports that description.
                string defaultConnectionMethod = App.GetConnectionMethodDescription(App_Session.ConnectionMethodE.Nx);
                return GetValue(Section_Client_Connection, "ConnectionMethod", defaultConnectionMethod);
            }
            set
            {
                SetValue(Section_Client_Connection, "ConnectionMethod", value);
            }
        }

        public App_Session.ConnectionMethodE ConnectionMethodE
        {
            get
            {
                // The stored text is turned into a number with Val(1) and cast to int; 1 maps to
                // Legacy, 2 to SqlDirect, 3 to Nx and any other number to Unknown. There is no
                // setter, so changing the method goes through the ConnectionMethod string.
                int methodNumber = (int)ConnectionMethod.Val(1);

                switch (methodNumber)
                {
                    case 1:
                        return App_Session.ConnectionMethodE.Legacy;
                    case 2:
                        return App_Session.ConnectionMethodE.SqlDirect;
                    case 3:
                        return App_Session.ConnectionMethodE.Nx;
                    default:
                        return App_Session.ConnectionMethodE.Unknown;
                }
            }
        }

        public string SqlDirectConStr
        {
            get
            {
                return GetValue(Section_Client_Connection, "SqlSvrConStr", "");
            }
            set
            {
                SetValue(Section_Client_Connection, "SqlSvrConStr", value);
            }
        }

        public bool TicketsFromServer
        {
            get
            {
                return GetValueAsBoolean(Section_Client, "TicketsFromServer", true);
            }
            set
            {
                SetValue(Section_Client, "TicketsFromServer", value.ToString());
            }
        }

        public bool ReceiptsFromServer
        {
            get
            {
                return GetValueAsBoolean(Section_Client, "ReceiptsFromServer", true);
            }
            set
            {
                SetValue(Section_Client, "ReceiptsFromServer", value.ToString());
            }
        }

        /// <summary>
        /// The Url of the site connected to.
        /// </summary>
        public string NxConnectionURL
        {
            get
            {
                // Both the section name and the default URL come from App.Root.Constants.
                return GetValue(App.Root.Constants.IniSection_NxVersion, "NxConnectionURL", App.Root.Constants.NxConnectionURL);
            }
            set
            {
                SetValue(App.Root.Constants.IniSection_NxVersion, "NxConnectionURL", value);
            }
        }

        /// <summary>
        /// The url part originally supplied by the initial connection string(s). May contain re-direction information e.g. /#/client and/or query string and/or url part
        /// </summary>
        public string NxConnectionURLResolved
        {
            get
            {
                string resolved = NxConnectionURL;

                if (resolved.StartsWith("//"))
                    resolved = "http:" + resolved;
                else if (!resolved.StartsWith("http"))
                    resolved = "http://" + resolved;

                // When the director holds a recommended URL part, UrlHelper.GenerateCombinedUrl
                // merges it into the normalised URL; otherwise the normalised URL is returned as
                // is.
                if (App.Director.RecommendedServerUrlPart != null)
                    resolved = Base.Helpers.UrlHelper.GenerateCombinedUrl(resolved, App.Director.RecommendedServerUrlPart);

                return resolved;
            }
        }
    }
}
