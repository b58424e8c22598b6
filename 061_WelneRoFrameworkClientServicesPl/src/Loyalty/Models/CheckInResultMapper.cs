/*
 * Converts a platform check-in result into the domain CheckInResult, carrying over only the earned
 * loyalty points.
 */
using WelneRo.Framework.Core.Services.Loyalty.Models;

namespace WelneRo.Framework.Client.Services.Platform.Loyalty.Models
{
    public static class CheckInResultMapper
    {
        public static CheckInResult ToDomain(this ICheckInResult checkInResult)
        {
            if (checkInResult == null)
            {
                return null;
            }

            // The constructor gets 0, and LoyaltyPointsEarned is the only property set afterwards.
            return new CheckInResult(0)
            {
                LoyaltyPointsEarned = checkInResult.LoyaltyPointsEarned
            };
        }
    }
}
