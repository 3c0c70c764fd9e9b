// Stand-in for the maker's MfUnity.Localization string table (the original framework can't be had).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using System.Text.RegularExpressions;
using UnityEngine;

namespace MfUnity.Localization
{
    /// <summary>A localized text; converts to and from string.</summary>
    public sealed class Localized
    {
        private readonly string mText;

        public Localized(string text)
        {
            mText = text;
        }

        public static implicit operator string(Localized localized)
        {
            return ReferenceEquals(localized, null) ? null : localized.mText;
        }

        public static implicit operator Localized(string text)
        {
            return text == null ? null : new Localized(text);
        }

        public override string ToString()
        {
            return mText ?? string.Empty;
        }

        public override bool Equals(object obj)
        {
            var other = obj as Localized;
            return other != null && other.mText == mText;
        }

        public override int GetHashCode()
        {
            return mText == null ? 0 : mText.GetHashCode();
        }
    }

    /// <summary>
    /// The English strings table, Resources "Loc/en" (a JSON object of key to text), read on first use.
    /// A key missing from the table gives the key itself; {0}, {1}… are filled from the arguments.
    /// </summary>
    public static class Loc
    {
        private static Dictionary<string, string> sTable;
        private static bool sReportedMissing;
        private static readonly Regex sPlaceholder = new Regex(@"(?<!\{)\{(\d+)(?:,[^}]*)?(?::[^}]*)?\}");

        public static Localized Get(string key)
        {
            return new Localized(Text(key));
        }

        /// <summary>The text with its placeholders filled; a string[] passed alone fills {0}, {1}… in turn.</summary>
        public static Localized Get(string key, params object[] args)
        {
            var text = Text(key);
            if (args == null || args.Length == 0)
            {
                return new Localized(text);
            }
            try
            {
                return new Localized(string.Format(CultureInfo.InvariantCulture, text, args));
            }
            catch (FormatException)
            {
                Debug.LogError("Loc: " + key + " needs more arguments than the " + args.Length + " given");
                return new Localized(text);
            }
        }

        /// <summary>A whole number as shown to the player, e.g. 1,250.</summary>
        public static string Format(long value)
        {
            return value.ToString("N0", CultureInfo.InvariantCulture);
        }

        /// <summary>How many arguments the text needs: one more than its highest {n}.</summary>
        public static int GetParametersNeeded(string key)
        {
            int needed = 0;
            foreach (Match match in sPlaceholder.Matches(Text(key)))
            {
                needed = Math.Max(needed, int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) + 1);
            }
            return needed;
        }

        private static string Text(string key)
        {
            if (key == null)
            {
                return string.Empty;
            }
            string text;
            return Table().TryGetValue(key, out text) && text != null ? text : key;
        }

        private static Dictionary<string, string> Table()
        {
            if (sTable != null)
            {
                return sTable;
            }
            var asset = Resources.Load<TextAsset>("Loc/en");
            if (asset == null)
            {
                if (!sReportedMissing)
                {
                    sReportedMissing = true;
                    Debug.LogError("Loc: no strings table at Resources/Loc/en");
                }
                return new Dictionary<string, string>();
            }
            try
            {
                sTable = JsonSerializer.Deserialize<Dictionary<string, string>>(asset.text) ?? new Dictionary<string, string>();
            }
            catch (JsonException e)
            {
                Debug.LogError("Loc: the strings table is not a JSON object of strings: " + e.Message);
                sTable = new Dictionary<string, string>();
            }
            return sTable;
        }
    }
}
