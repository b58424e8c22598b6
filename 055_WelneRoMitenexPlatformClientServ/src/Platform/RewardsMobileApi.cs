/*
 * Adapts the rewards and loyalty operations of IRewardsMobileApi onto the platform mobile service.
 * The constructor takes that service from the platform client once and keeps it. Each forwarding
 * method converts its request with ToPlatform into the platform's request type, passes the
 * caller's cancellation token along and returns the service's result unchanged. The awaits use
 * ConfigureAwait(false), so continuations do not return to the caller's context.
 */
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Loyalty.Models;
using WelneRo.Framework.Client.Services.Platform.Rewards.Models;
using WelneRo.Framework.Core.Services.Loyalty.Coupon;
using WelneRo.Framework.Core.Services.Loyalty.Models;
using WelneRo.Framework.Core.Services.Rewards.RewardRedeem;
using WelneRo.Mitenex.Platform.Client.Services.Platform.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform
{
	public class RewardsMobileApi : IRewardsMobileApi
	{
		#region Dependencies

		/// <summary>
		/// Read once in the constructor, so later changes to the client's PlatformService are not
		/// seen here.
		/// </summary>
		private readonly IMitenexMobileAPI _mobileApi;

		#endregion Dependencies

		#region Constructors

		public RewardsMobileApi(
			IPlatformClient platformClient
		)
		{
			_mobileApi = platformClient.PlatformService;
		}

		#endregion Constructors

		#region IRewardsMobileApi

		public async Task<IRedemption> CreateRedemptionByRewardIdMethodAsync(
			CreateRedemptionByRewardIdRequest value,
			CancellationToken cancellationToken = new CancellationToken()
		)
		{
			// The awaited result is returned as is, with no null check or mapping.
			return await _mobileApi.CreateRedemptionByRewardIdMethodAsync(
				value.ToPlatform<CreateRedemptionByRewardId>(),
				cancellationToken
			).ConfigureAwait(false);
		}

		/// <summary>
		/// Does not touch the platform service.
		/// </summary>
		public Task<IRedemption> CreateRedemptionByUnlockableRewardIdMethodAsync(
			CreateRedemptionByUnlockableRewardIdRequest value,
			CancellationToken cancellationToken = new CancellationToken()
		)
		{
			// Completes at once with a null redemption, so callers must handle null.
			return Task.FromResult<IRedemption>(null);
		}

		public async Task<IRedemption> CreateRedemptionByBankedCurrencyMethodAsync(
			BankedCurrencyRedeemRequest value,
			CancellationToken cancellationToken = new CancellationToken()
		)
		{
			return await _mobileApi.CreateRedemptionByBankedCurrencyMethodAsync(
				value.ToPlatform<CreateRedemptionByBankedCurrency>(),
				cancellationToken
			).ConfigureAwait(false);
		}

		public async Task<ILoyaltyBalance> GetLoyaltyBalanceAsync(
			CancellationToken cancellationToken = new CancellationToken()
		)
		{
			return await _mobileApi.GetLoyaltyBalanceAsync(
				cancellationToken
			).ConfigureAwait(false);
		}

		/// <summary>
		/// The full names tell apart two BarcodeCheckInInfo types: the core model comes in and is
		/// converted to the Models one the service takes.
		/// </summary>
		public async Task<WelneRo.Framework.Client.Services.Platform.Loyalty.Models.ICheckInResult> CreateCheckInByBarcodeAsync(
			WelneRo.Framework.Core.Services.Loyalty.Models.BarcodeCheckInInfo value,
			CancellationToken cancellationToken = new CancellationToken()
		)
		{
			return await _mobileApi.CreateCheckInByBarcodeAsync(
				value.ToPlatform<Models.BarcodeCheckInInfo>(),
				cancellationToken
			).ConfigureAwait(false);
		}

		/// <summary>
		/// Forwards to ApplyCouponMethodAsync and returns the loyalty balance that call produces.
		/// </summary>
		public async Task<ILoyaltyBalance> ApplyCouponAsync(
			ApplyCouponRequest value,
			CancellationToken cancellationToken = new CancellationToken()
		)
		{
			return await _mobileApi.ApplyCouponMethodAsync(
				value.ToPlatform<ApplyCoupon>(),
				cancellationToken
			).ConfigureAwait(false);
		}

		public async Task<ILoyaltyHistory> GetLoyaltyHistoryAsync(
			CancellationToken cancellationToken = new CancellationToken()
		)
		{
			// Takes no request, so only the token is forwarded.
			return await _mobileApi.GetLoyaltyHistoryAsync(
				cancellationToken
			).ConfigureAwait(false);
		}

		#endregion IRewardsMobileApi
	}
}
