/*
 * Carries a logon request and its reply in one object. It holds the name, password and logon-mode
 * flags a client supplies, alongside user, machine, server, tax and business-unit details and a
 * list of menu entries. The constructor creates MenuItems empty, so callers can add to it or loop
 * over it without a null check. Every other reference property starts as null.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
    /// <summary>
    /// The System prefix on the base type resolves through the WelraRix namespaces, not to the
    /// framework's System namespace.
    /// </summary>
    public class LogonDTO : System.AppBaseDTO
    {
        public LogonDTO()
        {
            MenuItems = new List<MenuItem>();
        }
        
        public string LogonName { get; set; }
        public string Password { get; set; }

        public string LogonMessage { get; set; }

        public int Fk_SysUser { get; set; }
        public string LogonGuid { get; set; }
        
        public bool MicrosoftIdentityLogon { get; set; }
        

        public string ServerVersion { get; set; }
        public string UserFullName { get; set; }
        public string PublicName { get; set; }
        public string HomePage { get; set; }
        public int UserSecurityLevel { get; set; }
        public int UserProfileID { get; set; }
        public bool IsProfileEditor { get; set; }

        /// <summary>
        /// UserPIN is an int, so leading zeros of a PIN cannot be kept in it.
        /// </summary>
        public int UserPIN { get; set; }
        public DateTime UserLastLogon { get; set; }

        public string UniqueMachineName { get; set; }
        public string UniqueMachineName2 { get; set; }
        public string NetworkDomain { get; set; }
        public int MachineID { get; set; }

        public bool IsEmailLogon { get; set; }

        public string OnlineAuthorisationSource { get; set; }
        public string OnlineAuthorisationGuid { get; set; }

        public bool IsSecondaryServer { get; set; }
        /// <summary>
        /// IsSecondaryServer and IsPrimaryServer are independent flags, so nothing stops both being
        /// true or both false.
        /// </summary>
        public bool IsPrimaryServer { get; set; }
        public bool IsGeneric { get; set; }
        public int TaxCodeE { get; set; }

        public bool ChooseBusinessUnit { get; set; }

        public int Fk_BusinessUnit { get; set; }

        public List<MenuItem> MenuItems { get; set; }

        public class MenuItem
        {
            public int MenuID { get; set; }
            public string Module { get; set; }
            public string MenuCode { get; set; }
            public string MenuData { get; set; }
            public string HotKey { get; set; }
        }

        public class User
        {
        }
    }
}
