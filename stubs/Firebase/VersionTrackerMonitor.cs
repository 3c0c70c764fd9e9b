// Stand-in for the maker's Firebase client tools: monitors that tell a screen when a VersionTracker changed
// (in namespace Firebase: HostGameSet and JoinGameSet reach them with only `using Firebase;`).
using Firebase.Tools;

namespace Firebase
{
    /// <summary>Remembers the last version seen of one tracker.</summary>
    public class VersionTrackerMonitor
    {
        private readonly VersionTracker mTracker;
        // A new monitor has seen nothing yet, so its first check reports the tracker's data as a change.
        private int mSeenVersion = int.MinValue;

        public VersionTrackerMonitor(VersionTracker tracker)
        {
            mTracker = tracker;
        }

        internal bool CheckVersion()
        {
            return mTracker.Version != mSeenVersion;
        }

        /// <summary>True when the version changed since last seen; it is then marked seen.</summary>
        public bool CheckAndUpdateVersion()
        {
            if (!CheckVersion())
            {
                return false;
            }
            mSeenVersion = mTracker.Version;
            return true;
        }

        /// <summary>Points the monitor at the tracker: a new monitor for a new tracker, null for none.</summary>
        public static void SafeInitAndUpdate(ref VersionTrackerMonitor monitor, VersionTracker tracker)
        {
            if (tracker == null)
            {
                monitor = null;
            }
            else if (monitor == null || monitor.mTracker != tracker)
            {
                monitor = new VersionTrackerMonitor(tracker);
            }
        }
    }

    /// <summary>Checks that treat a missing monitor as "no change".</summary>
    public static class VersionTrackerMonitorExtensions
    {
        public static bool SafeCheckAndUpdateVersion(this VersionTrackerMonitor monitor)
        {
            return monitor != null && monitor.CheckAndUpdateVersion();
        }

        public static bool SafeCheckVersion(this VersionTrackerMonitor monitor)
        {
            return monitor != null && monitor.CheckVersion();
        }
    }
}
