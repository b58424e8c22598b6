using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// One tax line of a cart.
    /// </summary>
    public class TaxValue : ITaxValue
    {
        /// <summary>
        /// Initializes a new instance of the TaxValue class.
        /// </summary>
        public TaxValue()
        {
        }

        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        [JsonProperty(PropertyName = "tax")]
        public double Tax { get; set; }
    }
}
