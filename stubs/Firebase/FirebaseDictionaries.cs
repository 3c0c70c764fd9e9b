// Stand-in for the maker's Firebase REST client: dictionary nodes of the JSON tree (one child per key).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Firebase
{
    /// <summary>A JSON object whose keys each hold one value of T.</summary>
    public class FirebaseSingleValueDictionary<T> : CoreFirebaseObject, IEnumerable<KeyValuePair<string, T>>
    {
        public FirebaseSingleValueDictionary(bool isDummyObject, string pathWithName, string objectName)
            : base(isDummyObject, pathWithName, objectName)
        {
        }

        public int Count
        {
            get { return Nodes.Count; }
        }

        public bool ContainsKey(string key)
        {
            return Nodes.ContainsKey(key);
        }

        /// <summary>The value under key; throws KeyNotFoundException when there is none, as a Dictionary does.</summary>
        public T this[string key]
        {
            get { return ((FirebaseSingleValue<T>)Nodes[key]).Value; }
        }

        public T GetOrDefault(string key)
        {
            return Nodes.TryGetValue(key, out var node) ? ((FirebaseSingleValue<T>)node).Value : default(T);
        }

        /// <summary>A copy of the entries.</summary>
        public Dictionary<string, T> Children
        {
            get { return this.ToDictionary(pair => pair.Key, pair => pair.Value); }
        }

        /// <summary>Sets the value to send under key (null: that key is removed).</summary>
        public void AddDummyValue(string key, T value)
        {
            var entry = Nodes.TryGetValue(key, out var node) ? (FirebaseSingleValue<T>)node : CreateChildObject<FirebaseSingleValue<T>>(key);
            entry.SetDummyValue(value);
        }

        /// <summary>Sets every entry of values to send.</summary>
        public void AddDummyValue(FirebaseSingleValueDictionary<T> values)
        {
            foreach (var pair in values)
            {
                AddDummyValue(pair.Key, pair.Value);
            }
        }

        protected override void _InternalUpdateLocalData(object data, UpdateTypes updateType)
        {
            MapEntries(data, updateType, key => CreateChildObject<FirebaseSingleValue<T>>(key));
        }

        public IEnumerator<KeyValuePair<string, T>> GetEnumerator()
        {
            foreach (var pair in Nodes.ToList())
            {
                yield return new KeyValuePair<string, T>(pair.Key, ((FirebaseSingleValue<T>)pair.Value).Value);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A JSON object whose keys each hold an object node of type T.</summary>
    public class FirebaseObjectDictionary<T> : CoreFirebaseObject, IEnumerable<KeyValuePair<string, T>> where T : CoreFirebaseObject
    {
        public FirebaseObjectDictionary(bool isDummyObject, string pathWithName, string objectName)
            : base(isDummyObject, pathWithName, objectName)
        {
        }

        public int Count
        {
            get { return Nodes.Count; }
        }

        public bool ContainsKey(string key)
        {
            return Nodes.ContainsKey(key);
        }

        /// <summary>The object under key, or null.</summary>
        public T GetOrDefault(string key)
        {
            return Nodes.TryGetValue(key, out var node) ? (T)node : default(T);
        }

        /// <summary>Creates the object for key under this node's path and makes it that key's entry.</summary>
        public T CreateChildObject(string key)
        {
            return CreateChildObject<T>(key);
        }

        public void ForEach(Action<KeyValuePair<string, T>> action)
        {
            foreach (var pair in this)
            {
                action(pair);
            }
        }

        /// <summary>Makes value (a dummy, or another tree's object whose whole data is sent) the entry to send
        /// under key.</summary>
        public void AddDummyValue(string key, T value)
        {
            if (value == null)
            {
                Nodes.Remove(key);
            }
            else
            {
                Nodes[key] = value;
            }
        }

        /// <summary>Makes every entry of values an entry to send.</summary>
        public void AddDummyValue(FirebaseObjectDictionary<T> values)
        {
            foreach (var pair in values)
            {
                AddDummyValue(pair.Key, pair.Value);
            }
        }

        protected override void _InternalUpdateLocalData(object data, UpdateTypes updateType)
        {
            MapEntries(data, updateType, key => CreateChildObject<T>(key));
        }

        public IEnumerator<KeyValuePair<string, T>> GetEnumerator()
        {
            foreach (var pair in Nodes.ToList())
            {
                yield return new KeyValuePair<string, T>(pair.Key, (T)pair.Value);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
