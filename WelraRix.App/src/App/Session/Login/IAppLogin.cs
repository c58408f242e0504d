using System;
using System.Windows.Forms;
using WelraRix.App.Session;

namespace WelraRix.Components.Interfaces
{
    /// <summary>
    /// A way of logging on to a server: the licence check, the logon and the set-up after it.
    /// </summary>
    public interface IAppLogin
    {
        bool ValidateLicence(string svrCode, ref string clientAppKey, ref DateTime validUntil, ref string errMsg);
        void Logon(Form parentForm, ServerIni conData, string logonName, string password);
        void SystemInitialize(Form parentForm, ServerIni conData, bool logIniFile);
    }
}
