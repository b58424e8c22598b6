using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Ordering
{
    /// <summary>
    /// Writes a <see cref="HandoffMode"/> by name. Reads a name (any case) or a number; any other
    /// text, such as a delivery mode stored by an earlier version, reads as
    /// <see cref="HandoffMode.PickUpWindow"/>.
    /// </summary>
    public class HandoffModeJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(HandoffMode);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(value.ToString());
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Integer)
            {
                return (HandoffMode)Convert.ToInt32(reader.Value);
            }

            return Enum.TryParse(reader.Value as string, true, out HandoffMode handoffMode)
                ? handoffMode
                : HandoffMode.PickUpWindow;
        }
    }
}
