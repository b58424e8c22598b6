using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// One tax line of a cart or order, as the platform sends it.
    /// </summary>
    public class TaxValue : ITaxValue
    {
        public TaxValue()
        {
        }

        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        [JsonProperty(PropertyName = "tax")]
        public double Tax { get; set; }
    }
}
