/*
 * Creates a loyalty check-in from a barcode request through a platform-specific invoker. Failures
 * are turned into logged domain or loyalty exceptions. A call checks the request, cancellation and
 * connectivity, then delegates to the invoker. Any failure goes through the overridable error
 * hook, which asks the error response handler to map it and logs it before it propagates.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Loyalty.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;
using static WelneRo.Framework.Infrastructure.Utils.ExceptionExtensions;

namespace WelneRo.Framework.Core.Services.Loyalty.CheckInBarcode
{
    public class CheckInBarcodeService : ICheckInBarcodeService
    {
        #region Constructors

        public CheckInBarcodeService(IConnectivityService connectivityService,
            IErrorResponseHandler errorHandler,
            ICheckInBarcodePlatformInvoker platformInvoker,
            ILoggerFactory loggerFactory)
        {
            // Dependencies are passed through NotNull once at construction rather than checked per
            // call.
            _connectivityService = connectivityService.NotNull();
            _errorHandler = errorHandler.NotNull();
            PlatformInvoker = platformInvoker.NotNull();
            _logger = loggerFactory.CreateLogger<CheckInBarcodeService>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The protected setter lets subclasses swap the invoker after construction.
        /// </summary>
        protected ICheckInBarcodePlatformInvoker PlatformInvoker { get; set; }

        #endregion

        #region ICheckInBarcodeService impl

        /// <inheritdoc />
        public async Task<CheckInResult> CreateCheckInBarcode(CheckInBarcodeRequest request,
            CancellationToken cancellationToken = default)
        {
            request.NotNull();
            cancellationToken.ThrowIfCancellationRequested();
            // Connectivity is checked before the invoker and outside the try, so a connectivity
            // failure does not go through the error hook.
            _connectivityService.CheckConnection();

            try
            {
                return await PlatformInvoker.CreateCheckInBarcodeAsync(request, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // A canceled token replaces the caught error with OperationCanceledException and
                // skips the hook.
                cancellationToken.ThrowIfCancellationRequested();
                await CreateCheckInBarcodeOnErrorAsync(request, ex, cancellationToken).ConfigureAwait(false);
                // If the hook returns without throwing, the original exception still propagates.
                throw;
            }
        }

        /// <summary>
        /// Handles an exception that could be thrown during a check In barcode action.
        /// </summary>
        /// <param name="request">
        /// The <see cref="CheckInBarcodeRequest"/> that caused the exception.
        /// </param>
        /// <param name="exception">
        /// The exception to handle.
        /// </param>
        /// <param name="cancellationToken">
        /// The cancellation token.
        /// </param>
        /// <returns>
        /// The async task.
        /// </returns>
        protected virtual Task CreateCheckInBarcodeOnErrorAsync(CheckInBarcodeRequest request,
            Exception exception,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                // The handler may map the exception. The original is rethrown when unhandled and
                // the mapped one when handled, and the catches below classify whichever is thrown.
                var wasHandled = _errorHandler.TryHandle(exception, out var newException, cancellationToken);
                cancellationToken.ThrowIfCancellationRequested();

                if (!wasHandled)
                {
                    exception.Rethrow();
                }
                else
                {
                    newException.Rethrow();
                }
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation propagates without logging.
                ex.Rethrow();
            }
            catch (DomainException ex)
            {
                // Domain exceptions are logged with the barcode and rethrown unchanged.
                _logger.LogError(ex, ex.FormatForLog($"Failed to create check in barcode for code='{request.Barcode}'",
                    nameof(CreateCheckInBarcodeOnErrorAsync)));
                ex.Rethrow();
            }
            catch (Exception ex)
            {
                // Anything else is logged without the barcode and wrapped in a LoyaltyException,
                // with the original as the inner exception.
                _logger.LogError(ex,
                    ex.FormatForLog("Failed to check in barcode", nameof(CreateCheckInBarcodeOnErrorAsync)));
                throw new LoyaltyException(Strings.Exception_CheckInBarcode_Failed, ex);
            }

            return null;
        }

        #endregion

        #region Properties

        private readonly IConnectivityService _connectivityService;
        private readonly IErrorResponseHandler _errorHandler;
        private readonly ILogger _logger;

        #endregion
    }
}
