using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A name and value pair for a field that is specific to the brand's POS. Neither part is
    /// checked.
    /// </summary>
    public class CustomField : ICustomField
    {
        /// <summary>
        /// Initializes a new instance of the CustomField class.
        /// </summary>
        public CustomField() { }

        /// <summary>
        /// Initializes a new instance of the CustomField class.
        /// </summary>
        public CustomField(string name = default(string), string data = default(string))
        {
            Name = name;
            Data = data;
        }

        /// <summary>
        /// Gets or sets the field name specific to the Brand POS systems
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value to be associated with this field
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public string Data { get; set; }
    }
}
