/*
 * A plain settable request that carries an unlockable reward id, plus an optional location id,
 * coordinates and GPS accuracy for one redemption call.
 */
namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public class CreateRedemptionByUnlockableRewardIdRequest :  ICreateRedemptionByUnlockableRewardIdRequest
    {
        public long UnlockableRewardId { get; set; }
        public long? LocationId { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public long? GpsAccuracy { get; set; }
    }
}
