/*
 * Plain holders for setting descriptions, name and value pairs, and named enumerations with their
 * numbered items. Every value in Meta and Item is a string, with DataType and SubType kept as text
 * beside it.
 */
using System.Collections.Generic;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class SettingsBO
    {
        public class Meta
        {
            public string Tab { get; set; }
            public string Group { get; set; }
            public string SubGroup { get; set; }
            public string Name { get; set; }
            public string Caption { get; set; }
            public string Description { get; set; }
            public string DefaultValue { get; set; }
            public string DataType { get; set; }
            public string SubType { get; set; }
            public bool IsNullable { get; set; }
            public bool IbisOnly { get; set; }
            public string DevNote { get; set; }
        }
        public class Item
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }
        public class Enumeration
        {
            /// <summary>
            /// Starts Items as an empty list, so a new Enumeration can take Add calls and be
            /// enumerated at once. The public setter can still replace the list, or set it to null.
            /// </summary>
            public Enumeration()
            {
                this.Items = new List<EnumerationItem>();
            }
            public string Name { get; set; }
            public List<EnumerationItem> Items { get; set; }
        }
        public class EnumerationItem
        {
            public int Value { get; set; }
            public string Display { get; set; }
            /// <summary>
            /// Invalid is a plain flag that sits beside Value and Display. Nothing in this class
            /// filters items on it.
            /// </summary>
            public bool Invalid { get; set; }
        }
    }
}
