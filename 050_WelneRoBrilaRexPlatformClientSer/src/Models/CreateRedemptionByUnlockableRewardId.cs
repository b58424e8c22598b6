using System.Diagnostics.CodeAnalysis;
using WelneRo.Framework.Client.Services.Platform.Rewards.Models;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Provided values for creating a list of redemption objects by unlockableRewardId
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class CreateRedemptionByUnlockableRewardId : ICreateRedemptionByUnlockableRewardIdRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateRedemptionByUnlockableRewardId" /> class.
        /// </summary>
        public CreateRedemptionByUnlockableRewardId()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateRedemptionByUnlockableRewardId" /> class.
        /// </summary>
        /// <param name="unlockableRewardId">The unlockableRewardId.</param>
        /// <param name="locationId">The locationId.</param>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="gpsAccuracy">The gps accuracy.</param>
        public CreateRedemptionByUnlockableRewardId(long unlockableRewardId, long? locationId = null, double? latitude = null, double? longitude = null, long? gpsAccuracy = null)
        {
            // Same shape as the reward-id request but keyed by UnlockableRewardId. Location,
            // latitude, longitude and accuracy are optional and stay null unless set.
            UnlockableRewardId = unlockableRewardId;
            LocationId = locationId;
            Latitude = latitude;
            Longitude = longitude;
            // Null optional values are kept as null, and the code does not check that latitude and
            // longitude are given together.
            GpsAccuracy = gpsAccuracy;
        }

        ///<summary>
        /// The UnlockableRewardId
        /// </summary>
        [JsonProperty(PropertyName = "unlockableRewardId")]
        public long UnlockableRewardId { get; set; }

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
