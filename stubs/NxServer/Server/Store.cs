// Stand-in for the client's server (NxServer): its data store. Each collection is a list of JSON
// objects held in memory; data/<name>.json (a JSON array) seeds the collection <name>.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace NxServer.Server
{
    public class Store
    {
        private readonly Dictionary<string, Collection> _collections = new Dictionary<string, Collection>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Raised when items of a collection are added or changed (not by the seed): the
        /// collection's name and copies of the items as stored. The SignalR hub pushes from it.
        /// </summary>
        public event Action<string, List<JObject>> Changed;

        /// <summary>
        /// The collection of that name; an unknown name gives a new empty collection.
        /// </summary>
        public Collection this[string name]
        {
            get
            {
                lock (_collections)
                {
                    Collection collection;
                    if (!_collections.TryGetValue(name, out collection))
                    {
                        collection = new Collection(name) { Written = items => Changed?.Invoke(name, items) };
                        _collections[name] = collection;
                    }
                    return collection;
                }
            }
        }

        public void LoadSeed(string folder)
        {
            if (!Directory.Exists(folder))
            {
                throw new DirectoryNotFoundException("Seed data folder not found: " + folder);
            }
            foreach (var file in Directory.GetFiles(folder, "*.json"))
            {
                var items = JArray.Parse(File.ReadAllText(file));
                var collection = this[Path.GetFileNameWithoutExtension(file)];
                foreach (var item in items.OfType<JObject>())
                {
                    collection.Insert(item);
                }
            }
            // The customer photo folder is shipped as a name: a folder beside the server, made here.
            this["settings"].Update(p => Json.Same(p, "Name", "Customer_PicDir") && !Path.IsPathRooted(Json.Str(p, "Value") ?? "/"),
                p => Json.Set(p, "Value", Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Json.Str(p, "Value"))).FullName));
        }
    }

    /// <summary>
    /// A list of JSON objects. Every read hands out copies, so a route can change what it got
    /// without changing the store; writes go through Add, Save, Update and Remove.
    /// </summary>
    public class Collection
    {
        private readonly List<JObject> _items = new List<JObject>();

        public Collection(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        internal Action<List<JObject>> Written;

        internal void Insert(JObject item)
        {
            lock (_items) _items.Add((JObject)item.DeepClone());
        }

        public List<JObject> All()
        {
            return Where(p => true);
        }

        /// <summary>
        /// Copies of the matching items; the match runs on copies outside the lock, so it may read
        /// other collections.
        /// </summary>
        public List<JObject> Where(Func<JObject, bool> match)
        {
            List<JObject> copies;
            lock (_items) copies = _items.Select(p => (JObject)p.DeepClone()).ToList();
            return copies.Where(match).ToList();
        }

        public JObject First(Func<JObject, bool> match)
        {
            return Where(match).FirstOrDefault();
        }

        /// <summary>
        /// The first item whose field equals the value (strings compared without case).
        /// </summary>
        public JObject Find(string field, object value)
        {
            return First(p => Json.Same(p, field, value));
        }

        /// <summary>
        /// Items matching every query key that names one of their fields (ApiVer and empty values
        /// left out); a key that is no field of an item does not filter it.
        /// </summary>
        public List<JObject> Filter(NameValueCollection query)
        {
            var keys = query.AllKeys.Where(k => k != null && !k.Equals("ApiVer", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(query[k])).ToList();
            return Where(item => keys.All(k => item.GetValue(k, StringComparison.OrdinalIgnoreCase) == null || Json.Same(item, k, query[k])));
        }

        /// <summary>
        /// Adds a copy of the item. When idField is given and the item has no id (missing or 0),
        /// the next id (highest so far + 1) is assigned. Returns a copy of what was stored.
        /// </summary>
        public JObject Add(JObject item, string idField = null)
        {
            var copy = (JObject)item.DeepClone();
            lock (_items)
            {
                if (idField != null && Json.Long(copy, idField) == 0)
                {
                    long next = _items.Select(p => Json.Long(p, idField)).DefaultIfEmpty(0).Max() + 1;
                    Json.Set(copy, idField, next);
                }
                _items.Add(copy);
                Written?.Invoke(new List<JObject> { (JObject)copy.DeepClone() });
                return (JObject)copy.DeepClone();
            }
        }

        /// <summary>
        /// Replaces the stored item with the same id, or adds the item (assigning an id) when it
        /// has none or no stored item has it.
        /// </summary>
        public JObject Save(JObject item, string idField)
        {
            long id = Json.Long(item, idField);
            lock (_items)
            {
                int index = id == 0 ? -1 : _items.FindIndex(p => Json.Long(p, idField) == id);
                if (index < 0)
                {
                    return Add(item, idField);
                }
                _items[index] = (JObject)item.DeepClone();
                Written?.Invoke(new List<JObject> { (JObject)item.DeepClone() });
                return (JObject)item.DeepClone();
            }
        }

        /// <summary>
        /// Applies the change to every matching item in place; returns copies of the changed items.
        /// </summary>
        public List<JObject> Update(Func<JObject, bool> match, Action<JObject> change)
        {
            lock (_items)
            {
                var changed = _items.Where(match).ToList();
                changed.ForEach(change);
                if (changed.Count > 0) Written?.Invoke(changed.Select(p => (JObject)p.DeepClone()).ToList());
                return changed.Select(p => (JObject)p.DeepClone()).ToList();
            }
        }

        public int Remove(Func<JObject, bool> match)
        {
            lock (_items) return _items.RemoveAll(p => match(p));
        }
    }

    /// <summary>
    /// Field access without regard to case, as the client's JSON and the seed files may differ in it.
    /// </summary>
    public static class Json
    {
        public static JToken Get(JObject item, string field)
        {
            return item == null ? null : item.GetValue(field, StringComparison.OrdinalIgnoreCase);
        }

        public static string Str(JObject item, string field)
        {
            var token = Get(item, field);
            return token == null || token.Type == JTokenType.Null ? null : token.ToString();
        }

        public static long Long(JObject item, string field)
        {
            long value;
            return long.TryParse(Str(item, field), out value) ? value : 0;
        }

        public static int Int(JObject item, string field)
        {
            return (int)Long(item, field);
        }

        public static decimal Dec(JObject item, string field)
        {
            return Get(item, field)?.Value<decimal?>() ?? 0m;
        }

        public static bool Bool(JObject item, string field)
        {
            bool value;
            return bool.TryParse(Str(item, field), out value) && value;
        }

        public static bool Same(JObject item, string field, object value)
        {
            var text = value == null ? null : (value is bool ? value.ToString() : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            return string.Equals(Str(item, field), text, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Sets the field, keeping the spelling of a field that is already there.
        /// </summary>
        public static void Set(JObject item, string field, object value)
        {
            var existing = item.Properties().FirstOrDefault(p => p.Name.Equals(field, StringComparison.OrdinalIgnoreCase));
            var token = value == null ? JValue.CreateNull() : (value as JToken ?? JToken.FromObject(value));
            if (existing != null) existing.Value = token;
            else item[field] = token;
        }
    }
}
