// Stand-in for the maker's Firebase REST client: helpers over parsed JSON (dictionaries, lists, long, double,
// string, bool, null) shared by the objects and the wrapper.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using fastJSON;

namespace Firebase
{
    internal static class FirebaseData
    {
        private static readonly JSONParameters sParameters = new JSONParameters { UseExtensions = false };

        public static string ToJson(object data)
        {
            return JSON.Instance.ToJSON(data, sParameters);
        }

        public static object Parse(string json)
        {
            return JSON.Instance.Parse(json);
        }

        /// <summary>The data as T (long, int, double, bool, string); false when there is none or it does not convert.</summary>
        public static bool TryConvert<T>(object data, out T value)
        {
            value = default(T);
            if (data == null)
            {
                return false;
            }
            if (data is T same)
            {
                value = same;
                return true;
            }
            try
            {
                if (typeof(T) == typeof(string))
                {
                    var text = data is bool flag ? (flag ? "true" : "false")
                             : data is IConvertible ? Convert.ToString(data, CultureInfo.InvariantCulture)
                             : ToJson(data);
                    value = (T)(object)text;
                }
                else
                {
                    value = (T)Convert.ChangeType(data, typeof(T), CultureInfo.InvariantCulture);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The children of a JSON node by key: an object as it is, an array by index, anything else none.</summary>
        public static Dictionary<string, object> AsDictionary(object data)
        {
            if (data is Dictionary<string, object> dict)
            {
                return dict;
            }
            var result = new Dictionary<string, object>();
            if (data is List<object> list)
            {
                for (var i = 0; i < list.Count; i++)
                {
                    result[i.ToString(CultureInfo.InvariantCulture)] = list[i];
                }
            }
            return result;
        }

        /// <summary>The items of a JSON array; an object's values in the order of their (numeric) keys.</summary>
        public static List<object> AsList(object data)
        {
            if (data is List<object> list)
            {
                return list;
            }
            if (data is Dictionary<string, object> dict)
            {
                return dict.OrderBy(pair => int.TryParse(pair.Key, out var index) ? index : int.MaxValue)
                           .ThenBy(pair => pair.Key, StringComparer.Ordinal)
                           .Select(pair => pair.Value).ToList();
            }
            return new List<object>();
        }

        /// <summary>Deep equality of parsed JSON; numbers compare by value whatever their type.</summary>
        public static bool JsonEquals(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null && b == null;
            }
            if (a is Dictionary<string, object> dictA)
            {
                var dictB = b as Dictionary<string, object>;
                return dictB != null && dictA.Count == dictB.Count
                    && dictA.All(pair => dictB.TryGetValue(pair.Key, out var other) && JsonEquals(pair.Value, other));
            }
            if (a is List<object> listA)
            {
                var listB = b as List<object>;
                return listB != null && listA.Count == listB.Count && listA.Zip(listB, JsonEquals).All(same => same);
            }
            if (IsNumber(a) && IsNumber(b))
            {
                return (a is double || b is double || a is float || b is float)
                    ? Convert.ToDouble(a, CultureInfo.InvariantCulture) == Convert.ToDouble(b, CultureInfo.InvariantCulture)
                    : Convert.ToInt64(a, CultureInfo.InvariantCulture) == Convert.ToInt64(b, CultureInfo.InvariantCulture);
            }
            return a.Equals(b);
        }

        private static bool IsNumber(object value)
        {
            return value is long || value is int || value is double || value is float || value is short || value is byte;
        }

        /// <summary>The node's data with a patch applied: each key ("a/b" names a deeper node) replaces that
        /// node; a null value removes it.</summary>
        public static object ApplyPatch(object data, Dictionary<string, object> patch)
        {
            var root = data as Dictionary<string, object> ?? new Dictionary<string, object>();
            foreach (var pair in patch)
            {
                var keys = pair.Key.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                var node = root;
                for (var i = 0; i < keys.Length - 1 && node != null; i++)
                {
                    if (!(node.TryGetValue(keys[i], out var next) && next is Dictionary<string, object> child))
                    {
                        child = pair.Value == null ? null : new Dictionary<string, object>();
                        if (child != null)
                        {
                            node[keys[i]] = child;
                        }
                    }
                    node = child;
                }
                if (node == null || keys.Length == 0)
                {
                    continue;
                }
                if (pair.Value == null)
                {
                    node.Remove(keys[keys.Length - 1]);
                }
                else
                {
                    node[keys[keys.Length - 1]] = pair.Value;
                }
            }
            return root;
        }
    }
}
