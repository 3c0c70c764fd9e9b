/*
 * Sets up the Swrve SDK on iOS and Android, sends named events and user attributes, and routes
 * in-app message buttons to SwrveEvents. A blocking loading popup covers the game while a Swrve
 * message is on screen.
 */
using System.Collections.Generic;
using System.Diagnostics;

using UnityEngine;

using SwrveUnity;
using SwrveUnity.Messaging;

using MfUnity.Extensions;
using MfUnity.Util;
using Code;

public static class SwrvePlugin
{
    /// <summary>
    /// The Conditional attributes remove calls to this method unless UNITY_IOS or UNITY_ANDROID is
    /// defined. The same applies to NamedEvent and UserUpdate, so Track and UpdateUserData do
    /// nothing on other platforms.
    /// </summary>
    [Conditional("UNITY_IOS")]
    [Conditional("UNITY_ANDROID")]
    public static void Initialize(bool enable_pushnotification)
    {
        SwrveComponent swrve = SwrveComponent.Instance;

        var config = new SwrveConfig();

        config.PushNotificationEnabled = enable_pushnotification;
        // Push settings are filled in only when push is enabled. The only push event registered is
        // the analytics name for accepting push notifications.
        if (enable_pushnotification)
        {
            var events = new HashSet<string>(); // events for which we want to receive push notifications.
            events.Add(Core.Analytics.PsychAnalytics.Swrve[Core.Analytics.AnalyticEvents.AcceptPushNotificatioNew]);
            config.PushNotificationEvents = events;
            config.GCMSenderId = Game.Settings.Credentials.SwrveGCMSenderId;
            config.AndroidPushNotificationTitle = Application.productName;
            config.AndroidPushNotificationIconId = "app_icon"; // The Drawable resource for 2.3.7 devices.
            config.AndroidPushNotificationMaterialIconId = "app_icon"; // The Drawable resource for 4.x+ devices.
            config.AndroidPushNotificationLargeIconId = "app_icon"; // The Drawable resource for the large notification icon.
        }

        config.UserId = Player.PlayerID;
        config.AppVersion = Game.Settings.AppSettings.BundleVersion;
        config.Orientation = SwrveOrientation.Portrait;
        config.AppStore = "google";
        
        swrve.Init(Game.Settings.Credentials.SwrveAppID, Game.Settings.Credentials.SwrveAPIKey, config);

        // register message listener
        swrve.SDK.GlobalMessageListener = new CustomMessageListener();
        // The listeners are attached after Init, once swrve.SDK is available.
        swrve.SDK.GlobalCustomButtonListener = new CustomButtonListener();
    }

    public static void Track(string eventType, Dictionary<string, string> payloads)
    {
        NamedEvent(eventType, payloads);
    }

    public static void UpdateUserData(Dictionary<string, string> attributes)
    {
        UserUpdate(attributes);
    }

    [Conditional("UNITY_IOS")]
    [Conditional("UNITY_ANDROID")]
    private static void NamedEvent(string eventType, Dictionary<string, string> payloads)
    {
        SwrveComponent.Instance.SDK.NamedEvent(eventType, payloads);
    }

    [Conditional("UNITY_IOS")]
    [Conditional("UNITY_ANDROID")]
    private static void UserUpdate(Dictionary<string, string> attributes)
    {
        SwrveComponent.Instance.SDK.UserUpdate(attributes);
    }

    private class CustomMessageListener : ISwrveMessageListener
    {
        private LoadingPopup BlockingSet;

        public void OnShow(SwrveMessageFormat format)
        {
            // The null check keeps a second show from opening another popup while one is already
            // open.
            if (BlockingSet == null)
                BlockingSet = LoadingPopup.Create(0f);
        }

        public void OnShowing(SwrveMessageFormat format)
        {
        }

        public void OnDismiss(SwrveMessageFormat format)
        {
            if (BlockingSet != null)
            {
                BlockingSet.Close();
                // The reference is cleared so the next message opens a new popup.
                BlockingSet = null;
            }
        }
    }

    private class CustomButtonListener : ISwrveCustomButtonListener
    {
        /// <param name="customAction">Custom action string from campaign.</param>
        public void OnAction(string customAction)
        {
            // Campaign buttons must use the name=payload form that SwrveEvents.Process expects.
            SwrveEvents.Process(customAction);
        }
    }
}
