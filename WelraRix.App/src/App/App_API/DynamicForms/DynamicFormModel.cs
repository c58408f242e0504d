/*
 * Describes a dynamic form as data. A form has an object name, caption, size and version, and
 * holds a list of FieldDef entries. Each FieldDef stores its database type and an attribute string
 * as plain text, and every other FieldDef property is worked out from those strings each time it
 * is read, so changing DbType or Attributes changes all of them at once. Attributes is a run of
 * flag letters, optionally followed by '=' and a default value. The [JsonIgnore] marks keep these
 * derived values and the parent link out of the serialized JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelraRix.Base.Extensions;
using Newtonsoft.Json;
namespace WelraRix.App.App_API.DynamicForms
{
    public class DynamicFormModel
    {
        public DynamicFormModel()
        {
            // Fields starts as an empty list, so code can add fields right after construction
            // without a null check.
            this.Fields = new List<FieldDef>();
        }
        public string ObjectName { get; set; }
        public string FormCaption { get; set; }   
        public string DevNote { get; set; }
        public string ChildTables { get; set; }
        /// <summary>
        /// Worked out again from ObjectName with TextBefore("_") on every read, so it always
        /// follows the current ObjectName.
        /// </summary>
        public string BaseObjectName => ObjectName.TextBefore("_");
        public string Status { get; set; }
        /// <summary>
        /// Widthx Height, Eg 300x600
        /// </summary>
        public string FormSize { get; set; }
        public int Version { get; set; }
        public List<DynamicFormModel.FieldDef> Fields { get; set; }
        public class FieldDef
        {
            public string FieldName { get; set; }
            public string DbType { get; set; }
            public int ListOrder { get; set; }
            public string Caption { get; set; }
            public string Group { get; set; }
            public string Editor { get; set; }  
            public string ColWidth { get; set; }
            public string DevNote { get; set; }
            public string Description { get; set; }
            public string Attributes { get; set; }
            public string NameSpace { get; set; }
            public string PossibleAnswers { get; set; }
            [JsonIgnore]
            public object ParentObject { get; set; }
            public override string ToString()
            {
                return FieldName;
            }
            [JsonIgnore]
            public int Length
            {
                get 
                { 
                    int len = 0;
                    // Only a DbType with a parenthesis carries a size: for varchar(50) NOT NULL
                    // the text between the parentheses, 50, is converted by _Int, while a bare int
                    // gives 0. DbType must not be null here, because Contains is called on it
                    // directly.
                    if (DbType.Contains("("))
                    {
                        len = DbType.TextBetween("(", ")")._Int();                            
                    }
                    return len;
                }
            }
            [JsonIgnore]
            public bool Required
            {
                // The check reads FlagText rather than Attributes, so with G=Red the R in the
                // default value does not make the field required.
                get { return this.FlagText._Contains("R"); }
            }
            [JsonIgnore]
            public bool HasDefault
            {
                 // True whenever Attributes contains '=', whatever follows it.
                 get { return this.Attributes._Contains("="); }
            }

            [JsonIgnore]
            public object DefaultValue
            {
                get {       
                    // Everything after '=' is the default, converted according to DataTypeString:
                    // Attributes R=5 with DbType int gives the int 5, while types not listed
                    // below, such as varchar, return the raw text.
                    string defVal = this.Attributes.TextAfter("=");
                    if (defVal.Empty()) return null;
                    switch(this.DataTypeString.ToLower())
                    {
                        case "int":
                            return defVal.ToInt(0);
                        case "int?":
                            return defVal.ToInt(0);
                        case "decimal":
                            return defVal.ToDecimnal(0);
                        case "decimal?":
                            return defVal.ToDecimnal(0);
                        case "bool":
                            return defVal.ToBool();
                        case "bit":
                            return defVal.ToBool();
                        default:
                            return defVal;
                    }
                }
            }
            [JsonIgnore]
            public string FlagText
            {
                get
                {
                    string attributes = this.Attributes;
                    // Cuts Attributes at the first '=' so the letters of a default value never
                    // count as flags: RG=5 gives RG, a string with no '=' is returned whole, and
                    // null stays null.
                    int eq = attributes == null ? -1 : attributes.IndexOf('=');
                    return eq >= 0 ? attributes.Substring(0, eq) : attributes;
                }
            }
            [JsonIgnore]
            public bool AddPopup
            {
                get {return this.FlagText._Contains("A");} //If true a 'New' button appears for lookup fields
            }
            [JsonIgnore]
            public bool GridActive
            {
                get {return !this.FlagText._Contains("X");} //if false the column does not show at all in tabular lists
            }
            [JsonIgnore]
            public bool PanelActive
            {
                // X removes the field from both tabular lists and panels, while H only keeps it
                // out of panels; HiddenGridVisible still reports the H.
                get {return !(this.FlagText._Contains("X") | this.FlagText._Contains("H")); } // If true show it in search/edit forms
            }
            [JsonIgnore]
            public bool GridVisible
            {
                get {return (this.FlagText._Contains("G"));} // If true show it in tabular lists
            }

            /// <summary>
            /// Hidden by default, but used if referenced by a visible setup. 
            /// Purpose is to allow reference retrieval of list 
            /// </summary>
            [JsonIgnore]
            public bool HiddenGridVisible
            {
                get { return (this.FlagText._Contains("H")); }
            }
            /// <summary>
            /// Means the field is not publicly editable (hard coded to be editable in UI). 
            /// </summary>
            [JsonIgnore]
            public bool IsLocked
            {
                get { return this.FlagText._Contains("L");}
            }
            [JsonIgnore]
            public bool IbisOnly
            {
                get { return this.FlagText._Contains("I"); }
            }
            [JsonIgnore]
            public bool AllowDbNull
            {
                // Nullability is read from the DbType text alone: any DbType without NOT NULL
                // counts as allowing nulls.
                get {return !this.DbType._Contains("NOT NULL"); }
            }
            [JsonIgnore]
            public string DataTypeString
            {
                get 
                {
                    string typeName = DbType;
                    // Replacing '(' with a space lets one search find where the type name ends,
                    // whether a size or a modifier follows. For example, varchar(50) NOT NULL
                    // becomes varchar 50) NOT NULL, the first space is at index 7, and the name is
                    // varchar. A bare int has no space and is used whole.
                    if (DbType.Replace("(", " ").IndexOf(" ") > 0)
                    {
                        typeName = DbType.Substring(0, DbType.Replace("(", " ").IndexOf(" ")).Trim();
                    }
                    return typeName;
                }
            }
            [JsonIgnore]
            public Type DataType
            {
                get 
                {
                    string typeName = DbType;
                    // Uses the same type-name extraction as DataTypeString, but an unknown name
                    // here throws instead of being returned.
                    if (DbType.Replace("(", " ").IndexOf(" ") > 0)
                    {
                        typeName = DbType.Substring(0, DbType.Replace("(", " ").IndexOf(" ")).Trim();
                    }
                    bool nullable = DbType.Contains("not null", false) == false;
                    // The mapping ignores size and nullability: int and int NOT NULL both give
                    // typeof(int), money shares the decimal case, and all four date names map to
                    // DateTime.
                    switch (typeName.ToLower())
                    {
                        case "int":
                            return typeof(int);
                        case "money":
                        case "decimal":
                            return typeof(decimal);
                        case "varchar":
                            return typeof(string);
                        case "bit":
                            return typeof(bool);
                        case "date":
                        case "datetime":
                        case "smalldatetime":
                        case "datetime2":
                            return typeof(DateTime);
                        case "rowversion":
                            return typeof(Int64);
                        default:
                            throw new Exception("Data type not supported: " + typeName);   
                    }
                }
            }
        }
        
    }
}
