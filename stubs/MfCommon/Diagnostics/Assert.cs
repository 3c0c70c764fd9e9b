// Stand-in for the maker's MfCommon.Diagnostics asserts: as in a player build, a failed check is logged, never thrown.
using System;
using UnityEngine;

namespace MfCommon.Diagnostics
{
    /// <summary>Each failed check is logged with its category (Debug.LogError) and the game goes on.</summary>
    public static class Assert
    {
        public static void IsNotNull(object value, string format, params object[] args)
        {
            if (IsNull(value)) Fail(null, format, args);
        }

        public static void IsNotNull(object value, Enum category, string format, params object[] args)
        {
            if (IsNull(value)) Fail(category, format, args);
        }

        public static void IsTrue(bool condition, string format, params object[] args)
        {
            if (!condition) Fail(null, format, args);
        }

        public static void IsTrue(bool condition, Enum category, string format, params object[] args)
        {
            if (!condition) Fail(category, format, args);
        }

        public static void Never(string format, params object[] args)
        {
            Fail(null, format, args);
        }

        public static void Never(Enum category, string format, params object[] args)
        {
            Fail(category, format, args);
        }

        private static bool IsNull(object value)
        {
            // An engine object counts as null once destroyed.
            var engineObject = value as UnityEngine.Object;
            return value == null || (!ReferenceEquals(engineObject, null) && !engineObject);
        }

        internal static void Fail(Enum category, string format, object[] args)
        {
            string message = format ?? string.Empty;
            if (args != null && args.Length > 0)
            {
                try
                {
                    message = string.Format(format, args);
                }
                catch (FormatException)
                {
                    message = format + " [" + string.Join(", ", args) + "]";
                }
            }
            Debug.LogError("Assert failed [" + (category != null ? category.ToString() : "General") + "]: " + message);
        }
    }

    /// <summary>The short-form asserts.</summary>
    public static class MfAssert
    {
        public static void IsTrue(bool condition, string format, params object[] args)
        {
            if (!condition) Assert.Fail(null, format, args);
        }
    }
}
