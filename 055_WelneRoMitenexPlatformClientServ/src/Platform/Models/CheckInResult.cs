using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Loyalty.Models;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Loyalty result of a check-in. Points are a double, so fractional amounts come through
    /// unchanged.
    /// </summary>
    public class CheckInResult : ICheckInResult
    {
        /// <summary>
        /// Initializes a new instance of the CheckInResult class.
        /// </summary>
        public CheckInResult() { }

        /// <summary>
        /// Initializes a new instance of the CheckInResult class.
        /// </summary>
        public CheckInResult(double loyaltyPointsEarned = default(double))
        {
            LoyaltyPointsEarned = loyaltyPointsEarned;
        }

        /// <summary>
        /// Gets or sets the number of loyalty points earned from the check-in
        /// </summary>
        [JsonProperty(PropertyName = "loyaltyPointsEarned")]
        public double LoyaltyPointsEarned { get; set; }
    }
}
