/*
 * Outcome of a check-in: the loyalty points earned, which default to zero when none are passed.
 */
namespace WelneRo.Framework.Core.Services.Loyalty.Models
{
    public class CheckInResult
    {
        public CheckInResult(double loyaltyPointsEarned = 0)
        {
            LoyaltyPointsEarned = loyaltyPointsEarned;
        }

        public double LoyaltyPointsEarned { get; set; }
    }
}
