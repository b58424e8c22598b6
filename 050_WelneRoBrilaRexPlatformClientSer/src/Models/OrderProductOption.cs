using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// One option chosen on a line of a past order.
    /// </summary>
    public class OrderProductOption : IOrderProductOption
    {
        public OrderProductOption()
        {
        }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "quantity")]
        public int? Quantity { get; set; }
    }
}
