/*
 * Gives derived API proxies one wrapper for remote calls. ExecuteAsync checks connectivity and
 * awaits the supplied call. On any exception it lets an error handler turn the failure into a
 * framework exception. That handler is the one injected at construction unless a call passes its
 * own.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.Framework.Core.ApiServiceWrappers
{
    /// <summary>
    /// The base class for ApiService proxy.
    /// </summary>
    public abstract class ApiServiceProxy
    {
        private readonly IConnectivityService _connectivityService;
        private readonly IErrorResponseHandler _errorResponseHandler;

        protected ApiServiceProxy(
            IConnectivityService connectivityService,
            IErrorResponseHandler errorResponseHandler)
        {
            _connectivityService = Guard.NotNull(connectivityService, nameof(connectivityService));
            _errorResponseHandler = Guard.NotNull(errorResponseHandler, nameof(errorResponseHandler));
        }

        /// <summary>
        /// Executes ApiService call specified by 'T action()' signature.
        /// </summary>
        /// <param name="action">Action.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <param name="customErrorHandler">Handler for exception occurs during action execution. (Optional)</param>
        /// <returns>Task of T.</returns>
        protected async Task<T> ExecuteAsync<T>(
            Func<Task<T>> action,
            CancellationToken cancellationToken = default,
            IErrorResponseHandler customErrorHandler = null)
        {
            // A handler passed for one call replaces the injected handler for that call only.
            IErrorResponseHandler errorHandler = customErrorHandler ?? _errorResponseHandler;

            try
            {
                // Runs inside the try, before the action, so an exception it throws is handled the
                // same way as a failed call.
                _connectivityService.CheckConnection();

                return await action();
            }
            catch (Exception e)
            {
                // A cancelled caller token takes priority: the caller gets
                // OperationCanceledException, and the error handler is never consulted.
                cancellationToken.ThrowIfCancellationRequested();
                if (errorHandler.TryHandle(e, out var generatedError, cancellationToken))
                {
                    // When the handler produces a replacement, that exception is thrown in place
                    // of the original.
                    generatedError.Rethrow();
                }

                // An exception the handler does not recognise propagates unchanged and keeps its
                // original stack trace.
                throw;
            }
        }
    }
}
