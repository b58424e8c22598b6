using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Rewards.Models;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using Microsoft.Rest;

    /// <summary>
    /// Redemption of a single reward by its id. Location and GPS details are optional.
    /// </summary>
    public class CreateRedemptionByRewardId : ICreateRedemptionByRewardIdRequest
    {
        /// <summary>
        /// Initializes a new instance of the CreateRedemptionByRewardId class.
        /// </summary>
        public CreateRedemptionByRewardId() { }

        /// <summary>
        /// Initializes a new instance of the CreateRedemptionByRewardId class.
        /// </summary>
        public CreateRedemptionByRewardId(long rewardId, long? locationId = default(long?), double? latitude = default(double?), double? longitude = default(double?), long? gpsAccuracy = default(long?))
        {
            // RewardId is a long, so leaving it unset sends 0 rather than null.
            RewardId = rewardId;
            LocationId = locationId;
            Latitude = latitude;
            Longitude = longitude;
            GpsAccuracy = gpsAccuracy;
        }

        /// <summary>
        /// Gets or sets the id of the reward to redeem
        /// </summary>
        [JsonProperty(PropertyName = "rewardId")]
        public long RewardId { get; set; }

        /// <summary>
        /// Gets or sets the optional location id that this redemption is scanned
        /// </summary>
        [JsonProperty(PropertyName = "locationId")]
        public long? LocationId { get; set; }

        /// <summary>
        /// Gets or sets the user latitude
        /// </summary>
        [JsonProperty(PropertyName = "latitude")]
        public double? Latitude { get; set; }

        /// <summary>
        /// Gets or sets the user longitude
        /// </summary>
        [JsonProperty(PropertyName = "longitude")]
        public double? Longitude { get; set; }

        /// <summary>
        /// Gets or sets the accuracy of the GPS coordinates (in meters)
        /// </summary>
        [JsonProperty(PropertyName = "gpsAccuracy")]
        public long? GpsAccuracy { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
        }
    }
}
