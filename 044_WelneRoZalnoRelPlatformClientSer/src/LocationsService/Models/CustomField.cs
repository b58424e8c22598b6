namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// A free-form name and data pair; the meaning of the data string depends on the name.
    /// </summary>
    public class CustomField
    {
        /// <summary>
        /// Initializes a new instance of the CustomField class.
        /// </summary>
        public CustomField()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CustomField class.
        /// </summary>
        public CustomField(string name = default(string), string data = default(string))
        {
            // Both values are stored as given and may be null.
            this.Name = name;
            this.Data = data;
        }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "data")]
        public string Data { get; set; }

    }
}
