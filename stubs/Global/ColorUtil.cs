// Stand-in for the maker's global ColorUtil helper: colours from html hex text.
using System.Globalization;
using UnityEngine;

public static class ColorUtil
{
    /// <summary>"#rrggbb" or "#rrggbbaa" (the '#' may be left out); false, and a clear colour, for anything else.</summary>
    public static bool TryParseHtmlColor(string html, out Color color)
    {
        color = default(Color);
        if (string.IsNullOrEmpty(html)) return false;
        string hex = html.Trim().TrimStart('#');
        uint value;
        if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
        {
            return false;
        }
        if (hex.Length == 6) value = (value << 8) | 0xFF;
        color = new Color(((value >> 24) & 0xFF) / 255f, ((value >> 16) & 0xFF) / 255f, ((value >> 8) & 0xFF) / 255f, (value & 0xFF) / 255f);
        return true;
    }
}
