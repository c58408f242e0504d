/*
 * Holds two nested data shapes: a single-field change record that names a table, key, field, and
 * old and new string values, and a saved grid layout kept as an XML string with its last edit
 * details.
 */
using System;

namespace WelraRix.Server.Database.BusinessObjects
{
    public class DynamicFormsBO
    {
        public DynamicFormsBO() { }

        public class PatchData
        {
            public string TableName { get; set; }
            public int PrimaryKey { get; set; }
            public string NxID { get; set; }
            public string FieldName { get; set; }
            public string OldValue { get; set; }
            public string NewValue { get; set; }
        }

        public class GridLayout
        {
            public int Fk_SysClientGridLayout { get; set; }
            public string GridName { get; set; }
            public string XmlLayout { get; set; }
            public DateTime? LastEditDateTime { get; set; }
            public string LastEditUserCode { get; set; }
        }
    }
}
