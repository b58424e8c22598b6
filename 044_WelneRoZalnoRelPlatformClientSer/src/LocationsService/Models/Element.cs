namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// One origin-to-destination entry holding distance and travel time.
    /// </summary>
    public class Element
    {
        /// <summary>
        /// Initializes a new instance of the Element class.
        /// </summary>
        public Element()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Element class.
        /// </summary>
        public Element(TextValueInt64 distance = default(TextValueInt64), TextValueInt64 duration = default(TextValueInt64))
        {
            this.Distance = distance;
            this.Duration = duration;
        }

        /// <summary>
        /// The units follow the unitMode given with the request.
        /// </summary>
        [JsonProperty(PropertyName = "distance")]
        public TextValueInt64 Distance { get; set; }

        [JsonProperty(PropertyName = "duration")]
        public TextValueInt64 Duration { get; set; }

    }
}
