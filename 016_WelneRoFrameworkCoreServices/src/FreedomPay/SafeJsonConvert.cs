/*
 * Wraps Newtonsoft.Json in string-based helpers; the converter overloads funnel into the settings
 * overloads through SettingsFromConverters, and every call builds a fresh serializer.
 */
using System;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
	public static class SafeJsonConvert
	{
		public static T DeserializeObject<T>(string json, JsonSerializerSettings settings)
		{
			if (json == null)
			{
				throw new ArgumentNullException("json");
			}
			JsonSerializer jsonSerializer = JsonSerializer.Create(settings);
			// Makes Deserialize throw when anything other than whitespace or comments follows the
			// first JSON value, so "{}{}" fails instead of yielding only the first object.
			jsonSerializer.CheckAdditionalContent = true;
			using JsonTextReader r = new JsonTextReader(new StringReader(json));
			return (T)jsonSerializer.Deserialize(r, typeof(T));
		}

		public static T DeserializeObject<T>(string json, params JsonConverter[] converters)
		{
			return DeserializeObject<T>(json, SettingsFromConverters(converters));
		}

		public static string SerializeObject(object obj, JsonSerializerSettings settings)
		{
			JsonSerializer jsonSerializer = JsonSerializer.Create(settings);
			StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture);
			using JsonTextWriter jsonTextWriter = new JsonTextWriter(stringWriter);
			// The text writer would otherwise keep its own default formatting and ignore the
			// Formatting setting.
			jsonTextWriter.Formatting = jsonSerializer.Formatting;
			jsonSerializer.Serialize(jsonTextWriter, obj);
			return stringWriter.ToString();
		}

		public static string SerializeObject(object obj, params JsonConverter[] converters)
		{
			return SerializeObject(obj, SettingsFromConverters(converters));
		}

		private static JsonSerializerSettings SettingsFromConverters(JsonConverter[] converters)
		{
			if (converters != null && converters.Length != 0)
			{
				return new JsonSerializerSettings
				{
					Converters = converters
				};
			}
			// Null instead of empty settings when no converters are given; JsonSerializer.Create
			// then applies its defaults.
			return null;
		}
	}
}
