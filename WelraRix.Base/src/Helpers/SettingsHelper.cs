/*
 * Loads a text file of key=value lines into the properties of a settings object, writes the object
 * back out, and reports which properties changed since the last load or save. ReadFile<T> parses
 * the file through the private ReadFile and converts each matching value to the property type, or
 * falls back to the DefaultValue attribute. It lets SetPropertyValue handlers replace the value,
 * assigns it, and records its string form in Originals. ReadFile<T>, SaveSettings or ListSettings
 * with updateOriginal must run before ListChanges, since they set that baseline.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using WelraRix.Base.Extensions;

namespace WelraRix.Base.Helpers
{
    public class SettingsHelper
    {
        /// <summary>
        /// Baseline string form of every property, keyed by property name; null until
        /// ReadFile&lt;T&gt; or ListSettings with updateOriginal runs.
        /// </summary>
        private Dictionary<string, string> Originals;

        public SettingsHelper()
        {
            Errors = new List<string>();
        }

        private List<string> Errors { get; set; }

        public event EventHandler<PropertyData> SetPropertyValue;

        public class PropertyData : EventArgs
        {
            public string Name { get; set; }
            public string FileValue { get; set; }
            public object Value { get; set; }
            public object DefaultValue { get; set; }
            public bool FromDefault { get; set; }
        }

        public bool HasErrors
        {
            // Errors is only ever added to, so once true this stays true for the life of the
            // instance.
            get { return Errors.Any(); }
        }

        public string ErrorsString
        {
            get { return Errors._Join(Environment.NewLine); }
        }

        public void ReadFile<T>(T obj, string fileName)
        {
            Type t = typeof(T);
            Dictionary<string, string> fileData = ReadFile(fileName);

            Originals = new Dictionary<string, string>();

            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(t))
            {
                PropertyData pd = new PropertyData();

                pd.Name = prop.Name;

                DefaultValueAttribute dfault = (DefaultValueAttribute)prop.Attributes[typeof(DefaultValueAttribute)];

                if (dfault != null)
                {
                    pd.DefaultValue = dfault.Value;
                }

                string fileValue = null;
                // File keys are stored lower-case, so lowering the property name makes the match
                // case-insensitive: MaxItems=5 and maxitems=5 both set MaxItems.
                string key = pd.Name.ToLower();

                if (fileData.TryGetValue(key, out fileValue))
                {
                    pd.FileValue = fileValue;

                    if (prop.PropertyType.IsEnum)
                    {
                        // Enum names match ignoring case; a value that fails Enum.Parse or
                        // Convert.ChangeType throws out of this method rather than going into
                        // Errors.
                        pd.Value = Enum.Parse(prop.PropertyType, fileValue, true);
                    }
                    else
                    {
                        pd.Value = Convert.ChangeType(fileValue, prop.PropertyType);
                    }
                }
                else
                {
                    // Without a DefaultValue attribute this is null.
                    pd.Value = pd.DefaultValue;
                    pd.FromDefault = true;
                }

                if (SetPropertyValue != null)
                {
                    // pd is a class instance, so a handler that changes pd.Value changes what
                    // SetValue assigns next.
                    SetPropertyValue(this, pd);
                }

                prop.SetValue(obj, pd.Value);

                Originals.Add(pd.Name, ObjectToString(pd.Value));
            }
        }


        public bool SaveSettings<T>(T obj, string fileName)
        {
            try
            {
                Dictionary<string, string> data = ListSettings(obj, true);

                StringBuilder sb = new StringBuilder();

                foreach (KeyValuePair<string, string> s in data.OrderBy(p => p.Key))
                {
                    // Lines are sorted by property name in the same Name=Value shape the private
                    // ReadFile parses; a null property is written as an empty value.
                    sb.AppendLine(s.Key + "=" + s.Value.Trim());
                }

                File.WriteAllText(fileName, sb.ToString());
                return true;
            }
            catch (Exception ex)
            {
                Errors.Add(String.Format("Unexpected error saving settings:{0}{1}", Environment.NewLine, ex.GetBaseException().Message));
                return false;
            }
        }

        public Dictionary<string, string> ListSettings<T>(T obj, bool updateOriginal = false)
        {
            if (updateOriginal)
            {
                Originals = new Dictionary<string, string>();
            }

            Dictionary<string, string> data = new Dictionary<string, string>();

            Type t = typeof(T);

            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(t))
            {
                string name = prop.Name;
                object objValue = prop.GetValue(obj);
                string value = ObjectToString(objValue);

                data.Add(name, value);

                if (updateOriginal)
                {
                    Originals.Add(name, value);
                }
            }
            return data;
        }

        public Dictionary<string, string> ListChanges<T>(T obj)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();

            Type t = typeof(T);

            foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(t))
            {
                string name = prop.Name;
                object objValue = prop.GetValue(obj);
                string value = ObjectToString(objValue);

                // A string compare, so a property counts as changed only when its ToString text
                // differs from the baseline.
                if (Originals[name] != value)
                {
                    data.Add(name, value);
                }
            }
            return data;
        }

        private Dictionary<string, string> ReadFile(string fileName)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();

            // A missing file yields an empty dictionary, so every property then takes its default.
            if (File.Exists(fileName))
            {
                string[] lines = File.ReadAllLines(fileName);

                foreach (string line in lines)
                {
                    // Only the first '=' splits the line, so a value may contain '='; lines
                    // without '=' or with it at position 0 or 1 are skipped.
                    int i = line.IndexOf('=');
                    if (i > 1)
                    {
                        string key = line.Substring(0, i).Trim();
                        string value = line.Substring(i + 1).Trim();

                        // A key starting with an apostrophe marks a comment line.
                        if (!key.StartsWith("'"))
                        {
                            string lookup = key.ToLower();

                            // The first occurrence of a key wins; later ones, compared
                            // case-insensitively, are only recorded in Errors.
                            if (ret.ContainsKey(lookup))
                            {
                                Errors.Add("Duplicate key: " + key);
                            }
                            else
                            {
                                ret.Add(lookup, value);
                            }
                        }
                    }
                }
            }
            return ret;
        }

        private string ObjectToString(object obj)
        {
            if (obj == null)
            {
                return "";
            }
            else
            {
                return obj.ToString();
            }
        }
    }
}
