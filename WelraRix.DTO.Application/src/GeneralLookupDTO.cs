/*
 * Holds a list of ID and description pairs. Both classes are marked Serializable for runtime
 * serialization, and the constructor starts the list empty.
 */
using System;
using System.Collections.Generic;

namespace WelraRix.DTO.Application
{
    [Serializable]
    public class GeneralLookupDTO
    {
        [Serializable]
        public class GeneralLookupItem
        {
            public int LookupID { get; set; }
            public string LookupDesc { get; set; }
        }

        public GeneralLookupDTO()
        {
            LookupItems = new List<GeneralLookupItem>();
        }

        public List<GeneralLookupItem> LookupItems { get; set; }
    }
}
