namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The response object for estimating the Loyalty Points for the matching
    /// orders.
    /// </summary>
    public class EstimateLoyaltyPointsResponse
    {
        /// <summary>
        /// Initializes a new instance of the EstimateLoyaltyPointsResponse
        /// class.
        /// </summary>
        public EstimateLoyaltyPointsResponse()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the EstimateLoyaltyPointsResponse
        /// class.
        /// </summary>
        public EstimateLoyaltyPointsResponse(double loyaltyPoints = default(double))
        {
            // A double, so fractional point values are possible. 0 also covers orders with no
            // loyalty account.
            LoyaltyPoints = loyaltyPoints;
        }
    
        /// <summary>
        /// Gets or sets the Loyalty Points. It has value of zero even if example
        /// orders do not have any linked loyalty account.
        /// </summary>
        [JsonProperty(PropertyName = "loyaltyPoints")]
        public double LoyaltyPoints { get; set; }
    
    }
}
