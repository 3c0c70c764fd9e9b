// Stand-in for the maker's MfUnity.Extensions extension methods (the original framework can't be had).
using System;
using System.Collections.Generic;

namespace MfUnity.Extensions
{
    public static class MfExtensions
    {
        /// <summary>Calls the action if there is one.</summary>
        public static void SafeInvoke(this Action action)
        {
            if (action != null) action();
        }

        public static void SafeInvoke<T>(this Action<T> action, T arg)
        {
            if (action != null) action(arg);
        }

        /// <summary>The value under key, made by create and stored first if there is none.</summary>
        public static TValue GetOrCreate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> create)
        {
            TValue value;
            if (!dictionary.TryGetValue(key, out value))
            {
                value = create();
                dictionary[key] = value;
            }
            return value;
        }

        /// <summary>Calls action on each element (of a snapshot, so the action may change the source).</summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in new List<T>(source))
            {
                action(item);
            }
        }

        /// <summary>string.Format on this format string.</summary>
        public static string Fmt(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        public static bool IsValidIndex<T>(this IList<T> list, int index)
        {
            return list != null && index >= 0 && index < list.Count;
        }

        /// <summary>Makes the list count long: removed elements go to onRemoved, new places get fill.</summary>
        public static void Resize<T>(this List<T> list, int count, T fill, Action<T> onRemoved)
        {
            while (list.Count > count)
            {
                var removed = list[list.Count - 1];
                list.RemoveAt(list.Count - 1);
                if (onRemoved != null && removed != null) onRemoved(removed);
            }
            while (list.Count < count)
            {
                list.Add(fill);
            }
        }

        /// <summary>Sets list[index], growing the list with defaults when index is past its end.</summary>
        public static void SetAt<T>(this List<T> list, int index, T value)
        {
            while (list.Count <= index)
            {
                list.Add(default(T));
            }
            list[index] = value;
        }
    }
}
