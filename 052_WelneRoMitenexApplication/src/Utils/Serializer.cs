using WelneRo.Framework.Infrastructure.Utils;
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Application.Utils
{
    /// <summary>
    /// This implementation of <see cref="Framework.Infrastructure.Utils.ISerializer"/> uses <see
    /// cref="Newtonsoft.Json.JsonConvert"/> for serialization/deserialization.
    /// </summary>
    public class Serializer : ISerializer
    {
        /// <summary>
        /// Uses default Json.NET settings, so member names and null handling follow its defaults.
        /// </summary>
        public string Serialize<T>(T toSerialize)
        {
            return JsonConvert.SerializeObject(toSerialize);
        }

        public T Deserialize<T>(string toDeserialize)
        {
            // A JSON "null" yields default(T).
            return JsonConvert.DeserializeObject<T>(toDeserialize);
        }
    }
}
