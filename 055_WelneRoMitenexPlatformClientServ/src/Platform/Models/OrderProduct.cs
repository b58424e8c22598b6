/*
 * Represents one ordered product line with name, quantity, total cost and options, serialized by
 * Json.NET. Through IOrderProduct the options are converted between OrderProductOption and the
 * framework RecentProductOption on each read and write.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using Newtonsoft.Json;

namespace  WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    public class OrderProduct : IOrderProduct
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
        /// <summary>
        /// Gets or sets options.
        /// </summary>
        [JsonProperty(PropertyName = "options")]
        public IList<OrderProductOption> Options { get; set; }

        IList<RecentProductOption> IOrderProduct.Options
        {
            // A null Options reads as an empty list, not null, so callers can iterate without a
            // check. Writing null still stores null, so setting null and then reading gives an
            // empty list.
            get { return Options == null ? new List<RecentProductOption>() : new List<RecentProductOption>(Options.Select(a => a.ToFramework())); }
            set
            {
                if (value == null)
                {
                    Options = null;
                    return;
                }
                // Each option is converted with ToPlatform, and Options is assigned only after all
                // succeed, so a failing conversion leaves the previous list.
                var options = new List<OrderProductOption>();
                value.ToList().ForEach(a =>
                {
                    options.Add(a.ToPlatform<OrderProductOption>());
                });
                Options = options;
            }
        }

        public OrderProduct() { }

        /// <summary>
        /// Stores arguments unmapped, and the options list passed in is kept as the same instance.
        /// </summary>
        public OrderProduct(
            string name = default(string), 
            int quantity = default(int), 
            double totalCost = default(double), 
            IList<OrderProductOption> options = default(IList<OrderProductOption>)) 
        {
            Name = name;
            Quantity = quantity;
            TotalCost = totalCost;
            Options = options;
        }
    }
}
