/*
 * Redemption request for one reward ID, with the same nullable location and GPS fields.
 */
namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public interface ICreateRedemptionByRewardIdRequest
    {
        long RewardId { get; set; }
        long? LocationId { get; set; }
        double? Latitude { get; set; }
        double? Longitude { get; set; }
        long? GpsAccuracy { get; set; }
    }
}
