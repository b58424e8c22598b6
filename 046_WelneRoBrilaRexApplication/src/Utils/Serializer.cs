/*
 * Implements ISerializer with Newtonsoft.Json JsonConvert and its default settings, for both
 * serializing and deserializing.
 */
using WelneRo.Framework.Infrastructure.Utils;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Application.Utils
{
    public class Serializer : ISerializer
    {
        public string Serialize<T>(T toSerialize)
        {
            return JsonConvert.SerializeObject(toSerialize);
        }

        public T Deserialize<T>(string toDeserialize)
        {
            return JsonConvert.DeserializeObject<T>(toDeserialize);
        }
    }
}
