using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models
{
    /// <summary>   An availability. </summary>
    public class Availability
    {
        /// <summary>   Initializes a new instance of the <see cref="Availability" /> class. </summary>
        public Availability()
        {
        }

        /// <summary>   Initializes a new instance of the <see cref="Availability" /> class. </summary>
        /// <param name="available">    True if available. </param>
        /// <param name="description">  The description. </param>
        public Availability(bool available = default(bool), string description = default(string))
        {
            // A missing "available" field deserializes to false, so absence reads the same as
            // unavailable.
            Available = available;
            // Description is free text from the service and may be null.
            Description = description;
        }

        /// <summary>   Gets or sets the available. </summary>
        /// <value> The available. </value>
        [JsonProperty(PropertyName = "available")]
        public bool Available { get; set; }

        /// <summary>   Gets or sets the description. </summary>
        /// <value> The description. </value>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
