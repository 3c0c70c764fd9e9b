using System.Collections;
using System.Text;
using System.Text.Json;
using Core.Logging;
using Core.Native;
using UnityEngine;

/// <summary>
/// The player's consent, kept on the consent server under the device id. The login's GDPRConsent
/// step polls IsClientLoggedIn: its first read fetches the stored consent, and a failed fetch is
/// tried again when polled, at most every kRetrySeconds.
/// </summary>
public static class GDPRManager
{
    /// <summary>
    /// The version of the consent text the player is asked to accept. A stored consent of another
    /// version is out of date.
    /// </summary>
    public const string kConsentVersion = "1";
    private const float kRetrySeconds = 5f;

    private class Consent
    {
        public string Version { get; set; }
        public bool CrossPromotions { get; set; }
    }

    private static Consent StoredConsent;
    private static bool LoggedIn;
    private static float NextFetchTime;

    /// <summary>
    /// True once the consent server has answered, whether or not it held a consent.
    /// </summary>
    public static bool IsClientLoggedIn
    {
        get
        {
            if (!LoggedIn && Time.time >= NextFetchTime)
                Fetch();
            return LoggedIn;
        }
    }

    /// <summary>
    /// Only a consent of the current version counts as accepted: an out-of-date one is asked again.
    /// </summary>
    public static bool ReceivedClientAcceptedConsents
    {
        get { return IsConsentUpToDate; }
    }

    public static bool IsConsentUpToDate
    {
        get { return StoredConsent != null && StoredConsent.Version == kConsentVersion; }
    }

    public static bool ConsentedCrossPromotions
    {
        get { return StoredConsent != null && StoredConsent.CrossPromotions; }
    }

    /// <summary>
    /// Accepts the current consent with the player's cross-promotion choice, here at once and on
    /// the server.
    /// </summary>
    public static void SetAccountInfo(bool crossPromotions)
    {
        StoredConsent = new Consent { Version = kConsentVersion, CrossPromotions = crossPromotions };
        byte[] body = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(StoredConsent));
        CoroutineRunner.StartCoroutine(null, Store(new WWW(ConsentUrl(), body)));
    }

    private static IEnumerator Store(WWW www)
    {
        yield return www;
        if (www.error != null)
            MfLog.Error(LC.Network, "GDPRManager: storing consent failed: {0}", www.error);
    }

    private static void Fetch()
    {
        NextFetchTime = Time.time + kRetrySeconds;
        CoroutineRunner.WwwGet(ConsentUrl(), OnFetched);
    }

    /// <summary>
    /// Only the first answer counts, and a consent given while it was on its way is kept: either
    /// would otherwise be undone.
    /// </summary>
    private static void OnFetched(WWW www)
    {
        if (LoggedIn)
            return;

        if (www.error != null)
        {
            MfLog.Warn(LC.Network, "GDPRManager: fetching consent failed: {0}", www.error);
            return;
        }

        StoredConsent = StoredConsent ?? JsonSerializer.Deserialize<Consent>(www.text);
        LoggedIn = true;
    }

    private static string ConsentUrl()
    {
        return Game.Settings.Credentials.GDPRApiHost + "/" + DeviceBridge.GetSavedUdid();
    }
}
