// Stand-in for the maker's global BundleVersionUtil helper: compares dotted app versions.
public static class BundleVersionUtil
{
    /// <summary>
    /// -1, 0 or 1 as version a is older than, the same as, or newer than b, part by part as numbers ("1.10" is
    /// newer than "1.9"); a missing part counts 0, so an empty version is the oldest.
    /// </summary>
    public static int CompareBundleVersions(string a, string b)
    {
        string[] left = (a ?? string.Empty).Split('.');
        string[] right = (b ?? string.Empty).Split('.');
        for (int i = 0; i < left.Length || i < right.Length; i++)
        {
            long l = i < left.Length ? Number(left[i]) : 0;
            long r = i < right.Length ? Number(right[i]) : 0;
            if (l != r) return l < r ? -1 : 1;
        }
        return 0;
    }

    // The leading digits of a part ("3b" is 3); none is 0.
    private static long Number(string part)
    {
        long value = 0;
        foreach (char c in part.Trim())
        {
            if (c < '0' || c > '9') break;
            value = value * 10 + (c - '0');
        }
        return value;
    }
}
