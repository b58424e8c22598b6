/*
 * Carries what a redemption needs: the reward type and id, plus either a location id or a GPS
 * position, depending on which constructor is used.
 */
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Core.Services.Rewards.Commands
{
    public class RedemptionRequest
    {
        public RedemptionRequest(RewardType rewardType, long rewardId)
        {
            RewardType = rewardType;
            RewardId = rewardId;
        }
        /// <summary>
        /// Each extended constructor chains to the first one for type and id. The fields it does
        /// not set stay null, so no constructor fills both location and GPS.
        /// </summary>
        public RedemptionRequest(RewardType rewardType, long rewardId, long locationId)
        : this(rewardType, rewardId)
        {
            LocationId = locationId;
        }

        public RedemptionRequest(RewardType rewardType, long rewardId, double latitude, double longitude, int gpsAccuracy)
        : this(rewardType, rewardId)
        {
            Latitude = latitude;
            Longitude = longitude;
            GpsAccuracy = gpsAccuracy;
        }

        public RewardType RewardType { get; }
        public long RewardId { get; }
        public long? LocationId { get; }
        public double? Latitude { get; }
        public double? Longitude { get; }
        public int? GpsAccuracy { get; }
    }
}
