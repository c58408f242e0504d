/*
 * Holds one field-level change: a field name, its new value, an old value and a CheckOldValue
 * flag, with no logic.
 */
namespace WelraRix.Server.Database.BusinessObjects
{
    public class PatchBO
    {
        public PatchBO() { }

        public class Data
        {
            public string FieldName { get; set; }
            public string NewValue { get; set; }
            public bool CheckOldValue { get; set; }
            public string OldValue { get; set; }
        }
    }
}
