/*
 * Copies any ICreateRedemptionByUnlockableRewardIdRequest into a new instance of another
 * implementation the caller chooses, passing all five fields unchanged.
 */
namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public static class CreateRedemptionByUnlockableRewardIdRequestMapper
    {
        public static TRequest ToPlatform<TRequest>(this ICreateRedemptionByUnlockableRewardIdRequest request)
            where TRequest : ICreateRedemptionByUnlockableRewardIdRequest, new()
        {
            // GpsAccuracy is already long? on both sides, so no cast is needed here; a null
            // request throws.
            return new TRequest
            { 
                UnlockableRewardId = request.UnlockableRewardId,
                LocationId = request.LocationId,
                Latitude = request.Latitude,
                Longitude = request.Longitude,
                GpsAccuracy = request.GpsAccuracy
            };
        }
    }
}
