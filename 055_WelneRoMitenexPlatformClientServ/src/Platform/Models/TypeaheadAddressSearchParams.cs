using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Text typed by the user to look up street addresses, with the session token that groups one search.
    /// </summary>
    public class TypeaheadAddressSearchParams : ITypeaheadAddressSearchParams
    {
        /// <summary>
        /// Initializes a new instance of the TypeaheadAddressSearchParams class.
        /// </summary>
        public TypeaheadAddressSearchParams()
        {
        }

        [JsonProperty(PropertyName = "input")]
        public string Input { get; set; }

        [JsonProperty(PropertyName = "sessionToken")]
        public string SessionToken { get; set; }
    }
}
