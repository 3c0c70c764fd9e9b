// Stand-in for the maker's MfCommon.Util enum/stored-string map (the original framework can't be had).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace MfCommon.Util
{
    /// <summary>The text under which an enum member is stored; null for the member that stands for no value.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DBStringAttribute : Attribute
    {
        public readonly string Value;

        public DBStringAttribute(string value)
        {
            Value = value;
        }
    }

    /// <summary>Maps each member of T to its [DBString] text and back.</summary>
    public class DBEnumMap<T> where T : struct, Enum
    {
        private readonly Dictionary<T, string> mToString = new Dictionary<T, string>();
        private readonly Dictionary<string, T> mToEnum = new Dictionary<string, T>();
        private readonly Dictionary<string, T> mToEnumIgnoreCase = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);
        private readonly T mNullValue;

        public DBEnumMap()
        {
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attribute = field.GetCustomAttribute<DBStringAttribute>();
                if (attribute == null)
                {
                    continue;
                }
                var value = (T)field.GetValue(null);
                mToString[value] = attribute.Value;
                if (attribute.Value == null)
                {
                    mNullValue = value;
                    continue;
                }
                mToEnum[attribute.Value] = value;
                mToEnumIgnoreCase[attribute.Value] = value;
            }
        }

        /// <summary>The stored text of a member (null for the member stored as no value).</summary>
        public string this[T value]
        {
            get { return mToString.TryGetValue(value, out var text) ? text : null; }
        }

        /// <summary>The member stored as this text; the null member (default) for text no member has.</summary>
        public T this[string text]
        {
            get { return GetEnumValue(text, mNullValue, false); }
        }

        public T GetEnumValue(string text, bool ignoreCase)
        {
            return GetEnumValue(text, mNullValue, ignoreCase);
        }

        public T GetEnumValue(string text, T defaultValue, bool ignoreCase)
        {
            if (text == null)
            {
                return defaultValue;
            }
            var map = ignoreCase ? mToEnumIgnoreCase : mToEnum;
            return map.TryGetValue(text, out var value) ? value : defaultValue;
        }
    }
}
