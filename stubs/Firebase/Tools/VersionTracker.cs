// Stand-in for the maker's Firebase client tools: version counters that screens watch for changes.
namespace Firebase.Tools
{
    /// <summary>Counts changes; every Firebase object is one, and its Version goes up when its data changes.</summary>
    public class VersionTracker
    {
        public int Version { get; private set; }

        protected void IncrementVersion()
        {
            Version++;
        }
    }
}
