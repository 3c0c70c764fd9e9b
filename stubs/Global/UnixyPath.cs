// Stand-in for the maker's global UnixyPath helper: joins path parts with '/', whatever the platform.
public static class UnixyPath
{
    public static string Combine(params string[] parts)
    {
        string path = string.Empty;
        foreach (var part in parts)
        {
            if (string.IsNullOrEmpty(part)) continue;
            path = path.Length == 0 ? part : path.TrimEnd('/') + "/" + part.TrimStart('/');
        }
        return path;
    }
}
