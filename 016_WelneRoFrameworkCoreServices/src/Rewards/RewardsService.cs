namespace WelneRo.Framework.Core.Services.Rewards
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    using WelneRo.Framework.Core.ErrorResponseHandler;
    using WelneRo.Framework.Core.Services.Rewards.Models;
    using WelneRo.Framework.Core.Services.User;
    using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

    using Microsoft.Extensions.Logging;

    /// <inheritdoc cref="IRewardsService" />
    public class RewardsService : IRewardsService
    {
        /// <summary>
        /// Fetches the signed-in customer's loyalty balance and caches it after each successful
        /// fetch. Guests get null and no fetch is made.
        /// </summary>
        private readonly ILoyaltyBalanceContainer _loyaltyBalanceContainer;
        private readonly ILogger _logger;
        private readonly IErrorResponseHandler _loyaltyBalanceErrorResponseHandler;
        private readonly IUserService _userService;

        /// <summary>
        /// Initializes a new instance of the <see cref="RewardsService" /> class.
        /// </summary>
        /// <param name="platformInvoker">The platform invoker.</param>
        /// <param name="loyaltyBalanceContainer">The loyalty balance container.</param>
        /// <param name="loyaltyBalanceErrorResponseHandler">Response Handler from platform invoker.</param>
        /// <param name="loggerFactory">The logger factory.</param>
        /// <param name="userService">The user service.</param>
        public RewardsService(ILoyaltyBalanceRetrievalPlatformInvoker platformInvoker, ILoyaltyBalanceContainer loyaltyBalanceContainer, IErrorResponseHandler loyaltyBalanceErrorResponseHandler,
            ILoggerFactory loggerFactory, IUserService userService)
        {
            _loyaltyBalanceContainer = loyaltyBalanceContainer;
            _loyaltyBalanceErrorResponseHandler = loyaltyBalanceErrorResponseHandler;
            _logger = loggerFactory.CreateLogger<RewardsService>();
            _userService = userService;

            PlatformInvoker = platformInvoker;
        }

        /// <inheritdoc />
        public IObservable<LoyaltyBalance> LoyaltyBalanceChanged { get; private set; }

        /// <summary>
        /// Gets or sets the platform invoker.
        /// </summary>
        /// <value>
        /// The platform invoker.
        /// </value>
        protected ILoyaltyBalanceRetrievalPlatformInvoker PlatformInvoker { get; set; }

        /// <inheritdoc cref="IRewardsService.GetRewardsInfo" />
        public async Task<LoyaltyBalance> GetRewardsInfo(CancellationToken cancellationToken = default)
        {
            // Checked before the guest lookup, so an already cancelled call does no work and never
            // reaches the invoker.
            cancellationToken.ThrowIfCancellationRequested();

            LoyaltyBalance loyaltyBalance;
            try
            {
                // Guests have no balance. Null is returned and the cache is left as it was, so
                // callers must handle null.
                if (await _userService.IsGuestAsync())
                {
                    return null;
                }

                // The continuation may resume off the calling context. The cache update below also
                // runs there.
                loyaltyBalance = await PlatformInvoker.CallGetLoyaltyBalanceAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                // A failure caused by cancellation surfaces as cancellation, and skips the error
                // handler and logging.
                cancellationToken.ThrowIfCancellationRequested();
                return await GetLoyaltyBalanceOnErrorAsync(exception, cancellationToken).ConfigureAwait(false);
            }

            // The cache is written only after a successful fetch. A failed fetch leaves the
            // previously cached balance in place.
            await GetLoyaltyBalanceOnCompletedAsync(loyaltyBalance, cancellationToken).ConfigureAwait(false);

            return loyaltyBalance;
        }

        /// <summary>
        /// Called on Get Loyalty Balance completed.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        protected virtual async Task GetLoyaltyBalanceOnCompletedAsync(LoyaltyBalance result, CancellationToken cancellationToken = default)
        {
            await UpdateCache(result).ConfigureAwait(false);
        }

        /// <summary>
        /// Called when an error occurs while fetching the loyalty balance from platform invoker.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Null if no exception is rethrown.</returns>
        protected virtual Task<LoyaltyBalance> GetLoyaltyBalanceOnErrorAsync(Exception exception, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                // When the handler returns false, the original exception is rethrown unchanged.
                // When it returns true, its replacement is thrown. Either one lands in the catches
                // below.
                var errorHandled = _loyaltyBalanceErrorResponseHandler.TryHandle(exception, out var exceptionToThrow, cancellationToken);
                // A cancellation requested while the handler ran takes priority over its result.
                cancellationToken.ThrowIfCancellationRequested();

                if (errorHandled == false)
                {
                    exception.Rethrow();
                }

                exceptionToThrow.Rethrow();
            }
            catch (OperationCanceledException)
            {
                // Cancellation passes straight through and is not logged as a failure.
                throw;
            }
            catch (Exception getLoyaltyBalanceException)
            {
                // Logs every non-cancellation failure, including the handler's replacement
                // exception, before it leaves this method.
                _logger.LogError(getLoyaltyBalanceException,
                    getLoyaltyBalanceException.FormatForLog("Failed to retrieve Loyalty Balance",
                        nameof(GetLoyaltyBalanceOnErrorAsync)));

                // Rethrown after logging, so the caller of GetRewardsInfo still sees the failure.
                getLoyaltyBalanceException.Rethrow();
            }

            return null;
        }

        /// <summary>
        /// Updates the cache.
        /// </summary>
        /// <param name="loyaltyBalance">The loyalty balance.</param>
        private async Task UpdateCache(LoyaltyBalance loyaltyBalance)
        {
            // Stores the fetched balance in the shared container, replacing the previous value.
            await _loyaltyBalanceContainer.SetLoyaltyBalanceAsync(loyaltyBalance);
        }
    }
}
