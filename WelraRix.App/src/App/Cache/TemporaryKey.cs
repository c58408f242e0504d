/*
 * Pairs a table and field with a temporary key and the primary key that goes with it.
 */
namespace WelraRix.App.Cache
{
    public class TemporaryKey
    {
        public string TableName { get; set; }
        public string FieldName { get; set; }
        public int TempKey { get; set; }
        public int PrimaryKey { get; set; }
    }
}
