/*
 * Holds one recorded application error: its key, the user, server and machine involved, and its
 * source, message and call stack, with the error time kept as a string.
 */
using System;
using WelraRix.DTO.Public;
using WelraRix.DTO.Director;

namespace WelraRix.DTO.Director
{
    public class ErrorDTO : BaseDTO
    {
        public Int32 PrimaryKey { get; set; }
        public string UserName { get; set; }
        public string ServerName { get; set; }
        public string ErrorSource { get; set; }
        public string ErrorTime { get; set; }
        public string ErrorMessage { get; set; }
        public string MachineName { get; set; }
        public string CallStack { get; set; }
    }
}
