using System;
using UnityEngine;

namespace Core.Native
{
   public static class DeviceBridge
   {
      private const string kUdidKey = "DeviceBridge.Udid";

      /// <summary>
      /// The id of this install: made on first use and kept in PlayerPrefs, so it stays the same
      /// across launches.
      /// </summary>
      public static string GetSavedUdid()
      {
         string udid = PlayerPrefs.GetString(kUdidKey, "");
         if (string.IsNullOrEmpty(udid))
         {
            udid = Guid.NewGuid().ToString("N");
            PlayerPrefs.SetString(kUdidKey, udid);
            PlayerPrefs.Save();
         }
         return udid;
      }
   }
}
