using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// The preferred order time to set on a cart.
    /// </summary>
    public class TimeWantedParameters : ITimeWantedParameters
    {
        /// <summary>
        /// Initializes a new instance of the TimeWantedParameters class.
        /// </summary>
        public TimeWantedParameters()
        {
        }

        [JsonProperty(PropertyName = "timeWanted")]
        public string TimeWanted { get; set; }
    }
}
