/*
 * Copies a domain banked-currency redemption request, field for field, into any
 * ICreateRedemptionByBankedCurrency implementation the caller names.
 */
using WelneRo.Framework.Core.Services.Rewards.RewardRedeem;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public static class BankedCurrencyRedeemRequestMapper
    {
        public static TRequest ToPlatform<TRequest>(this BankedCurrencyRedeemRequest request)
            where TRequest : ICreateRedemptionByBankedCurrency, new()
        {
            // A present GpsAccuracy is cast to long? and an absent one stays null; a null request
            // throws.
            return new TRequest
            {
                BankedCurrency = request.BankedCurrency,
                LocationId = request.LocationId,
                Latitude = request.Latitude,
                Longitude = request.Longitude,
                GpsAccuracy = request.GpsAccuracy.HasValue ? (long?)request.GpsAccuracy : null,
            };
        }
    }
}
