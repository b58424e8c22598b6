using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Product line without options. Quantity and TotalCost default to 0 when the JSON omits them.
    /// </summary>
    public class OrderProductShort : IOrderProductShort
    {
        /// <summary>
        /// Gets or sets name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets quantity.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }
        /// <summary>
        /// Gets or sets total cost.
        /// </summary>
        [JsonProperty(PropertyName = "totalCost")]
        public double TotalCost { get; set; }
    
        public OrderProductShort() { }

        /// <summary>
        /// Values are stored as given. TotalCost is not checked against Quantity.
        /// </summary>
        public OrderProductShort(string name = default(string), int quantity = default(int), double totalCost = default(double)) 
        {
            Name = name;
            Quantity = quantity;
            TotalCost = totalCost;
        }
    }
}
