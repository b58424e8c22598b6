/*
 * Fetches redemption details for three kinds of request (unlockable reward, special offer, banked
 * currency) by passing each one to the platform invoker given to the constructor. Every public
 * method runs the same steps in order: check the request, honour cancellation, check connectivity,
 * call the invoker, and on failure hand the exception to a protected virtual hook. Each hook first
 * offers the exception to the injected error response handler, then logs it and either rethrows it
 * or wraps it in a RewardException. Subclasses can override the hooks or replace the invoker
 * through the protected property.
 */
namespace WelneRo.Framework.Core.Services.Rewards.RewardRedeem
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    using FlexiMvvm;
    using WelneRo.Framework.Core.ErrorResponseHandler;
    using WelneRo.Framework.Core.Exceptions;
    using WelneRo.Framework.Core.Services.Connectivity;
    using WelneRo.Framework.Core.Services.Rewards.Models;
    using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

    using Microsoft.Extensions.Logging;

    using Strings = WelneRo.Framework.Core.Resources.Strings;

    /// <inheritdoc cref="IRewardRedeemService" />
    public class RewardRedeemService : IRewardRedeemService
    {
        /// <summary>
        /// Asked to check the connection at the start of every public method, before any platform
        /// call is made.
        /// </summary>
        private readonly IConnectivityService _connectivityService;
        /// <summary>
        /// Shared by all three error hooks; its TryHandle can supply a different exception to throw
        /// in place of the one that was caught.
        /// </summary>
        private readonly IErrorResponseHandler _errorHandler;
        /// <summary>
        /// Created with the generic CreateLogger&lt;RewardRedeemService&gt;, so the log category
        /// stays this type's name even when a subclass is constructed.
        /// </summary>
        private readonly ILogger _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="RewardRedeemService" /> class.
        /// </summary>
        /// <param name="connectivityService">The connectivity service.</param>
        /// <param name="errorHandler">The error handler.</param>
        /// <param name="platformInvoker">The platform invoker.</param>
        /// <param name="loggerFactory">The logger factory.</param>
        public RewardRedeemService(
            IConnectivityService connectivityService,
            IErrorResponseHandler errorHandler,
            IRewardRedeemPlatformInvoker platformInvoker,
            ILoggerFactory loggerFactory
        )
        {
            _connectivityService = connectivityService.NotNull();
            _errorHandler = errorHandler.NotNull();

            // Held in a protected settable property rather than a readonly field so subclasses can
            // replace it; a value assigned later through the setter does not pass through NotNull.
            PlatformInvoker = platformInvoker.NotNull();

            _logger = loggerFactory.CreateLogger<RewardRedeemService>();
        }

        /// <summary>
        /// Gets or sets the platform invoker.
        /// </summary>
        /// <value>
        /// The platform invoker.
        /// </value>
        protected IRewardRedeemPlatformInvoker PlatformInvoker { get; set; }

        /// <inheritdoc cref="IRewardRedeemService.GetRedemptionByUnlockableReward" />
        public async Task<Redemption> GetRedemptionByUnlockableReward(UnlockableRewardRedeemRequest request, CancellationToken cancellationToken = default)
        {
            request.NotNull();
            cancellationToken.ThrowIfCancellationRequested();

            // Runs after the cancellation check and outside the try, so anything it throws reaches
            // the caller directly and never goes through the error hook.
            _connectivityService.CheckConnection();

            Redemption result;
            try
            {
                result = await PlatformInvoker
                   .GetRedemptionByUnlockableReward(request, cancellationToken)
                   .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                // Checked again after a failure so that, if the token was cancelled during the
                // platform call, the caller gets an OperationCanceledException instead of the
                // invoker's error, and the hook does not run.
                cancellationToken.ThrowIfCancellationRequested();
                await GetRedemptionByUnlockableRewardOnErrorAsync(request, exception, cancellationToken)
                    .ConfigureAwait(false);
                // Reached only if the hook returns without throwing, for example from an override;
                // the bare throw rethrows the original exception with its stack trace intact.
                throw;
            }

            return result;
        }

        /// <inheritdoc cref="IRewardRedeemService.GetRedemptionBySpecialOffer" />
        public async Task<Redemption> GetRedemptionBySpecialOffer(SpecialOfferRedeemRequest request, CancellationToken cancellationToken = default)
        {
            request.NotNull();
            cancellationToken.ThrowIfCancellationRequested();

            _connectivityService.CheckConnection();

            // Follows the same order of checks and the same cancellation and rethrow handling as
            // GetRedemptionByUnlockableReward.
            Redemption result;
            try
            {
                result = await PlatformInvoker
                    .GetRedemptionBySpecialOffer(request, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await GetRedemptionBySpecialOfferOnErrorAsync(request, exception, cancellationToken)
                    .ConfigureAwait(false);
                throw;
            }

            return result;
        }

        /// <inheritdoc cref="IRewardRedeemService.GetRedemptionByBankedCurrencyAsync" />
        public async Task<Redemption> GetRedemptionByBankedCurrencyAsync(BankedCurrencyRedeemRequest request, CancellationToken cancellationToken = default)
        {
            request.NotNull();
            cancellationToken.ThrowIfCancellationRequested();

            _connectivityService.CheckConnection();

            Redemption result;
            try
            {
                result = await PlatformInvoker
                    .GetRedemptionByBankedCurrencyAsync(request, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await GetRedemptionByBankedCurrencyOnErrorAsync(request, exception, cancellationToken)
                    .ConfigureAwait(false);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Called when an error occurs while getting a redemption by unlockableRewardId from platform invoker.
        /// </summary>
        /// <param name="request">The request which caused the error.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        protected virtual Task GetRedemptionByUnlockableRewardOnErrorAsync(UnlockableRewardRedeemRequest request, Exception exception, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // When the handler accepts the exception, its replacement is thrown from here, outside
            // the try below, so it is neither logged nor wrapped.
            if (_errorHandler.TryHandle(exception, out var exceptionToThrow, cancellationToken))
            {
                exceptionToThrow.Rethrow();
            }
            else
            {
                try
                {
                    // Rethrowing the original inside a try lets the catch clauses sort it by type:
                    // cancellation passes through untouched, a DomainException is logged and
                    // rethrown as it is, and anything else is logged and wrapped.
                    exception.Rethrow();
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException domainException)
                {
                    _logger.LogError(domainException,
                        domainException.FormatForLog(
                            $"Failed to get redemption information for rewardId='{request.UnlockableRewardId}'",
                            nameof(GetRedemptionByUnlockableRewardOnErrorAsync)));

                    domainException.Rethrow();
                }
                catch (Exception getException)
                {
                    _logger.LogError(getException,
                        getException.FormatForLog(
                            $"Failed to get redemption for unlockableRewardId='{request.UnlockableRewardId}'",
                            nameof(GetRedemptionByUnlockableRewardOnErrorAsync)));

                    // The original is kept as the InnerException while the message comes from the
                    // resource strings, so callers see a single RewardException type for
                    // unexpected failures.
                    throw new RewardException(Strings.Exception_GetRedemptionByUnlockableReward_Failed, getException);
                }
            }

            // Reached only if none of the Rethrow calls above throws; returning a Task keeps the
            // signature open to asynchronous overrides.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called when an error occurs while getting a redemption by special offerId from platform invoker.
        /// </summary>
        /// <param name="request">The request which caused the error.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        protected virtual Task GetRedemptionBySpecialOfferOnErrorAsync(SpecialOfferRedeemRequest request, Exception exception, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Same flow as the unlockable reward hook; only the logged ID and the resource message
            // differ.
            if (_errorHandler.TryHandle(exception, out var exceptionToThrow, cancellationToken))
            {
                exceptionToThrow.Rethrow();
            }
            else
            {
                try
                {
                    exception.Rethrow();
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException domainException)
                {
                    _logger.LogError(domainException,
                        domainException.FormatForLog(
                            $"Failed to get redemption information for specialOfferId='{request.SpecialOfferId}'",
                            nameof(GetRedemptionBySpecialOfferOnErrorAsync)));

                    domainException.Rethrow();
                }
                catch (Exception getException)
                {
                    _logger.LogError(getException,
                        getException.FormatForLog(
                            $"Failed to get redemption for specialOfferId='{request.SpecialOfferId}'",
                            nameof(GetRedemptionBySpecialOfferOnErrorAsync)));

                    throw new RewardException(Strings.Exception_GetRedemptionBySpecialOffer_Failed, getException);
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Called when an error occurs while getting a redemption by banked currency from platform invoker.
        /// </summary>
        /// <param name="request">The request which caused the error.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        protected virtual Task GetRedemptionByBankedCurrencyOnErrorAsync(BankedCurrencyRedeemRequest request, Exception exception, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                // Unlike the other two hooks, the handler call sits inside the try, so its
                // replacement exception, or any exception TryHandle itself throws, also goes
                // through the type-based catches below and gets logged.
                var errorHandled = _errorHandler.TryHandle(exception, out var exceptionToThrow, cancellationToken);
                // A second check here lets a cancellation that arrives while the handler runs take
                // precedence over the failure.
                cancellationToken.ThrowIfCancellationRequested();

                // When the handler declines, the original is thrown; otherwise control falls
                // through to throw the handler's replacement.
                if (errorHandled == false)
                {
                    exception.Rethrow();
                }

                exceptionToThrow.Rethrow();
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (DomainException domainException)
            {
                _logger.LogError(domainException,
                    domainException.FormatForLog(
                        $"Failed to get redemption information for banked currency='{request.BankedCurrency}'",
                        nameof(GetRedemptionByBankedCurrencyOnErrorAsync)));

                domainException.Rethrow();
            }
            catch (Exception getBankedCurrencyRedeemException)
            {
                _logger.LogError(getBankedCurrencyRedeemException,
                    getBankedCurrencyRedeemException.FormatForLog(
                        $"Failed to get redemption for banked currency='{request.BankedCurrency}'",
                        nameof(GetRedemptionByBankedCurrencyOnErrorAsync)));

                // The wrapper reuses the caught exception's own message instead of a resource
                // string; for example, a handler exception with message "X" becomes a
                // RewardException with message "X" and that exception as its InnerException.
                throw new RewardException(getBankedCurrencyRedeemException.Message, getBankedCurrencyRedeemException);
            }

            return Task.CompletedTask;
        }

    }
}
