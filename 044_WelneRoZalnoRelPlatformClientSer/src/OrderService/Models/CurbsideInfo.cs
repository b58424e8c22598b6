namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The curbside specific information.
    /// </summary>
    public class CurbsideInfo
    {
        /// <summary>
        /// Initializes a new instance of the CurbsideInfo class.
        /// </summary>
        public CurbsideInfo()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the CurbsideInfo class.
        /// </summary>
        public CurbsideInfo(Vehicle vehicle)
        {
            // Stored as given. Null is accepted even though the handoff mode may be curbside.
            Vehicle = vehicle;
        }
    
        [JsonProperty(PropertyName = "vehicle")]
        public Vehicle Vehicle { get; set; }
    }
}
