/*
 * Carries one field change: field name, old and new text, and a result string.
 */
namespace WelraRix.Server.Database.BusinessObjects
{
    public class UpdateItemBO
    {
        public string FieldName { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public string Result { get; set; }

    }
}
