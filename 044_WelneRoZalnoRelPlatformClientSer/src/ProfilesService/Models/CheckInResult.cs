namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
    using Newtonsoft.Json;
    using WelneRo.ZalnoRel.Platform.Client;

    /// <summary>
    /// Represents result of successful barcode check-in.
    /// </summary>
    public partial class CheckInResult
    {
        /// <summary>
        /// Initializes a new instance of the CheckInResult class.
        /// </summary>
        public CheckInResult()
        {
            // With no argument LoyaltyPointsEarned is 0, which cannot be told apart from a
            // check-in that earned nothing.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the CheckInResult class.
        /// </summary>
        public CheckInResult(double loyaltyPointsEarned = default(double))
        {
            // Points are a double here, matching AccountBalance.LoyaltyPoints, so fractional
            // values such as 2.5 pass through unrounded.
            LoyaltyPointsEarned = loyaltyPointsEarned;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets number of earned loyalty points.
        /// </summary>
        [JsonProperty(PropertyName = "loyaltyPointsEarned")]
        public double LoyaltyPointsEarned { get; set; }
    }
}
