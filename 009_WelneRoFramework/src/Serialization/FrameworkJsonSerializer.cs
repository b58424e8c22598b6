/*
 * Thin Newtonsoft.Json wrapper using default settings; Deserialize returns default(T) for null or
 * empty input instead of handing it to the parser.
 */
using FlexiMvvm;
using Newtonsoft.Json;

namespace WelneRo.Framework.Serialization
{
    public static class FrameworkJsonSerializer
    {
        public static string Serialize<T>(T value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T Deserialize<T>(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return default(T);
            }

            return JsonConvert.DeserializeObject<T>(value.SelfOrEmpty());
        }
    }
}
