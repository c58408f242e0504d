/*
 * Three report shapes: a summary used for listing reports, a full template that adds the layout
 * XML, and a template-name-plus-JSON data pair. None of them refers to another.
 */
namespace WelraRix.Server.Database.BusinessObjects
{
    public class ReportBO
    {
        public class ReportSummary
        {
            /// <summary>
            /// Returns ViewName, so controls that display the object through ToString show its view
            /// name; a null ViewName shows as empty text.
            /// </summary>
            public override string ToString()
            {
                return this.ViewName;
            }
            public int Fk_SysReport { get; set; }
            public string TemplateName { get; set; }
            public string ViewName { get; set; }
            public string LastEdit { get; set; }
        }

        /// <summary>
        /// Holds the same four fields as ReportSummary plus the layout XML, as a separate type with
        /// no inheritance.
        /// </summary>
        public class ReportTemplate
        {
            public int Fk_SysReport { get; set; }
            public string TemplateName { get; set; }
            public string ViewName { get; set; }
            public string LastEdit { get; set; }
            public string ReportLayoutXML { get; set; }
        }
        public class TemplateData
        {
            public string TemplateName { get; set; }
            public string Json { get; set; }
        }
    }
}
