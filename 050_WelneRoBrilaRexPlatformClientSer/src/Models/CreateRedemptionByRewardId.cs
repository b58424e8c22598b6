using System.Diagnostics.CodeAnalysis;
using WelneRo.Framework.Client.Services.Platform.Rewards.Models;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Provided values for creating a list of redemption objects by rewardId.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class CreateRedemptionByRewardId : ICreateRedemptionByRewardIdRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateRedemptionByRewardId" /> class.
        /// </summary>
        public CreateRedemptionByRewardId()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateRedemptionByRewardId" /> class.
        /// </summary>
        /// <param name="rewardId">The rewardId.</param>
        /// <param name="locationId">The locationId.</param>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="gpsAccuracy">The gps accuracy.</param>
        public CreateRedemptionByRewardId(long rewardId, long? locationId = null, double? latitude = null, double? longitude = null, long? gpsAccuracy = null)
        {
            // RewardId is required, while the location and GPS fields are nullable so they can be
            // left out.
            RewardId = rewardId;
            LocationId = locationId;
            Latitude = latitude;
            Longitude = longitude;
            // GpsAccuracy is a whole number, so any fractional accuracy must be rounded by the
            // caller.
            GpsAccuracy = gpsAccuracy;
        }

        ///<summary>
        /// The RewardId
        /// </summary>
        [JsonProperty(PropertyName = "rewardId")]
        public long RewardId { get; set; }

        ///<summary>
        /// The LocationId
        /// </summary>
        [JsonProperty(PropertyName = "locationId")]
        public long? LocationId { get; set; }

        ///<summary>
        /// The Latitude
        /// </summary>
        [JsonProperty(PropertyName = "latitude")]
        public double? Latitude { get; set; }

        ///<summary>
        /// The Longitude
        /// </summary>
        [JsonProperty(PropertyName = "longitude")]
        public double? Longitude { get; set; }

        ///<summary>
        /// The GPS accuracy.
        /// </summary>
        [JsonProperty(PropertyName = "gpsAccuracy")]
        public long? GpsAccuracy { get; set; }
    }
}
