/*
 * Copies any ICreateRedemptionByRewardIdRequest into a new instance of another implementation the
 * caller chooses, passing all five fields unchanged.
 */
namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public static class CreateRedemptionByRewardIdRequestMapper
    {
        public static TRequest ToPlatform<TRequest>(this ICreateRedemptionByRewardIdRequest request)
            where TRequest : ICreateRedemptionByRewardIdRequest, new()
        {
            // GpsAccuracy is already long? on both sides, so no cast is needed; a null request
            // throws.
            return new TRequest
            { 
                RewardId = request.RewardId,
                LocationId = request.LocationId,
                Latitude = request.Latitude,
                Longitude = request.Longitude,
                GpsAccuracy = request.GpsAccuracy
            };
        }
    }
}
