using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Request body for an address typeahead search. Input is the only parameter the constructor
    /// requires.
    /// </summary>
    public class TypeaheadAddressSearchParams : WelneRo.Framework.Client.Services.Platform.Locations.ITypeaheadAddressSearchParams
    {
        /// <summary> Initializes a new instance of the TypeaheadAddressSearchParams class. </summary>
        public TypeaheadAddressSearchParams() {}

        /// <summary> Initializes a new instance of the TypeaheadAddressSearchParams class. </summary>
        public TypeaheadAddressSearchParams(string input, string sessionToken = default(string))
        {
            // SessionToken stays null unless the caller passes one.
            Input = input;
            SessionToken = sessionToken;
        }
    
        /// <summary>
        /// Gets or sets the input.
        /// </summary>
        [JsonProperty(PropertyName = "input")]
        public string Input { get; set; }

        /// <summary>
        /// Gets or sets the sessionToken.
        /// </summary>
        [JsonProperty(PropertyName = "sessionToken")]
        public string SessionToken { get; set; }
    }
}
