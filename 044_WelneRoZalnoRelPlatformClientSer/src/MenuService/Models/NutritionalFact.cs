using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models
{
    /// <summary>   A nutritional fact. </summary>
    public class NutritionalFact
    {
        /// <summary>   Initializes a new instance of the <see cref="NutritionalFact" /> class. </summary>
        public NutritionalFact()
        {
        }

        /// <summary>   Initializes a new instance of the <see cref="NutritionalFact" /> class. </summary>
        /// <param name="key">          The key. </param>
        /// <param name="value">        The value. </param>
        /// <param name="percentage">   The percentage. </param>
        public NutritionalFact(string key = default(string), string value = default(string), string percentage = default(string))
        {
            // All three fields are strings, so numeric values and percentages arrive unparsed and
            // any arithmetic needs conversion first.
            Key = key;
            Value = value;
            // Percentage is stored as text and may be null when the service omits it.
            Percentage = percentage;
        }

        /// <summary>   Gets or sets the key. </summary>
        /// <value> The key. </value>
        [JsonProperty(PropertyName = "key")]
        public string Key { get; set; }

        /// <summary>   Gets or sets the value. </summary>
        /// <value> The value. </value>
        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

        /// <summary>   Gets or sets the percentage. </summary>
        /// <value> The percentage. </value>
        [JsonProperty(PropertyName = "percentage")]
        public string Percentage { get; set; }
    }
}
