/*
 * Applies a coupon through a platform invoker and stores the returned loyalty balance.
 * ApplyCouponAsync checks its input, cancellation and connectivity before it calls the invoker. On
 * success it passes the balance to ApplyCouponOnCompletedAsync, which writes it to the shared
 * balance container. On failure ApplyCouponOnErrorAsync first offers the exception to the injected
 * error handler, then logs and rethrows it by type. Both hooks are virtual so subclasses can
 * change them.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Rewards;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Loyalty.Coupon
{
    public class CouponService : ICouponService
    {
        private readonly IConnectivityService _connectivityService;
        private readonly ILoyaltyBalanceContainer _loyaltyBalanceContainer;
        private readonly IErrorResponseHandler _errorHandler;
        private readonly ILogger _logger;

        public CouponService(ICouponPlatformInvoker platformInvoker,
            IConnectivityService connectivityService,
            ILoyaltyBalanceContainer loyaltyBalanceContainer,
            IErrorResponseHandler errorHandler,
            ILoggerFactory loggerFactory)
        {
            PlatformInvoker = platformInvoker.NotNull();
            _connectivityService = connectivityService.NotNull();
            _errorHandler = errorHandler.NotNull();
            _loyaltyBalanceContainer = loyaltyBalanceContainer.NotNull();
            _logger = loggerFactory.CreateLogger<CouponService>();
        }

        /// <summary>
        /// Protected with a setter, so subclasses can swap the invoker after construction.
        /// </summary>
        protected ICouponPlatformInvoker PlatformInvoker { get; set; }

        public async Task<LoyaltyBalance> ApplyCouponAsync(ApplyCouponRequest request, CancellationToken cancellationToken = default)
        {
            request.NotNull();
            cancellationToken.ThrowIfCancellationRequested();

            // The connection is checked before the remote call, so an offline device fails here
            // without reaching the invoker.
            _connectivityService.CheckConnection();
            LoyaltyBalance result;
            try
            {
                result = await PlatformInvoker.ApplyCouponAsync(request, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                // A token that was cancelled during the call surfaces as
                // OperationCanceledException instead of going through error mapping.
                cancellationToken.ThrowIfCancellationRequested();
                await ApplyCouponOnErrorAsync(request, exception, cancellationToken).ConfigureAwait(false);
                // Rethrows the original exception if the error hook returns without throwing
                // itself, for example from an override.
                throw;
            }

            // The balance is stored only after a successful call, never after a failure.
            await ApplyCouponOnCompletedAsync(request, result, cancellationToken).ConfigureAwait(false);
            return result;
        }
        
        #region Request handling

        protected virtual Task ApplyCouponOnErrorAsync(ApplyCouponRequest request, Exception exception,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // The error handler gets first chance, and a mapped exception is rethrown in place of
            // the original.
            if (_errorHandler.TryHandle(exception, out var handledException, cancellationToken))
            {
                handledException.Rethrow();
                return Task.CompletedTask;
            }

            try
            {
                // Rethrowing lets the catch clauses below dispatch on the exception's runtime
                // type.
                exception.Rethrow();
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (DomainException ex)
            {
                // Domain errors are logged with the coupon code and rethrown unchanged.
                _logger.LogError(ex,
                    ex.FormatForLog($"Failed to apply coupon code='{request.CouponCode}'",
                        nameof(ApplyCouponOnErrorAsync)));
                throw;
            }
            catch (ValidationException ex)
            {
                _logger.LogError(ex,
                    ex.FormatForLog($"Invalid coupon code='{request.CouponCode}'",
                        nameof(ApplyCouponOnErrorAsync)));
                throw;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,
                    ex.FormatForLog("Failed to apply coupon", nameof(ApplyCouponOnErrorAsync)));
                // Any other exception is logged and wrapped in a LoyaltyException with the
                // Exception_CheckInBarcode_Failed message.
                throw new LoyaltyException(Strings.Exception_CheckInBarcode_Failed, ex);
            }

            return Task.CompletedTask;
        }

        protected virtual async Task ApplyCouponOnCompletedAsync(ApplyCouponRequest request,
            LoyaltyBalance result, CancellationToken cancellationToken = default)
        {
            // ConfigureAwait(true) resumes on the captured context after the balance is stored.
            await _loyaltyBalanceContainer.SetLoyaltyBalanceAsync(result).ConfigureAwait(true);
        }

        #endregion
    }
}
