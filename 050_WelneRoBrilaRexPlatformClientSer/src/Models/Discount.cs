using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A discount applied to a cart or order, as the platform sends it.
    /// </summary>
    public class Discount : IDiscount
    {
        public Discount()
        {
        }

        [JsonProperty(PropertyName = "amount")]
        public double Amount { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
