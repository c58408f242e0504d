/*
 * Bundles a batch of exceptions with client details such as memory, operating system, network
 * domain and deployment version; each entry carries source, time, message, call stack and server,
 * user and version codes.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;
using WelraRix.DTO.Director;

namespace WelraRix.DTO.Director
{
    public class ExceptionDTO : BaseDTO
    {
        public ExceptionDTO()
        {
            Exceptions = new List<Exception>();
        }

        public List<Exception> Exceptions { get; set; }
        public string ClientMemory { get; set; }
        public string ClientOperatingSystem { get; set; }
        public string NetworkDomain { get; set; }
        public string DeploymentVersion { get; set; }

        /// <summary>
        /// Inside ExceptionDTO this nested class hides System.Exception, so Exception in the list
        /// type means this class, not the framework type.
        /// </summary>
        public class Exception
        {
            public string Source { get; set; }
            public string ErrorTime { get; set; }
            public string Message { get; set; }
            public string CallStack { get; set; }
            public string IbisServerCode { get; set; }
            public string UserCode { get; set; }
            public string ClientAppVersion { get; set; }
            public string ServerVersion { get; set; }
        }
    }
}
