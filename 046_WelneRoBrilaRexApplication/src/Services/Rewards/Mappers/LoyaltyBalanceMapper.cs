/*
 * Converts a platform loyalty balance DTO into the domain LoyaltyBalance: banked currency becomes
 * loyalty points, and each reward and unlockable reward becomes a domain object built from its DTO
 * fields.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Rewards.Models;
using DTO = WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

namespace WelneRo.BrilaRex.Application.Services.Rewards.Mappers
{
    public static class LoyaltyBalanceMapper
    {
        public static LoyaltyBalance? MapLoyaltyBalance(this DTO.LoyaltyBalance loyaltyBalance)
        {
            // A null DTO gives null. A missing AccountBalance gives 0 points. Null Rewards or
            // UnlockableRewards lists stay null rather than becoming empty lists. The constructor
            // arguments are positional, so their order must match the SpecialOffer and
            // UnlockableReward constructor parameters.
            return loyaltyBalance == null
                ? (LoyaltyBalance?) null
                : new LoyaltyBalance(
                    new AccountBalance
                    {
                        LoyaltyPoints = loyaltyBalance.AccountBalance?.BankedCurrency ?? 0
                    },
                    loyaltyBalance.Rewards?.Select(r => new SpecialOffer
                        (
                            r.Id,
                            r.Name,
                            r.TermsAndConditions,
                            r.ImageUrl,
                            r.CreatedDate,
                            r.StartDate,
                            r.EndDate,
                            r.DisplayEndDate
                            
                        )).ToList(),
                    loyaltyBalance.UnlockableRewards?.Select(r => new UnlockableReward
                        (
                            r.Id,
                            r.Name,
                            r.Description,
                            r.ImageUrl,
                            r.PointsToUnlock,
                            r.Color
                        )).ToList()
                    );
        }
    }
}
