// Stand-in for the Swrve SDK's SwrveConfig and SwrveOrientation: the settings the game passes to Init.
using System.Collections.Generic;

namespace SwrveUnity
{
    /// <summary>
    /// Only Portrait exists in this stub; the Swrve SDK's enum also has Landscape and Both.
    /// </summary>
    public enum SwrveOrientation
    {
        Portrait
    }

    public class SwrveConfig
    {
        public bool PushNotificationEnabled { get; set; }
        public HashSet<string> PushNotificationEvents { get; set; }
        public string GCMSenderId { get; set; }
        public string AndroidPushNotificationTitle { get; set; }
        public string AndroidPushNotificationIconId { get; set; }
        public string AndroidPushNotificationMaterialIconId { get; set; }
        public string AndroidPushNotificationLargeIconId { get; set; }
        public string UserId { get; set; }
        public string AppVersion { get; set; }
        public SwrveOrientation Orientation { get; set; }
        public string AppStore { get; set; }
    }
}
