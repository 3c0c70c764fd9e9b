// Stand-in for the maker's MfUnity.Util PlayerPrefs helpers (the original framework can't be had).
using UnityEngine;

namespace MfUnity.Util
{
    /// <summary>PlayerPrefs with bools (kept as 0/1 ints); every set is saved.</summary>
    public static class PlayerPrefsUtil
    {
        public static bool GetBool(string key, bool defaultValue = false)
        {
            return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
        }

        public static void SetBool(string key, bool value)
        {
            SetInt(key, value ? 1 : 0);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return PlayerPrefs.GetInt(key, defaultValue);
        }

        public static void SetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
            PlayerPrefs.Save();
        }
    }
}
