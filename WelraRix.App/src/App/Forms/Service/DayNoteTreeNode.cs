using static WelraRix.Server.Database.BusinessObjects.ItineraryBO;

namespace WelraRix.App.Forms.Service
{
    /// <summary>
    /// A row of the day notes tree: a date, or one note under its date (ID/ParentID link them).
    /// </summary>
    public class DayNoteTreeNode
    {
        public enum eType
        {
            Date,
            Detail
        }

        public DayNoteTreeNode(string id, string parentID, string caption, eType nodeType, DayNote tag)
        {
            ID = id;
            ParentID = parentID;
            Caption = caption;
            NodeType = nodeType;
            Tag = tag;
        }

        public string ID { get; set; }
        public string ParentID { get; set; }
        public string Caption { get; set; }
        public eType NodeType { get; set; }
        /// <summary>The note of a Detail row; null for a date.</summary>
        public DayNote Tag { get; set; }
    }
}
