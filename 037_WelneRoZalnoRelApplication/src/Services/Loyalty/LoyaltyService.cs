/*
 * Puts the platform's profile and order services, the session container and a guest estimation
 * service behind one loyalty API. Remote calls share one error policy: cancellation passes through
 * untouched, a DomainException is logged and rethrown as it is, and any other exception is logged
 * and wrapped in a LoyaltyException. Callers therefore see at most those three kinds of failure.
 * Most methods run their body inside Task.Run with the caller's token. The availability and
 * migration checks read the stored session info and fall back to false instead of throwing, and
 * MigrateLoyaltyPointCompleteAsync writes a changed CanMigrate flag back to that same session.
 */
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Extensions;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;
using WelneRo.ZalnoRel.Application.Session;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.PlatformInteractions;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService;
using Microsoft.Extensions.Logging;
using BarcodeCheckInInfo = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.BarcodeCheckInInfo;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty
{
    /// <summary>
    /// Holds no per-call state besides the injected services, so every method depends only on its
    /// arguments, the remote services and the session container.
    /// </summary>
    public class LoyaltyService : ILoyaltyService
    {
        /// <summary>
        /// Position in the program's MembershipLevels list whose MinimumPoints is reported as the
        /// gold threshold. With fewer than two levels the indexing throws, and
        /// LoadLoyaltyPointsAsync reports that as a LoyaltyException.
        /// </summary>
        private const int GoldLevelIndex = 1;

        /// <summary>
        /// Taken from the platform client once in the constructor, so later reassignment of the
        /// client's properties is not seen here.
        /// </summary>
        private readonly IProfilesServiceAPI _profileService;
        private readonly ISessionContainer _sessionContainer;
        private readonly ILogger _logger;
        private readonly IOrdersServiceAPI _orderService;
        private readonly IPlatformInteractions _platformInteractions;
        /// <summary>
        /// Used only by EstimateLoyaltyPointsForGuestAsync, which goes through it instead of the
        /// order service.
        /// </summary>
        private readonly IGuestEstimateLoyaltyPointsService _guestEstimateLoyaltyPointsInvoker;

        public LoyaltyService(IPlatformClient platformClient,
            ISessionContainer sessionContainer,
            ILoggerFactory loggerFactory,
            IPlatformInteractions platformInteractions,
            IGuestEstimateLoyaltyPointsService guestEstimateLoyaltyPointsInvoker)
        {
            // These checks run before any member is read, so a null platform client or logger
            // factory fails here with the argument's name rather than with a
            // NullReferenceException further down.
            Guard.NotNull(platformClient, nameof(platformClient));
            Guard.NotNull(sessionContainer, nameof(sessionContainer));
            Guard.NotNull(loggerFactory, nameof(loggerFactory));

            // The profile service handles balance, program, history, coupons, migration tokens and
            // barcode check-ins, and the order service handles cart rewards and point estimates.
            _profileService = platformClient.ProfileService;
            _orderService = platformClient.OrdersService;
            _sessionContainer = sessionContainer;
            _platformInteractions = platformInteractions;
            _guestEstimateLoyaltyPointsInvoker = guestEstimateLoyaltyPointsInvoker;
            // The logger category is this class, so every failure logged below is grouped under
            // LoyaltyService.
            _logger = loggerFactory.CreateLogger<LoyaltyService>();
        }

        /// <inheritdoc />
        public async Task<LoyaltyInfo> LoadLoyaltyPointsAsync(CancellationToken cancellationToken = default)
        {
            // Cancellation reaches the caller unwrapped, as in the other methods.
            try
            {
                // Only this call takes the token. The program definition below is read
                // synchronously and cannot be cancelled.
                var balance = await _profileService
                    .GetLoyaltyBalanceAsync(cancellationToken)
                    .ConfigureAwait(false);

                // Read after the balance so that both parts are fetched before anything is mapped.
                var program = _profileService
                    .GetLoyaltyProgram();

                // since request here, let's check if cancelled to prevent return
                cancellationToken.ThrowIfCancellationRequested();

                // Combines both responses. Points and level come from the balance, the gold
                // threshold comes from the second membership level, rewards become offers and
                // unlockable rewards become reward infos. The yearly points and the retention
                // threshold are cast to the int fields that LoyaltyInfo expects. Every list entry
                // is mapped with no null filter, unlike the checkout path.
                var loyaltyInfo = new LoyaltyInfo(
                    balance.AccountBalance.LoyaltyPoints,
                    program.MembershipLevels[GoldLevelIndex].MinimumPoints,
                    (LoyaltyPointsMembershipType)balance
                        .AccountBalance
                        .CurrentMembershipLevel,
                    balance.Rewards.Select(x => x.ToOfferInfo()).ToList(),
                    balance.UnlockableRewards.Select(x => x.ToRewardInfo()).ToList(),
                    (int)balance.AccountBalance.YearlyEarnedLoyaltyPoints,
                    (int)program.MembershipRetentionThreshold);

                return loyaltyInfo;
            }
            catch (OperationCanceledException)
            {
                // A bare throw keeps the original stack trace, and this clause comes first so that
                // the general Exception clause below never wraps cancellation.
                throw;
            }
            catch (DomainException ex)
            {
                // Logged, then rethrown unchanged, so callers can still react to the specific
                // domain error type.
                _logger.LogError(ex, ex.FormatForLog("Failed to get loyalty info"));
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, including mapping errors such as a bad level index, is logged
                // and then wrapped. The original is kept as the inner exception.
                _logger.LogError(ex, ex.FormatForLog("Failed to get loyalty info"));
                throw new LoyaltyException(
                    "Failed to get loyalty info.", ex);
            }
        }

        /// <inheritdoc />
        public async Task<CheckoutLoyaltyInfo> GetLoyaltyCheckoutInfoAsync(
            string cartId,
            CancellationToken cancellationToken = default)
        {
            try
            {
                // cartId is passed to the order service unchecked, and any rejection comes back
                // through the catch clauses below.
                var rewards = await _orderService
                    .GetRewardsAsync(cartId, cancellationToken)
                    .ConfigureAwait(false);
                // Null entries are dropped before mapping. For example, rewards [a, null, b] give
                // two offers, so ToOfferInfo and ToRewardInfo never see null.
                return new CheckoutLoyaltyInfo(
                    rewards.Rewards.Where(x => x != null).Select(x => x.ToOfferInfo()).ToList(),
                    rewards.UnlockableRewards.Where(x => x != null).Select(x => x.ToRewardInfo()).ToList());
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (DomainException ex)
            {
                _logger.LogError(ex, ex.FormatForLog("Failed to get loyalty checkout info"));
                throw;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.FormatForLog("Failed to get loyalty checkout info"));
                throw new LoyaltyException(
                    "Failed to get loyalty checkout info.", ex);
            }
        }

        /// <inheritdoc />
        public async Task<LoyaltyHistory> GetLoyaltyHistoryAsync(CancellationToken cancellationToken = default)
        {
            // Passing the token to Task.Run means that an already cancelled token cancels the task
            // before the delegate starts, and awaiting it then throws an
            // OperationCanceledException.
            return await Task
                .Run(async () =>
                {
                    try
                    {
                        var loyaltyHistory = await _profileService
                            .GetLoyaltyHistoryAsync(cancellationToken)
                            .ConfigureAwait(false);

                        // since request here, let's check if cancelled to prevent return
                        cancellationToken.ThrowIfCancellationRequested();
                        // This runs only after the cancellation check above, so a result that
                        // arrives after cancellation is discarded rather than converted.
                        return loyaltyHistory.ToDomain();
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (DomainException ex)
                    {
                        _logger.LogError(ex, ex.FormatForLog("Failed to get loyalty history"));
                        throw;
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, ex.FormatForLog("Failed to get loyalty history"));
                        throw new LoyaltyException(
                            "Failed to get loyalty history.", ex);
                    }
                },
                    cancellationToken)
                .ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<double?> EstimateLoyaltyPointsAsync(
            double subtotalAmount,
            double receiptAmount,
            CancellationToken cancellationToken = default)
        {
            // Same wrapping and error policy as the history call, here for the signed-in user's
            // estimate from the order service.
            return await Task
                .Run(async () =>
                {
                    try
                    {
                        var estimateLoyaltyPoints = await _orderService
                            .EstimateLoyaltyPointsAsync(subtotalAmount, receiptAmount, cancellationToken)
                            .ConfigureAwait(false);

                        // A null response gives null instead of throwing, so null means no
                        // estimate was returned.
                        return estimateLoyaltyPoints?.LoyaltyPoints;
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (DomainException ex)
                    {
                        _logger.LogError(
                            ex,
                            ex.FormatForLog(
                                $"Failed to estimate loyalty points for subtotal amount {subtotalAmount} and receipt amount {receiptAmount}"));
                        throw;
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(
                            ex,
                            ex.FormatForLog(
                                $"Failed to estimate loyalty points for subtotal amount {subtotalAmount} and receipt amount {receiptAmount}"));
                        throw new LoyaltyException(
                            "Failed to estimate loyalty points.", ex);
                    }
                },
                    cancellationToken)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Guest counterpart of EstimateLoyaltyPointsAsync. It authenticates with a service account
        /// token instead of the user's session.
        /// </summary>
        public async Task<double?> EstimateLoyaltyPointsForGuestAsync(
            double subtotalAmount,
            double receiptAmount,
            CancellationToken cancellationToken = default)
        {
            return await Task
                .Run(async () =>
                {
                    try
                    {
                        // A token is requested on every call, before the estimate. This call takes
                        // no cancellation token, so cancellation only takes effect before Task.Run
                        // starts or during the estimate request.
                        var token = await _guestEstimateLoyaltyPointsInvoker
                            .GetServiceAccountToken()
                            .ConfigureAwait(false);

                        // The token just obtained is passed in explicitly, together with the same
                        // amounts that the log messages below report.
                        var estimateLoyaltyPoints = await _guestEstimateLoyaltyPointsInvoker
                            .EstimateLoyaltyPointsForGuestAsync(
                                subtotalAmount,
                                receiptAmount,
                                token,
                                cancellationToken)
                            .ConfigureAwait(false);

                        return estimateLoyaltyPoints;
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (DomainException ex)
                    {
                        _logger.LogError(
                            ex,
                            ex.FormatForLog(
                                $"Failed to estimate loyalty points for subtotal amount {subtotalAmount} and receipt amount {receiptAmount}"));
                        throw;
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(
                            ex,
                            ex.FormatForLog(
                                $"Failed to estimate loyalty points for subtotal amount {subtotalAmount} and receipt amount {receiptAmount}"));
                        throw new LoyaltyException(
                            "Failed to estimate loyalty points.", ex);
                    }
                },
                    cancellationToken)
                .ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task ApplyCouponAsync(
            string couponCode,
            CancellationToken cancellationToken = default)
        {
            // The call returns nothing on success, and every failure surfaces through one of the
            // three paths below.
            await Task.Run(async () =>
            {
                try
                {
                    await _profileService
                        .ApplyCouponAsync(couponCode, cancellationToken)
                        .ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException ex)
                {
                    // The code goes through CouponSecureFormat before it reaches the log message,
                    // so the log gets that formatted form and not the raw input.
                    _logger.LogError(
                        ex,
                        ex.FormatForLog($"Failed to apply coupon: code '{couponCode.CouponSecureFormat()}'"));
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.LogError(
                        ex,
                        ex.FormatForLog($"Failed to apply coupon: code '{couponCode.CouponSecureFormat()}'"));
                    // The message comes from the resource strings rather than a literal, unlike
                    // the load, checkout and estimate methods.
                    throw new LoyaltyException(
                        Strings.Exception_CouponFailed_Text,
                        ex);
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<bool> IsLoyaltyAvailableAsync()
        {
            // No token is involved. Every exception, cancellation included, is logged and turned
            // into false, so this method does not throw.
            return await Task.Run(async () =>
            {
                try
                {
                    var sessionInfo = await _sessionContainer.GetSessionInfoAsync().ConfigureAwait(false);
                    // Comparing the nullable result with false makes a missing session yield
                    // false. It is true only when a session exists and IsGuest is false.
                    return sessionInfo?.IsGuest == false;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Failet to check for loyalty availability"));
                    return false;
                }
            }).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<bool> IsLoyaltyCanMigrateAsync()
        {
            return await Task.Run(async () =>
            {
                try
                {
                    var sessionInfo = await _sessionContainer.GetSessionInfoAsync().ConfigureAwait(false);
                    // A missing session or user info falls back to false, so only an explicit
                    // CanMigrate value of true allows migration.
                    return sessionInfo?.UserInfo?.CanMigrate ?? false;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Failet to check for loyalty migration possibility"));
                    return false;
                }
            }).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task SendMigrationTokenAsync(CancellationToken cancellationToken = default)
        {
            await Task.Run(async () =>
            {
                try
                {
                    // Asks the profile service to send a migration token.
                    // VerifyMigrationTokenAsync then takes a token string back to the service.
                    await _profileService.SendMigrationTokenAsync(cancellationToken).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Send migration token failed"));
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Send migration token failed"));
                    throw new LoyaltyException(
                        Strings.Exception_SendMigrationLoyaltyPointsFailed,
                        ex);
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task VerifyMigrationTokenAsync(string migrationToken, CancellationToken cancellationToken = default)
        {
            await Task.Run(async () =>
            {
                try
                {
                    // The token string is passed through unchecked. An invalid token surfaces as a
                    // DomainException or a wrapped LoyaltyException.
                    await _profileService.VerifyMigrationTokenAsync(migrationToken, cancellationToken).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Verify migration token failed"));
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Verify migration token failed"));
                    throw new LoyaltyException(
                        Strings.Exception_VerifyMigrationLoyaltyPointsFailed,
                        ex);
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task MigrateLoyaltyPointCompleteAsync()
        {
            // Changes only local session state and makes no remote call, so it takes no
            // cancellation token.
            await Task.Run(async () =>
            {
                try
                {
                    // update session
                    var sessionInfo = await _sessionContainer.GetSessionInfoAsync().ConfigureAwait(false);
                    // With no session or no user info nothing is written, and the method completes
                    // normally.
                    if (sessionInfo?.UserInfo != null)
                    {
                        // Clearing the flag makes IsLoyaltyCanMigrateAsync report false from the
                        // stored session after this runs.
                        sessionInfo.UserInfo.CanMigrate = false;
                        // The changed session object is written back, because setting the property
                        // alone is not shown to persist anything.
                        await _sessionContainer.SetSessionInfoAsync(sessionInfo, true).ConfigureAwait(false);
                    }
                }
                catch (DomainException ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Failed to finalize the loyalty points migration process"));
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Failed to finalize the loyalty points migration process"));
                    throw new LoyaltyException(
                        Strings.Exception_MigrateLoyaltyPointCompleteFailed,
                        ex);
                }
            }).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task VerifyBarcodeAsync(string barcode, CancellationToken cancellationToken = default)
        {
            await Task.Run(async () =>
            {
                try
                {
                    // The raw barcode is wrapped in the platform's check-in model together with a
                    // true flag, and the profile service then creates the check-in from it.
                    var barcodeCheckInInfo = new BarcodeCheckInInfo(barcode, true);
                    await _profileService.CreateCheckInByBarcodeAsync(barcodeCheckInInfo, cancellationToken).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Bar code verification failed"));
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, ex.FormatForLog("Bar code verification failed"));
                    throw new LoyaltyException(
                        Strings.Exception_VerifyBarcodeFailed,
                        ex);
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Task.Run unwraps the task returned by OpenUrlAsync, so the await ends when opening the
        /// page ends. There is no catch here, so any failure reaches the caller as it was thrown.
        /// </summary>
        public async Task OpenLoyaltyProgramDescriptionAsync() => 
            await Task.Run(() => _platformInteractions.OpenUrlAsync(new Uri("https://www.smoothie-shop.example/legal"))).ConfigureAwait(false);
    }
}
