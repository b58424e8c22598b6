/*
 * Runs each payment operation through the same steps. InvokeAsync wraps the call, and
 * user-specific calls first fetch a user token with GetOrCreateUserAsync. SendAsync then looks up
 * the route, fills the path, sends any body as JSON, and returns the raw body or throws a
 * PaymentErrorException built by ReadError. Failures other than cancellation go to the injected
 * error handler, which decides what is logged and thrown. The HttpClient is built once, with the
 * caller's delegating handlers placed in front of the native handler, and every call on the
 * instance shares it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.FreedomPay.Command;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Core.Services.FreedomPay.ErrorHandlers;
using WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod;
using WelneRo.Framework.Core.Services.OloPayment.ErrorHandlers;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    /// <summary>
    /// Client for the FreedomPay payment calls. Each operation's HTTP method and path are kept in
    /// <see cref="Routes"/>; paths are relative to the configured base address (FreedomPayConfig).
    /// Calls made for a signed-in user first exchange the user's id and payment provider token for
    /// a user token (the "authtoken" in the paths).
    /// </summary>
    public class PaymentService : IPaymentService
    {
        /// <summary>
        /// HTTP method and path, relative to the base address, of every call, by operation name.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, (string Method, string Path)> Routes = new Dictionary<string, (string Method, string Path)>
        {
            // Keys come from nameof, so renaming a method renames its key too. An operation
            // without an entry makes SendAsync throw KeyNotFoundException.
            [nameof(GetOrCreateUserAsync)] = ("POST", "users/getorcreate"),
            [nameof(DeleteBillingAccountAsync)] = ("DELETE", "users/{authtoken}/billingaccounts/{billingAccountId}"),
            [nameof(ChangeDefaultBillingAccountAsync)] = ("PUT", "users/{authtoken}/billingaccounts/{billingAccountId}"),
            [nameof(GetFreedomPayForCardPaymentAsync)] = ("POST", "freedompay/card"),
            [nameof(GetDigitalFreedomPayAsync)] = ("POST", "freedompay/digitalwallet"),
        };

        private readonly HttpClient _httpClient;
        private readonly ILogger _logger;
        /// <summary>
        /// The qualified name resolves through the enclosing namespace to this folder's
        /// ErrorHandlers, even though the other payment service's ErrorHandlers namespace is
        /// imported too.
        /// </summary>
        private readonly ErrorHandlers.IPaymentErrorResponseHandler _errorResponseHandler;

        public PaymentService(
            PaymentServiceConfiguration configuration,
            HttpMessageHandler httpMessageHandler,
            ILoggerFactory loggerFactory,
            ErrorHandlers.IPaymentErrorResponseHandler errorResponseHandler,
            DelegatingHandler clientHandler)
        {
            Guard.NotNull(configuration, nameof(configuration));

            // Chain edits the given handler chain in place. TrimEnd removes every trailing slash
            // before one is added back, so a base ending in /v1 or /v1// both become .../v1/.
            _httpClient = new HttpClient(Chain(clientHandler, httpMessageHandler))
            {
                // The trailing slash keeps the relative paths under the base path.
                BaseAddress = new Uri(configuration.BaseUri.AbsoluteUri.TrimEnd('/') + "/")
            };
            _logger = loggerFactory.CreateLogger<PaymentService>();
            _errorResponseHandler = errorResponseHandler;
        }

        public Task ChangeDefaultBillingAccountAsync(
            long billingAccountId, string userId, string paymentProvider, string paymentProviderToken, CancellationToken cancellationToken = default)
        {
            return InvokeAsync(async () =>
            {
                // The user token must be fetched before the update because it forms part of the
                // path. A failure here stops the call before the update is sent.
                var authToken = await GetOrCreateUserAsync(userId, paymentProvider, paymentProviderToken, cancellationToken).ConfigureAwait(false);

                return await SendAsync(nameof(ChangeDefaultBillingAccountAsync), new SetDefaultBillingAccountRequest { IsDefault = true },
                    cancellationToken, ("authtoken", authToken), ("billingAccountId", billingAccountId.ToString())).ConfigureAwait(false);
            }, nameof(ChangeDefaultBillingAccountAsync));
        }

        public Task DeleteBillingAccountAsync(
            long billingAccountId, string userId, string paymentProvider, string paymentProviderToken, CancellationToken cancellationToken = default)
        {
            return InvokeAsync(async () =>
            {
                var authToken = await GetOrCreateUserAsync(userId, paymentProvider, paymentProviderToken, cancellationToken).ConfigureAwait(false);

                // A null body sends the DELETE without content.
                return await SendAsync(nameof(DeleteBillingAccountAsync), null, cancellationToken,
                    ("authtoken", authToken), ("billingAccountId", billingAccountId.ToString())).ConfigureAwait(false);
            }, nameof(DeleteBillingAccountAsync));
        }

        public Task<IReadOnlyCollection<BillingSchemeModel>> GetFreedomPayForCardPaymentAsync(
            GetPaymentMethodsRequest request, CancellationToken cancellationToken = default)
        {
            return InvokeAsync<IReadOnlyCollection<BillingSchemeModel>>(async () =>
            {
                var content = await SendAsync(nameof(GetFreedomPayForCardPaymentAsync), request, cancellationToken).ConfigureAwait(false);
                // An empty or blank body counts as no schemes, giving an empty list rather than
                // null.
                var response = string.IsNullOrWhiteSpace(content) ? null : SafeJsonConvert.DeserializeObject<GetBillingSchemesResponse>(content);

                return (response?.BillingSchemes ?? new BillingScheme[0]).Select(item => item.ToModel()).ToList();
            }, nameof(GetFreedomPayForCardPaymentAsync));
        }

        /// <summary>
        /// The answer is the digital wallet session text, handed back as it came.
        /// </summary>
        public Task<string> GetDigitalFreedomPayAsync(GetPaymentMethodsRequest request, CancellationToken cancellationToken = default)
        {
            // The body is returned unparsed, and a response without content yields null.
            return InvokeAsync(() => SendAsync(nameof(GetDigitalFreedomPayAsync), request, cancellationToken), nameof(GetDigitalFreedomPayAsync));
        }

        private async Task<string> GetOrCreateUserAsync(
            string userId, string paymentProvider, string paymentProviderToken, CancellationToken cancellationToken)
        {
            var request = new UserSsoRequest
            {
                Provider = paymentProvider,
                ProviderToken = paymentProviderToken,
                ProviderUserId = userId
            };

            var content = await SendAsync(nameof(GetOrCreateUserAsync), request, cancellationToken).ConfigureAwait(false);

            // The answer is parsed here and only its AuthToken is kept.
            return SafeJsonConvert.DeserializeObject<UserSsoResponse>(content).AuthToken;
        }

        /// <summary>
        /// Sends the call and returns the response body; an error status becomes a
        /// <see cref="PaymentErrorException"/> carrying the error body.
        /// </summary>
        private async Task<string> SendAsync(
            string operationName,
            object body,
            CancellationToken cancellationToken,
            params (string Name, string Value)[] pathParameters)
        {
            var route = Routes[operationName];
            var path = route.Path;
            foreach (var (name, value) in pathParameters)
            {
                // Each value is escaped before substitution, so a token a/b becomes a%2Fb and
                // stays one segment. A null value leaves an empty segment, and a placeholder with
                // no matching parameter stays in the path literally.
                path = path.Replace("{" + name + "}", Uri.EscapeDataString(value ?? string.Empty));
            }

            using (var request = new HttpRequestMessage(new HttpMethod(route.Method), path))
            {
                if (body != null)
                {
                    request.Content = new StringContent(SafeJsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                }

                using (var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                {
                    // The body is read before the status check so an error response's text can go
                    // into the exception.
                    var content = response.Content == null
                        ? null
                        : await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                    if (!response.IsSuccessStatusCode)
                    {
                        throw new PaymentErrorException(ReadError(content, (int)response.StatusCode));
                    }

                    return content;
                }
            }
        }

        private static PaymentError ReadError(string content, int statusCode)
        {
            try
            {
                // An empty or blank body skips parsing. A parse failure reported as a
                // JsonException is swallowed, and any non-null result is returned as is.
                var error = string.IsNullOrWhiteSpace(content) ? null : SafeJsonConvert.DeserializeObject<PaymentError>(content);
                if (error != null)
                {
                    return error;
                }
            }
            catch (Newtonsoft.Json.JsonException)
            {
            }

            // Example: a 502 answer with the plain-text body Bad Gateway gives Code 502 and that
            // text as ErrorMessage.
            return new PaymentError { Code = statusCode, ErrorMessage = content };
        }

        private async Task<T> InvokeAsync<T>(Func<Task<T>> call, string operationName)
        {
            try
            {
                return await call().ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown untouched, ahead of the filtered catch, so it is never
                // logged or passed to the error handler.
                throw;
            }
            catch (Exception ex) when (_errorResponseHandler.TryHandle(ex, out var exceptionToPropagate))
            {
                // The filter runs before any unwinding. When TryHandle returns false, the original
                // exception propagates unlogged. When it returns true, the failure is logged with
                // the operation name and the handler's exception is passed to Rethrow.
                _logger.LogError(ex, ex.FormatForLog("Payment call failed", operationName));
                exceptionToPropagate.Rethrow();
                // Keeps the original exception propagating should Rethrow return.
                throw;
            }
        }

        private static HttpMessageHandler Chain(DelegatingHandler clientHandler, HttpMessageHandler innerHandler)
        {
            if (clientHandler == null)
            {
                return innerHandler;
            }

            // Walks to the last delegating handler and hangs the native handler under it, so for A
            // whose inner is B the pipeline becomes A, B, native handler. A non-delegating inner
            // handler already at the end is replaced.
            var last = clientHandler;
            while (last.InnerHandler is DelegatingHandler next)
            {
                last = next;
            }

            last.InnerHandler = innerHandler;
            return clientHandler;
        }
    }
}
