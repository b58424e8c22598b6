/*
 * Describes one offer within an upsell group: a product id, name, short description, cost and a
 * quantity range, each mapped to a camelCase JSON name.
 */
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    public class UpsellGroupItem
    {
        /// <summary>
        /// Initializes a new instance of the UpsellGroupItem class.
        /// </summary>
        public UpsellGroupItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the UpsellGroupItem class.
        /// </summary>
        public UpsellGroupItem(long productId = default(long), string name = default(string), string shortDescription = default(string), double cost = default(double), int minQuantity = default(int), int maxQuantity = default(int))
        {
            // Every parameter is optional, so omitted ones default to 0 or null. For example,
            // MinQuantity and MaxQuantity both become 0 when left out.
            ProductId = productId;
            Name = name;
            ShortDescription = shortDescription;
            Cost = cost;
            MinQuantity = minQuantity;
            MaxQuantity = maxQuantity;
        }

        /// <summary>
        /// Uses the same long type as Product.ProductId in this namespace.
        /// </summary>
        [JsonProperty(PropertyName = "productId")]
        public long ProductId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "shortDescription")]
        public string ShortDescription { get; set; }

        [JsonProperty(PropertyName = "cost")]
        public double Cost { get; set; }

        /// <summary>
        /// The two bounds are stored exactly as received; neither the constructor nor the setters
        /// compare them.
        /// </summary>
        [JsonProperty(PropertyName = "minQuantity")]
        public int MinQuantity { get; set; }

        [JsonProperty(PropertyName = "maxQuantity")]
        public int MaxQuantity { get; set; }
    }
}
