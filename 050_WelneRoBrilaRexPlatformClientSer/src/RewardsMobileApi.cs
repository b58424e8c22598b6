/*
 * Connects the framework's loyalty and reward operations to the platform service. Reward
 * redemptions, loyalty balance, barcode check-in and coupon application each map their request to
 * a platform model where one is given, call the platform, and return its result as the framework
 * interface. Banked-currency redemption and loyalty history are not offered and throw
 * NotSupportedException with a fixed message.
 */
namespace WelneRo.BrilaRex.Platform.Client.Services.Platform
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using WelneRo.Framework.Client.Services.Platform;
    using WelneRo.Framework.Client.Services.Platform.Loyalty.Models;
    using WelneRo.Framework.Client.Services.Platform.Rewards.Models;
    using WelneRo.Framework.Core.Services.Loyalty.Coupon;
    using WelneRo.Framework.Core.Services.Loyalty.Models;
    using WelneRo.Framework.Core.Services.Rewards.RewardRedeem;
    using CreateRedemptionByRewardIdRequestMapper = WelneRo.Framework.Client.Services.Platform.Rewards.Models.CreateRedemptionByRewardIdRequestMapper;
    using CreateRedemptionByUnlockableRewardIdRequestMapper = WelneRo.Framework.Client.Services.Platform.Rewards.Models.CreateRedemptionByUnlockableRewardIdRequestMapper;

    /// <summary>
    /// Platform-specific implementation of the brand's application for rewards related methods.
    /// </summary>
    public class RewardsMobileApi : IRewardsMobileApi
    {
        /// <summary>
        /// Set once from the platform client and used by every supported operation in this class.
        /// </summary>
        private readonly IBrilaRexMobileAPI _mobileApi;

        /// <summary>
        /// Initializes a new instance of the <see cref="RewardsMobileApi"/> class.
        /// </summary>
        /// <param name="platformClient">The platformclient used to access the API.</param>
        public RewardsMobileApi(IPlatformClient platformClient)
        {
            this._mobileApi = platformClient.PlatformService;
        }

        /// <inheritdoc/>
        public async Task<IRedemption> CreateRedemptionByRewardIdMethodAsync(CreateRedemptionByRewardIdRequest value, CancellationToken cancellationToken = default)
        {
            // The request is cast to its interface before mapping, so the mapper receives it as
            // the interface type rather than as the concrete request class. The redemption
            // returned by the platform is passed straight back.
            return await this._mobileApi.CreateRedemptionByRewardIdMethodAsync(CreateRedemptionByRewardIdRequestMapper.ToPlatform<Models.CreateRedemptionByRewardId>((ICreateRedemptionByRewardIdRequest)value), cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<IRedemption> CreateRedemptionByUnlockableRewardIdMethodAsync(CreateRedemptionByUnlockableRewardIdRequest value, CancellationToken cancellationToken = default)
        {
            // Follows the same pattern as redemption by reward id, using the unlockable-reward
            // mapper and model.
            return await this._mobileApi.CreateRedemptionByUnlockableRewardIdMethodAsync(CreateRedemptionByUnlockableRewardIdRequestMapper.ToPlatform<Models.CreateRedemptionByUnlockableRewardId>((ICreateRedemptionByUnlockableRewardIdRequest)value), cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ILoyaltyBalance> GetLoyaltyBalanceAsync(CancellationToken cancellationToken = default)
        {
            // Takes no request body; the platform's balance is returned as is.
            return await this._mobileApi.GetLoyaltyBalanceAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICheckInResult> CreateCheckInByBarcodeAsync(BarcodeCheckInInfo value, CancellationToken cancellationToken = default)
        {
            // BarcodeCheckInInfoMapper and ApplyCouponMapper have no alias above and are resolved
            // from the imported namespaces.
            return await this._mobileApi.CreateCheckInByBarcodeAsync(BarcodeCheckInInfoMapper.ToPlatform<Models.BarcodeCheckInInfo>(value), cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ILoyaltyBalance> ApplyCouponAsync(ApplyCouponRequest value, CancellationToken cancellationToken = default)
        {
            // Applying a coupon here returns a loyalty balance, whereas the cart coupon call in
            // the ordering API returns a cart.
            return await this._mobileApi.ApplyCouponMethodAsync(ApplyCouponMapper.ToPlatform<Models.ApplyCoupon>(value), cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public Task<IRedemption> CreateRedemptionByBankedCurrencyMethodAsync(BankedCurrencyRedeemRequest value, CancellationToken cancellationToken = default)
        {
            // The method is not async, so this is thrown synchronously at call time and no
            // platform call is attempted.
            throw new NotSupportedException("This operation is not supported.");
        }

        /// <inheritdoc/>
        public Task<ILoyaltyHistory> GetLoyaltyHistoryAsync(CancellationToken cancellationToken = default)
        {
            // Same as above: the exception surfaces when the method is called, not when a task is
            // awaited.
            throw new NotSupportedException("This operation is not supported.");
        }
    }
}
