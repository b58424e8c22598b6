/*
 * Carries the loyalty points earned from a check-in.
 */
namespace WelneRo.Framework.Client.Services.Platform.Loyalty.Models
{
    public interface ICheckInResult
    {
        double LoyaltyPointsEarned { get; set; }
    }
}
