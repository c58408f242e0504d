/*
 * Provides general-purpose object helpers. They cover XML serialization to text or file and back,
 * equality tested by comparing serialized XML, and deep copies made three ways: binary round trip,
 * XML round trip, or a reflection field walk. Other helpers read, copy and set properties through
 * TypeDescriptor, test for null or DBNull, and move property values into and out of
 * NameValueCollections and query strings. Methods keep no shared state. Only the reflection clone
 * threads an ObjectIDGenerator and a copy map through its recursion so shared references and
 * cycles are preserved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Data;
using System.Data.Linq;
using System.Reflection;
using System.Web;

namespace WelraRix.Base.Extensions
{
    /// <summary>
    /// Extension methods involving objects
    /// </summary>
    public static class ObjectEx
    {
        /// <summary>
        /// The XmlSerializer is built for the runtime type, so a derived instance is written with
        /// its own members rather than those of the declared type; the text is gathered in a
        /// StringWriter.
        /// </summary>
        public static String _SerializeToXML(this object obj)
        {
            string resultXML = "";
            using (var sw = new StringWriter())
            {
                var serializeXml = new System.Xml.Serialization.XmlSerializer(obj.GetType());
                serializeXml.Serialize(sw, obj);
                resultXML = sw.ToString();
            }
            return resultXML;
        }

        /// <summary>
        /// Writes the same XML as _SerializeToXML; StreamWriter creates the file or overwrites an
        /// existing one, and the using block flushes and closes it.
        /// </summary>
        public static void _ToFileAsXML(this object obj, string fullFileName)
        {
            XmlSerializer xs = new XmlSerializer(obj.GetType());
            using (StreamWriter sw = new StreamWriter(fullFileName))
            {
                xs.Serialize(sw, obj);
            }
        }

        /// <summary>
        /// Public method for deserializing object from a file
        /// </summary>
        /// <param name="fullFileName">XML file contains serialized object</param>
        /// <param name="objType">Type of the serialized object</param>
        /// <returns></returns>
        public static object _FromXmlFile(this string fullFileName, Type objType)
        {
            // objType must match the type that was serialized, otherwise Deserialize throws
            // InvalidOperationException; the caller casts the returned object.
            using (TextReader reader = new StreamReader(fullFileName))
            {
                XmlSerializer serializer = new XmlSerializer(objType);
                return serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Equality here means identical XML text, so only members XmlSerializer writes are
        /// compared; private fields have no effect on the result.
        /// </summary>
        public static bool _SameObject(this object obj, object objToCompare)
        {
            string objStr = _SerializeToXML(obj);
            string objCompareStr = _SerializeToXML(objToCompare);

            if (objStr == objCompareStr)
            {
                return true;
            }
            else { return false; }

        }

        /// <summary>
        /// Checks whether the string is the same as the argument - ignoring case
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool _Same(this Object obj, string str)
        {
            // A non-string obj never matches; otherwise both sides are lowered with the current
            // culture, so "Abc" and "aBC" match.
            if (!(obj is string)) return false;
            return ((string)obj).ToLower() == str.ToLower();
        }


        /// <summary>
        /// Returns true at the first null argument, e.g. NullInRange(1, null, "x") is true; an
        /// empty argument list returns false.
        /// </summary>
        public static bool NullInRange(params Object[] values)
        {
            foreach (Object obj in values)
                if (obj.IsNull()) return true;
            return false;
        }

        public static object PropertyValue(object obj, string pPropertyName, out bool pFound)
        {
            // For a path such as "Address.City", the first segment is matched on obj and the rest,
            // held in tail, is resolved recursively against the value found.
            var propertyName = StringEx.FirstItem(pPropertyName, ".", out string tail);
            // Support nested properties
            foreach (PropertyDescriptor desc in TypeDescriptor.GetProperties(obj.GetType()))
            {
                // Only browsable properties are considered.
                if (desc.IsBrowsable && StringEx.Same(desc.Name, propertyName))
                {
                    pFound = true;

                    object value = null;
                    try
                    {
                        value = desc.GetValue(obj);
                    }
                    catch (Exception)
                    {
                        // A getter that throws yields this text as the value instead of an
                        // exception, and pFound stays true.
                        value = "Error retrieving propertyName";
                    }
                    if (tail == null) return value;
                    // A null intermediate value ends the walk with null while pFound remains true;
                    // the recursive call otherwise overwrites pFound for the remaining segments.
                    if (value == null) return null;
                    return PropertyValue(value, tail, out pFound);
                }
            }
            pFound = false;
            return null;
        }

        public static T _DeepCopy<T>(this T source)
        {
            // The check uses the static type T; BinaryFormatter also needs every object reachable
            // from source to be serializable and throws SerializationException otherwise.
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The type must be serializable.", "source");
            }

            // Don't serialize a null object, simply return the default for that object
            if (Object.ReferenceEquals(source, null))
            {
                return default(T);
            }

            System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            Stream stream = new MemoryStream();
            using (stream)
            {
                formatter.Serialize(stream, source);
                // Rewinds to position 0 so Deserialize reads the bytes just written rather than
                // starting at the end.
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// The copy holds only what XmlSerializer writes for typeof(T), meaning public read/write
        /// members; other state takes its default, and T needs a public parameterless constructor.
        /// </summary>
        public static T _Clone<T>(this T source)
        {
            // Don't serialize a null object, simply return the default for that object
            if (Object.ReferenceEquals(source, null))
            {
                return default(T);
            }

            // Initialize the XmlSerializer
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            // Initialize the XmlWritterSettings. This is needed to support NewlineHandling of the meta chara... / types in strings such as &#10; or &lt; (which represents '<').
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.NewLineHandling = NewLineHandling.Entitize;

            // Initialize the Stream			
            using (Stream objectStream = new MemoryStream())
            {
                // Initialize the XmlWriter
                using (XmlWriter writer = XmlWriter.Create(objectStream, settings))
                {
                    // Serialize object to XML
                    serializer.Serialize(writer, source);

                    // Rewind the stream
                    objectStream.Seek(0, SeekOrigin.Begin);

                    // Return the deserialized object
                    return (T)serializer.Deserialize(objectStream);
                }
            }
        }

        /// <summary>
        /// Copies by reflection, so types need neither serialization attributes nor XML support,
        /// but each class in the graph needs a public parameterless constructor for
        /// Activator.CreateInstance.
        /// </summary>
        public static T _CloneByReflection<T>(this T source)
        {
            if (source == null)
                return default(T);

            return (T)CloneProcedure(source);
        }

        private static object CloneProcedure(object obj)
        {
            // A fresh ObjectIDGenerator and copy map per call mean identities are tracked only
            // within one clone.
            return CloneProcedure(obj, new System.Runtime.Serialization.ObjectIDGenerator(), new Dictionary<long, object>());
        }

        private static object CloneProcedure(object obj, System.Runtime.Serialization.ObjectIDGenerator ids, Dictionary<long, object> copies)
        {
            if (obj == null) return null;

            Type type = obj.GetType();

            // Strings are immutable, so the copy shares them along with primitives and enums.
            if (type.IsPrimitive || type.IsEnum || type == typeof(string))
                return obj;

            // Each distinct reference gets a stable id; a reference seen before returns its
            // existing copy, so if a.Next is b and b.Next is a, the result is two copies pointing
            // at each other.
            long id = ids.GetId(obj, out bool firstTime);
            if (!firstTime) return copies[id];

            if (type.IsArray)
            {
                Type typeElement = type.GetElementType();
                var array = obj as Array;
                Array copied = Array.CreateInstance(typeElement, array.Length);
                // The copy is registered before its elements are cloned so an element that refers
                // back to this array resolves to it.
                copies[id] = copied;
                for (int i = 0; i < array.Length; i++)
                {
                    copied.SetValue(CloneProcedure(array.GetValue(i), ids, copies), i);
                }
                return copied;
            }
            else if (type.IsClass || type.IsValueType)
            {
                // Registered in copies before its fields are filled, for the same reason as
                // arrays: cycles through fields resolve to this new instance.
                object toRet = Activator.CreateInstance(obj.GetType());
                copies[id] = toRet;

                // Fields are collected from this type and every base type, private ones included.
                List<FieldInfo> fields = new List<FieldInfo>();
                // Walking BaseType with DeclaredOnly collects private fields of base classes,
                // which GetFields on the derived type alone does not return.
                for (Type t = type; t != null; t = t.BaseType)
                    fields.AddRange(t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly));
                foreach (FieldInfo field in fields)
                {
                    object fieldValue = field.GetValue(obj);
                    // Null fields are skipped, so a field the constructor initializes keeps that
                    // value in the copy even when the source holds null.
                    if (fieldValue != null)
                    {
                        field.SetValue(toRet, CloneProcedure(fieldValue, ids, copies));
                    }
                }
                return toRet;
            }
            else
                throw new ArgumentException("The object i sof an unknown type");
        }

        /// <summary>
        /// Each source property is copied to the target property of the same name, found ignoring
        /// case; properties with no counterpart are ignored, and a null source or target does
        /// nothing.
        /// </summary>
        public static void _CopyPropertiesFrom(this object target, object source)
        {
            if (source == null || target == null)
            {
                return;
            }

            var sourceProperties = TypeDescriptor.GetProperties(source);
            var targetProperties = TypeDescriptor.GetProperties(target);
            foreach (PropertyDescriptor sourceProperty in sourceProperties)
            {
                var value = sourceProperty.GetValue(source);
                var targetProperty = targetProperties.Find(sourceProperty.Name, true);
                if (targetProperty != null)
                {
                    targetProperty.SetValue(target, value);
                }
            }
        }

        public static void SetProperties(List<KeyValuePair<string, object>> properties, object target, bool caseInsensitive = true)
        {
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(target))
            {
                foreach (KeyValuePair<string, object> keyValue in properties)
                {
                    // For each target property, every matching pair is applied in list order, so
                    // the last one wins: ("Name","a") then ("name","b") with caseInsensitive true
                    // leaves Name as "b".
                    if (StringEx._Same(keyValue.Key, property.Name, caseInsensitive))
                    {
                        property.SetValue(target, keyValue.Value);
                    }
                }
            }
        }

        public static bool Exists(this object obj)
        {
            return (obj != null);
        }

        /// <summary>
        /// Reverses in place and returns the same array by swapping from both ends for Length/2
        /// steps; {1,2,3} becomes {3,2,1} with the middle untouched, and an empty array is
        /// unchanged.
        /// </summary>
        public static byte[] ReverseBytes(byte[] inArray)
        {
            byte temp;

            int highCtr = inArray.Length - 1;

            for (int ctr = 0; ctr < inArray.Length / 2; ctr++)
            {
                temp = inArray[ctr];
                inArray[ctr] = inArray[highCtr];
                inArray[highCtr] = temp;
                highCtr -= 1;
            }

            return inArray;
        }


        public static bool IsNull(this Object source)
        {
            return source == null;
        }

        /// <summary>
        /// Indicates whether the source is Null or an Empty string.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(this Object source)
        {
            // DBNull.Value counts as empty; the reference comparison works because DBNull has a
            // single instance.
            if (source == null || source == DBNull.Value)
                return true;

            // Only strings can be empty; " " is not, and any other non-null value returns false.
            return ((source is string) && string.IsNullOrEmpty(source.ToString()));
        }

        /// <summary>
        /// Indicates whether the source object is a DBNull object
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static bool IsDBNull(this Object source)
        {
            return source == DBNull.Value;
        }

        /// <summary>
        /// Convert the properties of an object into a NameValueCollection
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static System.Collections.Specialized.NameValueCollection ObjectToNameValueCollection(this Object obj)
        {
            // ParseQueryString on an empty string yields an empty collection whose ToString
            // produces URL-encoded query text.
            System.Collections.Specialized.NameValueCollection col = System.Web.HttpUtility.ParseQueryString(string.Empty);
            Type t = obj.GetType();
            // Get all the properties
            var props = TypeDescriptor.GetProperties(obj);
            foreach (PropertyDescriptor prop in props)
            {
                // Get the property Name
                var name = prop.Name;
                // Get the value for this object for this property
                var val = prop.GetValue(obj);
                // Null property values are left out, so they are absent rather than empty in the
                // collection.
                if (val != null)
                {
                    if (prop.PropertyType.IsEnum)
                    {
                        // Enums are stored by number, e.g. a member with value 2 becomes "2"; the
                        // unboxing cast needs an int-based enum.
                        int i = (int)val;
                        col.Add(name, "" + i);
                    }
                    else
                    {
                        col.Add(name, "" + val);
                    }

                }
            }
            return col;
        }


        /// <summary>
        /// Reads back what ObjectToNameValueCollection writes: only the first value per name is
        /// used, and properties missing from the collection keep their current values.
        /// </summary>
        public static void PopulateObjectFromNameValueCollection(this System.Collections.Specialized.NameValueCollection col, Object obj)
        {
            Type t = obj.GetType();
            // Get all the properties

            var props = TypeDescriptor.GetProperties(obj);
            foreach (PropertyDescriptor prop in props)
            {
                // Get the property Name
                var name = prop.Name;
                var vals = col.GetValues(name);
                if (vals != null)
                {
                    if (vals.Count() > 0)
                    {
                        if (prop.PropertyType.IsEnum)
                        {
                            int i = StringEx._Int(vals[0]);
                            prop.SetValue(obj, i);
                        }
                        else
                        {
                            // Nullable properties convert to their underlying type, so "true"
                            // fills a bool? property; Convert.ChangeType parses with the current
                            // culture.
                            var val = Convert.ChangeType((vals[0]), Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);     // To handle types like: boolean, etc.
                            prop.SetValue(obj, val);
                        }
                    }
                }
            }
        }

        public static string QueryStringForObject(object obj)
        {
            // Uses public properties via reflection rather than TypeDescriptor, skips nulls and
            // encodes only values: Name "A B" and Age 3 give "Name=A+B&Age=3".
            var properties = from p in obj.GetType().GetProperties()
                             where p.GetValue(obj, null) != null
                             select p.Name + "=" + HttpUtility.UrlEncode(p.GetValue(obj, null).ToString());


            return String.Join("&", properties.ToArray());
        }

    }
}
