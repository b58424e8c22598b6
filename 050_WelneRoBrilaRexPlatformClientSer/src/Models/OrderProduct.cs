/*
 * Maps one product of an order between the platform's JSON and the framework's IOrderProduct.
 * Name, quantity, total cost and options are read from the JSON keys named in the attributes. The
 * options list is converted each time the framework side reads or writes it.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// One line of a past order; read through IOrderProduct its options come as the framework's
    /// RecentProductOption.
    /// </summary>
    public class OrderProduct : IOrderProduct
    {
        public OrderProduct()
        {
        }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        [JsonProperty(PropertyName = "totalCost")]
        public double TotalCost { get; set; }

        [JsonProperty(PropertyName = "options")]
        public IList<OrderProductOption> Options { get; set; }

        IList<RecentProductOption> IOrderProduct.Options
        {
            // Each read builds a new list, so adding to the returned list leaves Options
            // unchanged. A null Options stays null in both directions.
            get => Options?.Select(option => option.ToFramework()).ToList();
            set => Options = value?.Select(option => option.ToPlatform<OrderProductOption>()).ToList();
        }
    }
}
