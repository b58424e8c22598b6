using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Utils
{
    /// <summary>
    /// JSON text for values kept in bundles, preferences and secure storage.
    /// </summary>
    public static class Serializer
    {
        public static string Serialize(this object value) => JsonConvert.SerializeObject(value);

        public static T Deserialize<T>(this string value) => value == null ? default : JsonConvert.DeserializeObject<T>(value);
    }
}
