using WelneRo.Framework.Client.Services.Platform.Loyalty.Models;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Loyalty check-in result that carries only the points earned.
    /// </summary>
    public class CheckInResult : ICheckInResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CheckInResult" /> class.
        /// </summary>
        public CheckInResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckInResult" /> class.
        /// </summary>
        /// <param name="loyaltyPointsEarned">The points that the customer earned for this order.</param>
        public CheckInResult(double loyaltyPointsEarned = 0.0)
        {
            // Defaults to 0.0 when no argument is given.
            LoyaltyPointsEarned = loyaltyPointsEarned;
        }

        /// <summary>
        ///     The points that the customer earned for this order. Restaurants can be
        ///     configured to award reward points to customers based on points spent or the items
        ///     within an order. This value represents the number of reward points that the
        ///     customer should have earned for this order.
        /// </summary>
        [JsonProperty(PropertyName = "loyaltyPointsEarned")]
        public double LoyaltyPointsEarned { get; set; }
    }
}
