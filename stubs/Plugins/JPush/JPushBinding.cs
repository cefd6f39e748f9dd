// Stand-in of JPush (a push service, not rebuilt here): the binding does nothing but log; its JSON
// helper parses for real.
using System.Collections;
using System.Text.Json;
using UnityEngine;

namespace JPush
{
    public static class JPushBinding
    {
        public static void SetDebug(bool enable) { }
        /// <summary>The native side would send its callbacks to the object of that name.</summary>
        public static void Init(string gameObject) { Debug.Log("JPush stand-in: callbacks go to " + gameObject); }
    }

    public static class MiniJsonExtensions
    {
        /// <summary>A JSON object as a Hashtable (nested objects as Hashtables, arrays as ArrayLists, numbers as doubles), or null.</summary>
        public static Hashtable hashtableFromJson(this string json)
        {
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(json)) return Convert(doc.RootElement) as Hashtable;
            }
            catch (JsonException) { return null; }
        }

        static object Convert(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Hashtable h = new Hashtable();
                    foreach (JsonProperty p in e.EnumerateObject()) h[p.Name] = Convert(p.Value);
                    return h;
                case JsonValueKind.Array:
                    ArrayList a = new ArrayList();
                    foreach (JsonElement i in e.EnumerateArray()) a.Add(Convert(i));
                    return a;
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number: return e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }
    }
}
