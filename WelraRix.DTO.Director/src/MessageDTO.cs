/*
 * Represents one message with its body, client GUID, sender server and user codes, an active flag,
 * server time, a user list signature and a list of recipients. Each recipient keeps its own read
 * flag, target server and user codes, and a message header key.
 */
using WelraRix.DTO.Public;
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Director
{
    public class MessageDTO : BaseDTO
    {

        public MessageDTO()
        {
            // Recipients starts as an empty list so recipients can be added straight away.
            Recipients = new List<MessageRecipient>();
        }

        public int PrimaryKey { get; set; }
        public string MessageBody { get; set; }
        public string ClientGUID { get; set; }

        public string FromSrvCode { get; set; }
        public string FromUsrCode { get; set; }
        public string FromUsrName { get; set; }
        public bool IsActive { get; set; }
        public DateTime ServerDateTime { get; set; }
        public List<MessageRecipient> Recipients { get; set; }
        public string UserListSignature { get; set; }

        public class MessageRecipient
        {
            public Int32 PrimaryKey { get; set; }
            public Int32 Fk_MessageHeader { get; set; }
            public string ToSvrCode { get; set; }
            public string ToUserCode { get; set; }
            public bool IsRead { get; set; }
            public string ToUserName { get; set; }
            /// <summary>
            /// Returns ToUserName unchanged, giving the same value as reading the property.
            /// </summary>
            public string GetUserName()
            {
                return ToUserName;
            }
        }
    }
}
