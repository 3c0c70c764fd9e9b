using Code;
using Game.Settings;
using UnityEngine;

/// <summary>
/// The details appended to a support e-mail, so support can find the player's account.
/// </summary>
public static class CsEmailInfo
{
   public static string GetCSInfo()
   {
      return "\n\n\n----\n" +
         "Player ID: " + (Player.PlayerID ?? "unknown") + "\n" +
         "App version: " + AppSettings.BundleVersion + " (" + AppSettings.GitRevision + ")\n" +
         "OS: " + SystemInfo.operatingSystem + "\n";
   }
}
