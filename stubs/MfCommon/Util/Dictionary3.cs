// Stand-in for the maker's MfCommon.Util two-key dictionary (the original framework can't be had).
namespace MfCommon.Util
{
    /// <summary>A dictionary keyed by a (key1, key2) Tuple, compared by value.</summary>
    public class Dictionary<TKey1, TKey2, TValue> : System.Collections.Generic.Dictionary<Tuple<TKey1, TKey2>, TValue>
    {
        public TValue GetOrDefault(TKey1 key1, TKey2 key2)
        {
            TValue value;
            return TryGetValue(new Tuple<TKey1, TKey2>(key1, key2), out value) ? value : default(TValue);
        }
    }
}
