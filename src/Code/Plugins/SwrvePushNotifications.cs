/*
 * Asks the player once, through a confirm popup, whether to enable push notifications. The popup
 * appears only after enough counted launches and sessions. The answer and the asked flag are
 * stored in PlayerPrefs under keys prefixed by the bundle identifier, so they persist across runs,
 * and Enabled reads the stored answer back.
 */
using System;

using UnityEngine;

using SwrveUnity;

using MfUnity.Extensions;
using MfUnity.Localization;
using MfUnity.Util;

namespace Code.Plugins {
    public static class SwrvePushNotifications {

        private static string AskedPrefsKey = global::Game.Settings.AppSettings.BundleIdentifier + ".SWRVE_PUSH_NOTIFS_ASKED_PERMISSION";
        private static string EnabledPrefsKey = global::Game.Settings.AppSettings.BundleIdentifier + ".SWRVE_PUSH_NOTIFS_ENABLE";
        private static string LaunchedPrefsKey = global::Game.Settings.AppSettings.BundleIdentifier + ".SWRVE_PUSH_NOTIFS_COUNT";

        /// <summary>
        /// Static, so the launch count is raised at most once per process run; later calls in the
        /// same run complete at once.
        /// </summary>
        private static bool ShouldIncrementCount = true;

        public static bool Enabled {
            get {
                return PlayerPrefsUtil.GetBool(EnabledPrefsKey);
            }
        }

        public static void AskForPermission(Action onComplete) {
            if (PlayerPrefsUtil.GetBool(AskedPrefsKey) || !ShouldIncrementCount) {
                onComplete.SafeInvoke();
                return;
            }

            // Example: with a threshold of 3, the fourth counted launch stores 4, and the popup
            // opens only if SessionCount is also above 3.
            int launchCount = PlayerPrefsUtil.GetInt(LaunchedPrefsKey);
            launchCount++;
            PlayerPrefsUtil.SetInt(LaunchedPrefsKey, launchCount);
            ShouldIncrementCount = false;

            if (launchCount > GameData.GamePropertyData.LaunchThresholdForPushNotifs && Player.PlayerPrivateInstance.SessionCount > GameData.GamePropertyData.LaunchThresholdForPushNotifs)
            {
                // onComplete runs only after the player answers, not when the popup opens.
                App.Inst.SetManager.OpenSet<WarningPopup>(set =>
                    {
                        set.Confirm(Loc.Get("popup_ui__enable_push_notifs"), okAction: () =>
                        {
                            PlayerPrefsUtil.SetBool(EnabledPrefsKey, true);
                            Core.Analytics.PsychAnalytics.TrackAcceptPushNotificatioNew();
                            onComplete.SafeInvoke();
                        }, cancelAction: () =>
                        {
                            PlayerPrefsUtil.SetBool(EnabledPrefsKey, false);
                            onComplete.SafeInvoke();
                        }, okText: Loc.Get("popup_ui__enable_push_nofifs_yes"), cancelText: Loc.Get("popup_ui__enable_push_notifs_no"));
                        // The asked flag is written as soon as the popup is set up, so the prompt
                        // never repeats, whatever the answer.
                        PlayerPrefsUtil.SetBool(AskedPrefsKey, true);
                    });
            }
            else
            {
                onComplete.SafeInvoke();
            }
        }
    }
}
