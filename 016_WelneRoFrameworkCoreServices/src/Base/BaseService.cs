/*
 * Gives derived services a shared wrapper for remote calls. Each InvokeAsync overload checks
 * connectivity and the cancellation token, then runs the supplied delegate with that token.
 * Cancellation exceptions pass straight through, and any other exception goes to HandleErrorAsync.
 * HandleErrorAsync lets the injected error-response handler translate the exception, calls the
 * optional onError callback with the original or translated exception, and then calls Rethrow on
 * that same exception. The logger is created from the runtime type, so log entries carry the
 * derived service's category.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.Utils;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Base
{
    /// <summary>
    /// Base service.
    /// </summary>
    public abstract class BaseService
    {
        protected BaseService(IConnectivityService connectivityService,
            IErrorResponseHandler errorHandler,
            ILoggerFactory loggerFactory)
        {
            ConnectivityService = connectivityService.NotNull();
            ErrorResponseHandler = errorHandler.NotNull();
            Logger = loggerFactory.CreateLogger(GetType());
        }

        protected IConnectivityService ConnectivityService { get; }

        protected IErrorResponseHandler ErrorResponseHandler { get; }

        protected ILogger Logger { get; }

        /// <summary>
        /// Invokes API call.
        /// </summary>
        /// <param name="predicate">API call delegate.</param>
        /// <param name="onError">Error action.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <typeparam name="T">API call result type.</typeparam>
        /// <returns>API call result.</returns>
        protected virtual async Task<T> InvokeAsync<T>(
            Func<CancellationToken, Task<T>> predicate,
            Action<Exception> onError = default,
            CancellationToken cancellationToken = default)
        {
            T result = default;

            // Connectivity is checked before the token and before the delegate, so whatever
            // CheckConnection does on a missing connection happens before any remote work starts.
            ConnectivityService.CheckConnection();

            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                result = await predicate.Invoke(cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                await HandleErrorAsync(ex, onError, cancellationToken).ConfigureAwait(false);
            }

            // The result keeps default(T) only if HandleErrorAsync returns without throwing.
            return result;
        }

        /// <summary>
        /// Invokes API call.
        /// </summary>
        /// <param name="predicate">API call delegate.</param>
        /// <param name="onError">Error action.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        protected virtual async Task InvokeAsync(
            Func<CancellationToken, Task> predicate,
            Action<Exception> onError = default,
            CancellationToken cancellationToken = default)
        {
            ConnectivityService.CheckConnection();

            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                await predicate.Invoke(cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                await HandleErrorAsync(ex, onError, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Handles errors.
        /// </summary>
        /// <param name="exception">Exception value.</param>
        /// <param name="onError">Error action.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Error handling status.</returns>
        protected virtual Task<bool> HandleErrorAsync(Exception exception, Action<Exception> onError = default, CancellationToken cancellationToken = default)
        {
            // The token is checked before and after translation, so a cancellation requested
            // meanwhile takes precedence over reporting the error.
            cancellationToken.ThrowIfCancellationRequested();

            var isHandled = ErrorResponseHandler.TryHandle(exception, out var newException, cancellationToken);

            cancellationToken.ThrowIfCancellationRequested();

            // If the handler does not recognise the exception, the original is reported and
            // rethrown. Otherwise the translated newException replaces it, so onError receives the
            // same exception that Rethrow is called on.
            if (!isHandled)
            {
                onError?.Invoke(exception);

                exception.Rethrow();
            }
            else
            {
                onError?.Invoke(newException);

                newException.Rethrow();
            }

            // Reached only if Rethrow returns. The value says whether the handler translated the
            // exception.
            return Task.FromResult(isHandled);
        }
    }
}
