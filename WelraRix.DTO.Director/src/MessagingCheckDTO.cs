/*
 * Holds a server code, user name, timestamp, highest message number on the server and a filter
 * string.
 */
using System;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Director
{
    public class MessagingCheckDTO : BaseDTO
    {
        public string ServerCode { get; set; }
        public string UserName { get; set; }
        public DateTime DateTime { get; set; }
        public int MaxMessageOnServer { get; set; }
        public string Filter { get; set; }
    }
}
