/*
 * Adds a logon time and a server name to every field of the logon record it extends.
 */
using WelraRix.DTO.Public;
using System;
using WelraRix.DTO.Director;

namespace WelraRix.DTO.Director
{
    public class AppLogonHistoryDTO : AppLogonDTO
    {
        public DateTime LogonDateTime { get; set; }
        public string ServerName { get; set; }
    }
}
