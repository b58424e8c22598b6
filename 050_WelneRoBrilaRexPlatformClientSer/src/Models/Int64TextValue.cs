using System.Linq;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>A numeric value together with its text representation.</summary>
    public class Int64TextValue : WelneRo.Framework.Client.Services.Platform.Locations.IInt64TextValue
    {
        /// <summary>
        /// Initializes a new instance of the Int64TextValue class.
        /// </summary>
        public Int64TextValue() { }

        /// <summary>
        /// Initializes a new instance of the Int64TextValue class.
        /// </summary>
        /// <param name="text">the representation of the value sent</param>
        /// <param name="value">the numeric value</param>
        public Int64TextValue(string text = default(string), long value = default(long))
        {
            // Text and Value are independent; nothing keeps the text in step with the number.
            Text = text;
            Value = value;
        }

        /// <summary>the representation of the value sent</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "text")]
        public string Text { get; set; }

        /// <summary>the numeric value</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "value")]
        public long Value { get; set; }
    }
}
