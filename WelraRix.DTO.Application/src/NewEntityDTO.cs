/*
 * Carries the fields for creating a record: entity and primary names, an active flag, a contact
 * key, an int value, and PrimaryKey_New for the new key.
 */
using WelraRix.DTO.System;

namespace WelraRix.DTO.Application
{
    public class NewEntityDTO : AppBaseDTO
    {
        public string EntityName { get; set; }
        public string PrimaryName { get; set; }
        public bool Active { get; set; }
        public int Fk_Contact { get; set; }
        public int IntField { get; set; }
        public int PrimaryKey_New { get; set; }
    }
}
