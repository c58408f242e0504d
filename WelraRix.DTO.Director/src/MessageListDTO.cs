/*
 * Serves as both request and reply for a message query: the filter fields carry a maximum message
 * ID, server code and user name, and the result fields return messages and a user list with online
 * status.
 */
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.Director
{
    public class MessageListDTO : BaseDTO
    {
        public MessageListDTO()
        {
            // Both result lists start empty, so a reply with no messages or users still has lists
            // rather than null.
            Messages = new List<Message>();
            Users = new List<User>();
        }

        //filter
        public int MaxMessageID { get; set; }
        public string SrvCode { get; set; }
        public string UserName { get; set; }

        //result
        public List<Message> Messages { get; set; }
        public List<User> Users { get; set; }

        public class Message
        {
            public int MessageID { get; set; }
            public string FromIbisServerCode { get; set; }
            public string FromUserCode { get; set; }
            public string FromUserName { get; set; }
            public string MessageBody { get; set; }
        }

        /// <summary>
        /// Distinct from UserListDTO.User, which adds a login time and names its flag IsOnline
        /// rather than Online.
        /// </summary>
        public class User
        {
            public string IbisServerCode { get; set; }
            public string UserCode { get; set; }
            public string UserName { get; set; }
            public bool Online { get; set; }
        }
    }
}
