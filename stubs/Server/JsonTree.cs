// Stands in for the Firebase Realtime Database: one JSON tree read and written by '/'-separated paths.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace StandInServer
{
    /// <summary>
    /// The database tree with Firebase REST semantics: an absent node reads as null, writing null
    /// removes a node, and objects left empty vanish. Not thread-safe: the Server holds its lock
    /// around every call.
    /// </summary>
    public class JsonTree
    {
        JsonObject root = new JsonObject();

        public static string[] Split(string path)
        {
            return (path ?? "").Split('/', StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>The live node at path, or null. Callers must not keep or change it.</summary>
        public JsonNode Node(string path)
        {
            JsonNode node = root;
            foreach (var key in Split(path))
            {
                if (node is JsonObject obj)
                {
                    node = obj[key];
                }
                else if (node is JsonArray array && int.TryParse(key, out var index) && index >= 0 && index < array.Count)
                {
                    node = array[index];
                }
                else
                {
                    return null;
                }
                if (node == null)
                {
                    return null;
                }
            }
            return node is JsonObject o && o.Count == 0 ? null : node;
        }

        /// <summary>A copy of the node at path, or null.</summary>
        public JsonNode Get(string path)
        {
            return Node(path)?.DeepClone();
        }

        /// <summary>PUT: replaces the node at path with a copy of value (null removes it).</summary>
        public void Set(string path, JsonNode value)
        {
            var keys = Split(path);
            value = Clean(value);
            if (keys.Length == 0)
            {
                root = value as JsonObject ?? new JsonObject();
                return;
            }
            JsonObject parent = root;
            for (int i = 0; i < keys.Length - 1; i++)
            {
                var child = parent[keys[i]];
                if (child is not JsonObject childObject)
                {
                    childObject = new JsonObject();
                    // A list written into by index becomes an object keyed "0", "1", ...
                    if (child is JsonArray array)
                    {
                        for (int j = 0; j < array.Count; j++)
                        {
                            childObject[j.ToString()] = array[j]?.DeepClone();
                        }
                    }
                    parent[keys[i]] = childObject;
                }
                parent = childObject;
            }
            if (value == null)
            {
                parent.Remove(keys[keys.Length - 1]);
            }
            else
            {
                parent[keys[keys.Length - 1]] = value;
            }
            Prune(root, keys, 0);
        }

        /// <summary>PATCH: each key of body (which may hold '/') replaces that child of path.</summary>
        public void Patch(string path, JsonObject body)
        {
            foreach (var pair in body.ToList())
            {
                Set(path + "/" + pair.Key, pair.Value);
            }
        }

        /// <summary>A copy of value without nulls and without objects or lists left empty.</summary>
        public static JsonNode Clean(JsonNode value)
        {
            if (value is JsonObject obj)
            {
                var copy = new JsonObject();
                foreach (var pair in obj)
                {
                    var child = Clean(pair.Value);
                    if (child != null)
                    {
                        copy[pair.Key] = child;
                    }
                }
                return copy.Count == 0 ? null : copy;
            }
            if (value is JsonArray array)
            {
                var copy = new JsonArray();
                foreach (var item in array)
                {
                    var child = Clean(item);
                    if (child != null)
                    {
                        copy.Add(child);
                    }
                }
                return copy.Count == 0 ? null : copy;
            }
            return value?.DeepClone();
        }

        static void Prune(JsonObject parent, string[] keys, int i)
        {
            if (i >= keys.Length || parent[keys[i]] is not JsonObject child)
            {
                return;
            }
            Prune(child, keys, i + 1);
            if (child.Count == 0)
            {
                parent.Remove(keys[i]);
            }
        }

        // Typed reads used by the web service (absent or mistyped values give the default).
        public string Str(string path)
        {
            return Node(path) is JsonValue v && v.TryGetValue<string>(out var s) ? s : null;
        }

        public long Long(string path)
        {
            return ToLong(Node(path));
        }

        public static long ToLong(JsonNode node)
        {
            if (node is JsonValue v)
            {
                if (v.TryGetValue<long>(out var l)) return l;
                if (v.TryGetValue<double>(out var d)) return (long)d;
                if (v.TryGetValue<string>(out var s) && long.TryParse(s, out l)) return l;
            }
            return 0;
        }

        public static bool ToBool(JsonNode node)
        {
            return node is JsonValue v && v.TryGetValue<bool>(out var b) && b;
        }

        public static string ToStr(JsonNode node)
        {
            return node is JsonValue v && v.TryGetValue<string>(out var s) ? s : null;
        }

        /// <summary>The child objects of the object at path (empty when absent).</summary>
        public IEnumerable<KeyValuePair<string, JsonNode>> Children(string path)
        {
            return Node(path) is JsonObject obj ? obj.ToList() : new List<KeyValuePair<string, JsonNode>>();
        }
    }
}
