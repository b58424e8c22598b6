namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a new cart to be created from previous successful order.
    /// </summary>
    public class CreateCartFromOrder
    {
        /// <summary>
        /// Initializes a new instance of the CreateCartFromOrder class.
        /// </summary>
        public CreateCartFromOrder()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the CreateCartFromOrder class.
        /// </summary>
        /// <param name="orderId">The order ID.</param>
        public CreateCartFromOrder(string orderId, bool ignoreUnavailableProducts = default(bool))
        {
            OrderId = orderId;
            // Defaults to false. Per Order.UnavailableProducts, the unavailable products are
            // listed only when they are ignored; otherwise that list is null.
            IgnoreUnavailableProducts = ignoreUnavailableProducts;
        }
    
        /// <summary>
        /// Gets or sets the order ID.
        /// </summary>
        [JsonProperty(PropertyName = "orderId")]
        public string OrderId { get; set; }
    
        /// <summary>
        /// A plain bool, so leaving it unset sends false rather than omitting the field.
        /// </summary>
        [JsonProperty(PropertyName = "ignoreUnavailableProducts")]
        public bool IgnoreUnavailableProducts { get; set; }
    
    }
}
