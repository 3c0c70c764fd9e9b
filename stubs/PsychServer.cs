// Stand-in routing shared by every HTTP stand-in (engine WWW, Firebase client, web service, static-data
// download, photo upload, consent): requests go to the stand-in server named by PSYCH_SERVER, never to
// an address the game's code names.
using System;

public static class PsychServer
{
    /// <summary>The url with its scheme and host replaced by PSYCH_SERVER; its path and query stay.</summary>
    public static string Route(string url)
    {
        var server = Environment.GetEnvironmentVariable("PSYCH_SERVER");
        if (string.IsNullOrEmpty(server))
        {
            throw new InvalidOperationException("PSYCH_SERVER is not set: no stand-in server to send " + url + " to");
        }
        var uri = new Uri(url);
        return server.TrimEnd('/') + uri.PathAndQuery;
    }
}
