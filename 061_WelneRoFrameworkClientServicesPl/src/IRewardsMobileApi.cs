/*
 * Asynchronous loyalty calls. They create redemptions by reward id, unlockable reward id or banked
 * currency; read balance and history; check in by barcode; and apply coupons.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform.Loyalty.Models;
using WelneRo.Framework.Core.Services.Loyalty.Coupon;
using WelneRo.Framework.Core.Services.Loyalty.Models;
using WelneRo.Framework.Core.Services.Rewards.RewardRedeem;

namespace WelneRo.Framework.Client.Services.Platform
{
    public interface IRewardsMobileApi
    {
        /// <summary>
        /// The partially qualified Rewards.Models names are resolved outward from the enclosing
        /// namespace, apart from the imported Loyalty and Rewards namespaces.
        /// </summary>
        Task<Rewards.Models.IRedemption> CreateRedemptionByRewardIdMethodAsync(Rewards.Models.CreateRedemptionByRewardIdRequest value, CancellationToken cancellationToken = default(CancellationToken));
        Task<Rewards.Models.IRedemption> CreateRedemptionByUnlockableRewardIdMethodAsync(Rewards.Models.CreateRedemptionByUnlockableRewardIdRequest value, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Takes an unqualified request type from the imported namespaces but returns the same
        /// Rewards.Models redemption type.
        /// </summary>
        Task<Rewards.Models.IRedemption> CreateRedemptionByBankedCurrencyMethodAsync(BankedCurrencyRedeemRequest value, CancellationToken cancellationToken = default(CancellationToken));
        Task<Rewards.Models.ILoyaltyBalance> GetLoyaltyBalanceAsync(CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Barcode check-in returns ICheckInResult, found through the imported namespaces.
        /// </summary>
        Task<ICheckInResult> CreateCheckInByBarcodeAsync(BarcodeCheckInInfo value, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Applying a coupon returns the loyalty balance rather than a coupon result.
        /// </summary>
        Task<Rewards.Models.ILoyaltyBalance> ApplyCouponAsync(ApplyCouponRequest value, CancellationToken cancellationToken = default(CancellationToken));
        Task<Rewards.Models.ILoyaltyHistory> GetLoyaltyHistoryAsync(CancellationToken cancellationToken = default(CancellationToken));
    }
}
