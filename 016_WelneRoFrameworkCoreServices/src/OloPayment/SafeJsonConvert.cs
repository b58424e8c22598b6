/*
 * Wraps Newtonsoft serialization with stricter reading. Deserialization fails when anything but
 * whitespace or comments follows the first JSON value, and output goes through a culture-invariant
 * writer. The converter overloads turn the converters into settings, or into null when there are
 * none, and pass them to the settings overloads.
 */
using System;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment
{
    public static class SafeJsonConvert
    {
        public static T DeserializeObject<T>(string json, JsonSerializerSettings settings)
        {
            if (json == null)
            {
                throw new ArgumentNullException("json");
            }

            var jsonSerializer = JsonSerializer.Create(settings);
            // With this set, input such as "{}{}" throws instead of returning the first object.
            jsonSerializer.CheckAdditionalContent = true;
            using (var jsonReader = new JsonTextReader(new StringReader(json)))
            {
                return (T)jsonSerializer.Deserialize(jsonReader, typeof(T));
            }
        }

        public static T DeserializeObject<T>(string json, params JsonConverter[] converters)
        {
            return DeserializeObject<T>(json, SettingsFromConverters(converters));
        }

        public static string SerializeObject(object obj, JsonSerializerSettings settings)
        {
            var jsonSerializer = JsonSerializer.Create(settings);
            StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture);
            using (JsonTextWriter jsonWriter = new JsonTextWriter(stringWriter) { Formatting = jsonSerializer.Formatting })
            {
                jsonSerializer.Serialize(jsonWriter, obj);
            }

            return stringWriter.ToString();
        }

        public static string SerializeObject(object obj, params JsonConverter[] converters)
        {
            return SerializeObject(obj, SettingsFromConverters(converters));
        }

        private static JsonSerializerSettings SettingsFromConverters(JsonConverter[] converters)
        {
            // Null settings make JsonSerializer.Create use its defaults.
            return (converters == null || converters.Length == 0)
                ? null : new JsonSerializerSettings { Converters = converters };
        }
    }
}
