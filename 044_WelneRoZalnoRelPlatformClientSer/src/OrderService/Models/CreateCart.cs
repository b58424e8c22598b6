namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a new cart to be created.
    /// </summary>
    public class CreateCart
    {
        /// <summary>
        /// Initializes a new instance of the CreateCart class.
        /// </summary>
        public CreateCart()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the CreateCart class.
        /// </summary>
        /// <param name="restaurantId">The restaurant ID.</param>
        public CreateCart(long restaurantId)
        {
            // A default-constructed instance sends restaurantId 0, because no validation is done
            // here.
            RestaurantId = restaurantId;
        }
    
        /// <summary>
        /// Gets or sets the restaurant ID.
        /// </summary>
        [JsonProperty(PropertyName = "restaurantId")]
        public long RestaurantId { get; set; }
    
    }
}
