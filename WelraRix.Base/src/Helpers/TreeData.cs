/*
 * Settable properties for one tree node: an ID, a ParentID, text fields and an untyped Tag object.
 */
namespace WelraRix.Base.Helpers
{
    public class TreeData
    {
        public int ID { get; set; }
        public int ParentID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Data1 { get; set; }
        public string Data2 { get; set; }
        public object Tag { get; set; }
    }
}
