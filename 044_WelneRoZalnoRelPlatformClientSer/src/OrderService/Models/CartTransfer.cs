namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a transfer of the cart to another restaurant.
    /// </summary>
    public class CartTransfer
    {
        /// <summary>
        /// Initializes a new instance of the CartTransfer class.
        /// </summary>
        public CartTransfer()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the CartTransfer class.
        /// </summary>
        /// <param name="restaurantId">The restaurant ID.</param>
        public CartTransfer(long restaurantId)
        {
            // The target restaurant. A default-constructed instance sends 0, because nothing here
            // rejects it.
            RestaurantId = restaurantId;
        }
    
        /// <summary>
        /// Gets or sets the restaurant ID.
        /// </summary>
        [JsonProperty(PropertyName = "restaurantId")]
        public long RestaurantId { get; set; }
    }
}
