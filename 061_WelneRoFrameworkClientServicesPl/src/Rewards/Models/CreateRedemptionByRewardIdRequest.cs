/*
 * A plain settable request that carries a reward id, plus an optional location id, coordinates and
 * GPS accuracy for one redemption call.
 */
namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public class CreateRedemptionByRewardIdRequest : ICreateRedemptionByRewardIdRequest
    {
        public long RewardId { get; set; }
        public long? LocationId { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public long? GpsAccuracy { get; set; }
    }
}
