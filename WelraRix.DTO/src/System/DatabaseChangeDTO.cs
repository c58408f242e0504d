/*
 * Carries a batch of client-side row changes, each giving its table, action, keys and field values
 * plus fields for a success flag and a message. The constructors start every list empty rather
 * than null.
 */
using System;
using System.Collections.Generic;
using WelraRix.DTO.Public;

namespace WelraRix.DTO.System
{
    public class DatabaseChangeDTO : AppBaseDTO
    {
        public DatabaseChangeDTO()
        {
            ClientChanges = new List<ClientDataChange>();
        }

        public List<ClientDataChange> ClientChanges { set; get; }

        public class ClientDataChange
        {
            public ClientDataChange()
            {
                FieldNames = new List<string>();
                NewValues = new List<object>();
                OldValues = new List<object>();
            }

            public DbAction Action { set; get; }
            public string TableName { set; get; }
            public string PrimaryKeyFieldName { set; get; }

            public int PrimaryKey { set; get; }
            public int TempKey { set; get; }
            /// <summary>
            /// These three lists are independent, so pairing a field name with its old and new
            /// values by position is up to the code that fills them.
            /// </summary>
            public List<string> FieldNames { set; get; }
            public List<object> NewValues { set; get; }
            public List<object> OldValues { set; get; }
            public bool Successful { set; get; }
            public string Message { set; get; }
        }
    }
}
