// Stand-in for the fastJSON library: serializes and parses through System.Text.Json.
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace fastJSON
{
    public class JSONParameters
    {
        /// <summary>fastJSON's type metadata; System.Text.Json never writes any, so plain JSON either way.</summary>
        public bool UseExtensions = true;
    }

    public class JSON
    {
        public static readonly JSON Instance = new JSON();

        private static readonly JsonSerializerOptions sOptions = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        public string ToJSON(object obj, JSONParameters param)
        {
            // The parameters are ignored in this stub, and System.Text.Json with these options
            // writes public properties only, while fastJSON also writes public fields.
            return JsonSerializer.Serialize(obj, obj == null ? typeof(object) : obj.GetType(), sOptions);
        }

        /// <summary>Objects become Dictionary&lt;string,object&gt;, arrays List&lt;object&gt;, integral numbers long,
        /// other numbers double; then string, bool or null. Throws on text that is not JSON.</summary>
        public object Parse(string json)
        {
            using (var document = JsonDocument.Parse(json))
            {
                return FromElement(document.RootElement);
            }
        }

        private static object FromElement(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    var dict = new Dictionary<string, object>();
                    foreach (var property in element.EnumerateObject())
                    {
                        dict[property.Name] = FromElement(property.Value);
                    }
                    return dict;
                case JsonValueKind.Array:
                    var list = new List<object>();
                    foreach (var item in element.EnumerateArray())
                    {
                        list.Add(FromElement(item));
                    }
                    return list;
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    return element.TryGetInt64(out var whole) ? (object)whole : element.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
