using Microsoft.Rest;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Defines product availability information
    /// </summary>
    public class Availability : WelneRo.Framework.Client.Services.Platform.Menu.IAvailability
    {
        /// <summary>
        /// Initializes a new instance of the Availability class.
        /// </summary>
        public Availability()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Availability class.
        /// </summary>
        public Availability(bool isAvailable = default(bool), string description = default(string))
        {
            // With no arguments the item defaults to unavailable (false) and has no description.
            IsAvailable = isAvailable;
            Description = description;
        }

        /// <summary>
        /// Gets or sets whether the item is available.
        /// </summary>
        [JsonProperty(PropertyName = "isAvailable")]
        public bool IsAvailable { get; set; }

        /// <summary>
        /// Gets or sets full description of why item is not available.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
