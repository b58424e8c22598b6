using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Criteria for a location search.
    /// </summary>
    public class LocationSearchParams
    {
        /// <summary>
        /// Initializes a new instance of the LocationSearchParams class.
        /// </summary>
        public LocationSearchParams()
        {
        }
    }
}
