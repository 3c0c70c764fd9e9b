// Stand-in for the Facebook SDK's Facebook.MiniJSON parser, handing on to the fastJSON stand-in.
using System.Text.Json;

namespace Facebook.MiniJSON
{
    public static class Json
    {
        /// <summary>As fastJSON's Parse; null for null or bad JSON.</summary>
        public static object Deserialize(string json)
        {
            if (json == null)
                return null;
            try
            {
                return fastJSON.JSON.Instance.Parse(json);
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
