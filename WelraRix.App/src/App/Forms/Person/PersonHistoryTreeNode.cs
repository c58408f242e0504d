namespace WelraRix.App.Forms.Itinerary
{
    /// <summary>
    /// One line of a person's history as the itinerary screen's history tree shows it: the caption
    /// column, the detail column (Col2) and the preview text under the line.
    /// </summary>
    public class PersonHistoryTreeNode
    {
        public string Caption { get; set; }
        public string Col2 { get; set; }
        public string PreviewText { get; set; }
    }
}
