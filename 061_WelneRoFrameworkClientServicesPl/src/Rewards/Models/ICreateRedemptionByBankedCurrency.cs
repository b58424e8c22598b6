/*
 * Redemption request that spends an amount of banked currency. Location, coordinates and GPS
 * accuracy are nullable, so each may be omitted.
 */
namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public interface ICreateRedemptionByBankedCurrency
    {
        double BankedCurrency { get; set; }
        long? LocationId { get; set; }
        double? Latitude { get; set; }
        double? Longitude { get; set; }
        long? GpsAccuracy { get; set; }
    }
}
