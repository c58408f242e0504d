/*
 * Validates a client licence key for a server code, generating a temporary key outside a fixed
 * list of codes, and builds engine objects; session setup and logon are virtual and throw
 * NotSupportedException unless overridden.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

using WelraRix.App.Helpers;
using WelraRix.Base.Extensions;

using WelraRix.Components.Classes;
using WelraRix.Components.GUI;
using WelraRix.Components.Interfaces;

using WelraRix.DTO.Application;
using WelraRix.DTO.Director;

using System.Windows.Forms;
using WelraRix.VB.Comms;

namespace WelraRix.App.Session.Login
{
    /// <summary>
    /// Default all important implementations of IAppLogin
    /// </summary>
    public class BaseLogin : IAppLogin
    {
        public virtual bool ValidateLicence(string svrCode, ref string clientAppKey, ref DateTime validUntil, ref string errMsg)
        {
            // Codes ending in _tst or _test, ignoring case, count as test servers.
            bool tstSvrCode = svrCode.EndsWith("_tst", StringComparison.InvariantCultureIgnoreCase)
                              || svrCode.EndsWith("_test", StringComparison.InvariantCultureIgnoreCase);
            // The caller's key is replaced when the lower-cased code is not in this list, in debug
            // mode, or on a test server given a null or empty key.
            if (new[] { "qualenia", "selrenor", "evsario", "dalnovo", "jalvotro", "zalririo", "ixvonia" }.Where(p => p == svrCode.ToLower()).Count() == 0
                || App.Root.InDebugMode || (tstSvrCode && clientAppKey._NullOrEmpty()))
            {
                // generate a temporary one
                string keycore = svrCode + "..";
                clientAppKey = keycore._Encrypt();
            }

            // KeyValid decides the result and sets errMsg and validUntil, for a generated or
            // supplied key alike.
            return EnvironmentHelper.KeyValid(clientAppKey, svrCode, out errMsg, out validUntil);
        }

        public virtual void SystemInitialize(Form parentForm, ServerIni conData, bool logIniFile)
        {
            throw new NotSupportedException();
        }

        public virtual void Logon(Form parentForm, ServerIni conData, string logonName, string password)
        {
            throw new NotSupportedException();
        }

        public NxEngine CreateNxEngineObject(bool logIniAccess)
        {
            // Each call returns a new engine initialised with the shared App cache and director.
            NxEngine nxEngine = new NxEngine();
            LegacyFunctions legacy = new LegacyFunctions();
            legacy.LogIniAcess = logIniAccess;

            nxEngine.Initialise(App.Cache, App.Director, legacy);
            return nxEngine;
        }
    }
}
