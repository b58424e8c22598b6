/*
 * One product line in an order's status: name, integer quantity, total cost as a double, free-text
 * instructions, pass-through data, and its chosen options. Choices stays null when the JSON omits
 * it.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    [Serializable]
    public class OrderStatusProduct
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        [JsonProperty("totalcost")]
        public double TotalCost { get; set; }

        [JsonProperty("specialinstructions")]
        public string SpecialInstructions { get; set; }

        [JsonProperty("custompassthroughdata")]
        public string CustomPassThroughData { get; set; }

        [JsonProperty("choices")]
        public OrderStatusProductChoice[] Choices { get; set; }
    }
}
