using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Add UpSell items request model
    /// </summary>
    public class AddUpSellItem : IAddUpSellItem
    {
        /// <summary>
        /// Explicit interface members only forward to the public properties, so both views read and
        /// write the same values.
        /// </summary>
        string IAddUpSellItem.ProductId
        {
            get => ProductId;
            set => ProductId = value;
        }

        int IAddUpSellItem.Quantity
        {
            get => Quantity;
            set => Quantity = value;
        }

        /// <summary>
        /// Initializes a new instance of the AddUpSellItem class.
        /// </summary>
        public AddUpSellItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddUpSellItem class.
        /// </summary>
        public AddUpSellItem(string productId = default(string), int quantity = default(int))
        {
            // Both arguments are optional, and this class has no Validate method, so a null
            // product id or a quantity of 0 can be built and sent without any local check.
            ProductId = productId;
            Quantity = quantity;
        }

        /// <summary>
        /// Gets or sets product Id
        /// </summary>
        [JsonProperty(PropertyName = "productId")]
        public string ProductId { get; set; }

        /// <summary>
        /// Gets or sets product quantity
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }
    }
}
