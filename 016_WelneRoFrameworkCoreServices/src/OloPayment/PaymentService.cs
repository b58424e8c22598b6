/*
 * Runs every call through the same path. The public method wraps its work in InvokeAsync and
 * fetches a user token with GetOrCreateUserAsync when the call needs one. It then calls SendAsync,
 * which looks up the route, fills the path and optional query, sends any body as JSON and parses
 * the answer into the requested type. A failed status becomes a PaymentErrorException built by
 * ReadError, and any failure other than cancellation goes to the injected error handler, which
 * decides what is logged and thrown. The HttpClient is created once per instance, with the
 * caller's delegating handlers in front of the native handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Core.Services.OloPayment.ErrorHandlers;
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.Framework.Core.Services.OloPayment
{
    /// <summary>
    /// Client for the payment calls of the ordering API. Each operation's HTTP method and path are
    /// kept in <see cref="Routes"/>; paths are relative to the configured base address (the ordering
    /// API URL from OloConfig). Calls made for a signed-in user first exchange the user's id and
    /// payment provider token for an ordering API user token (the "authtoken" in the paths).
    /// </summary>
    public class PaymentService : IPaymentService
    {
        /// <summary>
        /// HTTP method and path, relative to the base address, of every call, by operation name.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, (string Method, string Path)> Routes = new Dictionary<string, (string Method, string Path)>
        {
            // Keys come from nameof, so renaming a method renames its key. An operation missing
            // here makes SendAsync throw KeyNotFoundException.
            [nameof(GetOrCreateUserAsync)] = ("POST", "users/getorcreate"),
            [nameof(SubmitOrderAsync)] = ("POST", "baskets/{basketId}/submit"),
            [nameof(SubmitOrderWithMultiplePaymentsAsync)] = ("POST", "baskets/{basketId}/submit/multiple"),
            [nameof(GetBillingAccountsAsync)] = ("GET", "users/{authtoken}/billingaccounts"),
            [nameof(DeleteBillingAccountAsync)] = ("DELETE", "users/{authtoken}/billingaccounts/{billingAccountId}"),
            [nameof(ChangeDefaultBillingAccountAsync)] = ("PUT", "users/{authtoken}/billingaccounts/{billingAccountId}"),
            [nameof(GetBillingSchemesAsync)] = ("GET", "baskets/{basketId}/billingschemes"),
            [nameof(RetrieveGiftCardBalanceByUserAsync)] = ("GET", "users/{authtoken}/giftcards/{billingAccountId}/balance"),
            [nameof(RetrieveGiftCardBalanceByBasketAsync)] = ("POST", "baskets/{basketId}/billingschemes/{billingSchemeId}/retrievebalance"),
        };

        private readonly HttpClient _httpClient;
        private readonly ILogger _logger;
        private readonly IPaymentErrorResponseHandler _errorResponseHandler;

        public PaymentService(
            PaymentServiceConfiguration configuration,
            HttpMessageHandler httpMessageHandler,
            ILoggerFactory loggerFactory,
            IPaymentErrorResponseHandler errorResponseHandler,
            DelegatingHandler clientHandler)
        {
            Guard.NotNull(configuration, nameof(configuration));

            // TrimEnd drops every trailing slash before one is added, so a base ending in /v1 or
            // /v1// both become .../v1/.
            _httpClient = new HttpClient(Chain(clientHandler, httpMessageHandler))
            {
                // The trailing slash keeps the relative paths under the base path.
                BaseAddress = new Uri(configuration.BaseUri.AbsoluteUri.TrimEnd('/') + "/")
            };
            _logger = loggerFactory.CreateLogger<PaymentService>();
            _errorResponseHandler = errorResponseHandler;
        }

        public Task<SubmitOrderResponse> SubmitOrderAsync(
            PaymentInfo paymentInfo,
            string userId,
            string paymentProvider,
            string paymentToken,
            CancellationToken cancellationToken = default)
        {
            // A payment split over billing accounts (the Create...WithMultiplePayments forms) has its own route.
            if (paymentInfo.BillingAccounts != null)
            {
                // Any non-null list, even an empty one, takes the multiple-payments route. That
                // route runs its own InvokeAsync and reads the user's id, provider and token from
                // paymentInfo. A null paymentInfo throws from this method directly, not through
                // the returned task.
                return SubmitOrderWithMultiplePaymentsAsync(paymentInfo, cancellationToken);
            }

            return InvokeAsync(async () =>
            {
                // A guest order skips the token exchange and is sent without an AuthToken.
                var request = SubmitOrderRequest.CreateFromPaymentInfo(paymentInfo);
                if (paymentInfo.IsLoggedIn)
                {
                    // The basket id goes into the token request too, and the token must be set
                    // before the submit request is sent.
                    request.AuthToken = await GetOrCreateUserAsync(userId, paymentProvider, paymentToken, paymentInfo.BasketId, cancellationToken)
                        .ConfigureAwait(false);
                }

                // Example: the basket id b 1 is escaped, giving baskets/b%201/submit.
                return await SendAsync<SubmitOrderResponse>(nameof(SubmitOrderAsync), request, cancellationToken,
                    ("basketId", paymentInfo.BasketId)).ConfigureAwait(false);
            }, nameof(SubmitOrderAsync));
        }

        public Task<SubmitOrderResponse> SubmitOrderWithMultiplePaymentsAsync(
            PaymentInfo paymentInfo,
            CancellationToken cancellationToken = default)
        {
            return InvokeAsync(async () =>
            {
                var request = SubmitOrderWithMultiplePaymentsRequest.CreateFromPaymentInfo(paymentInfo);
                if (paymentInfo.IsLoggedIn)
                {
                    // The sign-in condition matches the single payment path, with the user's
                    // details taken from paymentInfo.
                    request.AuthToken = await GetOrCreateUserAsync(paymentInfo.UserId, paymentInfo.ExternalProvider,
                        paymentInfo.ExternalProviderAccessToken, paymentInfo.BasketId, cancellationToken).ConfigureAwait(false);
                }

                return await SendAsync<SubmitOrderResponse>(nameof(SubmitOrderWithMultiplePaymentsAsync), request, cancellationToken,
                    ("basketId", paymentInfo.BasketId)).ConfigureAwait(false);
            }, nameof(SubmitOrderWithMultiplePaymentsAsync));
        }

        public Task<IReadOnlyCollection<BillingAccountModel>> GetBillingAccountsAsync(
            string userId,
            string paymentProvider,
            string paymentProviderToken,
            string basketId = null,
            CancellationToken cancellationToken = default)
        {
            return InvokeAsync<IReadOnlyCollection<BillingAccountModel>>(async () =>
            {
                // The token is always fetched first because it forms the path. When a basket id is
                // given, it also goes into the token request.
                var authToken = await GetOrCreateUserAsync(userId, paymentProvider, paymentProviderToken, basketId, cancellationToken)
                    .ConfigureAwait(false);

                // A basket narrows the list to the accounts usable for that basket.
                var query = basketId == null ? null : "basket=" + Uri.EscapeDataString(basketId);
                // Passing a query string picks the overload that appends it after path
                // substitution, giving for example users/abc/billingaccounts?basket=42. An empty
                // basket id still sends basket= with no value.
                var response = await SendAsync<BillingAccountsResponse>(nameof(GetBillingAccountsAsync), null, cancellationToken, query,
                    ("authtoken", authToken)).ConfigureAwait(false);

                // An empty body, or one without a list, gives an empty list rather than null.
                return (response?.BillingAccounts ?? new BillingAccount[0]).Select(item => item.ToModel()).ToList();
            }, nameof(GetBillingAccountsAsync));
        }

        public Task DeleteBillingAccountAsync(
            long billingAccountId,
            string userId,
            string paymentProvider,
            string paymentProviderToken,
            CancellationToken cancellationToken = default)
        {
            return InvokeAsync(async () =>
            {
                // No basket is sent with the token request for account changes.
                var authToken = await GetOrCreateUserAsync(userId, paymentProvider, paymentProviderToken, null, cancellationToken)
                    .ConfigureAwait(false);

                // Typed as object because only success matters. An empty body gives null, and any
                // other body is parsed and dropped.
                return await SendAsync<object>(nameof(DeleteBillingAccountAsync), null, cancellationToken,
                    ("authtoken", authToken), ("billingAccountId", billingAccountId.ToString())).ConfigureAwait(false);
            }, nameof(DeleteBillingAccountAsync));
        }

        public Task ChangeDefaultBillingAccountAsync(
            long billingAccountId,
            string userId,
            string paymentProvider,
            string paymentProviderToken,
            CancellationToken cancellationToken = default)
        {
            return InvokeAsync(async () =>
            {
                var authToken = await GetOrCreateUserAsync(userId, paymentProvider, paymentProviderToken, null, cancellationToken)
                    .ConfigureAwait(false);

                // The body marks the account as the default, while the account id and token come
                // from the path.
                return await SendAsync<object>(nameof(ChangeDefaultBillingAccountAsync), new SetDefaultBillingAccountRequest { IsDefault = true },
                    cancellationToken, ("authtoken", authToken), ("billingAccountId", billingAccountId.ToString())).ConfigureAwait(false);
            }, nameof(ChangeDefaultBillingAccountAsync));
        }

        public Task<IReadOnlyCollection<BillingSchemeModel>> GetBillingSchemesAsync(
            string basketId,
            CancellationToken cancellationToken = default)
        {
            return InvokeAsync<IReadOnlyCollection<BillingSchemeModel>>(async () =>
            {
                // Basket-level calls need no user token; only the basket id goes into the path.
                var response = await SendAsync<GetBillingSchemesResponse>(nameof(GetBillingSchemesAsync), null, cancellationToken,
                    ("basketId", basketId)).ConfigureAwait(false);

                return (response?.BillingSchemes ?? new BillingScheme[0]).Select(item => item.ToModel()).ToList();
            }, nameof(GetBillingSchemesAsync));
        }

        public Task<BillingBalanceModel> RetrieveGiftCardBalanceByUserAsync(
            long billingAccountId,
            string userId,
            string paymentProvider,
            string paymentProviderToken,
            CancellationToken cancellationToken = default)
        {
            return InvokeAsync(async () =>
            {
                var authToken = await GetOrCreateUserAsync(userId, paymentProvider, paymentProviderToken, null, cancellationToken)
                    .ConfigureAwait(false);

                var balance = await SendAsync<BillingBalance>(nameof(RetrieveGiftCardBalanceByUserAsync), null, cancellationToken,
                    ("authtoken", authToken), ("billingAccountId", billingAccountId.ToString())).ConfigureAwait(false);

                // An empty body yields a null model rather than an exception.
                return balance?.ToModel();
            }, nameof(RetrieveGiftCardBalanceByUserAsync));
        }

        public Task<BillingBalanceModel> RetrieveGiftCardBalanceByBasketAsync(
            string cardNumber,
            string pin,
            string basketId,
            long billingSchemeId,
            CancellationToken cancellationToken = default)
        {
            return InvokeAsync(async () =>
            {
                // The card number and PIN travel in the JSON body of the POST, so they stay out of
                // the path, and no user token is involved.
                var request = new RetrieveGiftCardBalanceRequest { CardNumber = cardNumber, Pin = pin };
                var balance = await SendAsync<BillingBalance>(nameof(RetrieveGiftCardBalanceByBasketAsync), request, cancellationToken,
                    ("basketId", basketId), ("billingSchemeId", billingSchemeId.ToString())).ConfigureAwait(false);

                return balance?.ToModel();
            }, nameof(RetrieveGiftCardBalanceByBasketAsync));
        }

        /// <summary>
        /// Exchanges the user's payment provider token for the ordering API user token.
        /// </summary>
        private async Task<string> GetOrCreateUserAsync(
            string userId,
            string paymentProvider,
            string paymentProviderToken,
            string basketId,
            CancellationToken cancellationToken)
        {
            var request = new UserSsoRequest
            {
                Provider = paymentProvider,
                ProviderToken = paymentProviderToken,
                ProviderUserId = userId,
                BasketId = basketId
            };

            // Sent with no path parameters, since the route has none.
            var response = await SendAsync<UserSsoResponse>(nameof(GetOrCreateUserAsync), request, cancellationToken)
                .ConfigureAwait(false);

            return response.AuthToken;
        }

        private Task<T> SendAsync<T>(
            string operationName,
            object body,
            CancellationToken cancellationToken,
            params (string Name, string Value)[] pathParameters)
        {
            // Forwards with a null query so callers that pass only path parameters need not name
            // it. The tuple arguments cannot bind to the string query parameter, so overload
            // choice is unambiguous.
            return SendAsync<T>(operationName, body, cancellationToken, null, pathParameters);
        }

        private async Task<T> SendAsync<T>(
            string operationName,
            object body,
            CancellationToken cancellationToken,
            string query,
            params (string Name, string Value)[] pathParameters)
        {
            var route = Routes[operationName];
            var path = route.Path;
            foreach (var (name, value) in pathParameters)
            {
                // Values are escaped first, so a token a/b becomes a%2Fb and stays one segment. A
                // null value leaves an empty segment, and a placeholder without a matching
                // parameter stays literally in the path.
                path = path.Replace("{" + name + "}", Uri.EscapeDataString(value ?? string.Empty));
            }

            if (query != null)
            {
                // The query is appended after substitution and as given, so its value must already
                // be escaped, as GetBillingAccountsAsync does.
                path += "?" + query;
            }

            using (var request = new HttpRequestMessage(new HttpMethod(route.Method), path))
            {
                if (body != null)
                {
                    // Only a non-null body adds content, so calls passing null, such as the GET
                    // and DELETE ones, go out without content.
                    request.Content = new StringContent(SafeJsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                }

                using (var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                {
                    // The body is read before the status check so an error answer's text reaches
                    // ReadError. Both request and response are disposed once this returns.
                    var content = response.Content == null
                        ? null
                        : await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                    if (!response.IsSuccessStatusCode)
                    {
                        throw new PaymentErrorException(ReadError(content, (int)response.StatusCode));
                    }

                    // An empty or blank success body returns default, which is null for the
                    // reference types used here, so callers must check for it.
                    return string.IsNullOrWhiteSpace(content) ? default : SafeJsonConvert.DeserializeObject<T>(content);
                }
            }
        }

        /// <summary>
        /// The ordering API answers errors with a code, number and message; a body that is not
        /// such an object keeps the HTTP status as the code and the body as the message.
        /// </summary>
        private static PaymentError ReadError(string content, int statusCode)
        {
            try
            {
                // A blank body skips parsing. A parse failure surfacing as a JsonException is
                // swallowed, and any non-null result is returned even if none of its fields were
                // present in the body.
                var error = string.IsNullOrWhiteSpace(content) ? null : SafeJsonConvert.DeserializeObject<PaymentError>(content);
                if (error != null)
                {
                    return error;
                }
            }
            catch (Newtonsoft.Json.JsonException)
            {
            }

            // Example: a 503 answer with the body Service Unavailable gives Code 503 and that text
            // as ErrorMessage, while a blank body gives a null message.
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
                // Cancellation is rethrown first and untouched, so it is neither logged nor given
                // to the error handler.
                throw;
            }
            catch (Exception ex) when (_errorResponseHandler.TryHandle(ex, out var exceptionToPropagate))
            {
                // The filter runs before unwinding. When TryHandle returns false, the original
                // exception propagates unlogged. When it returns true, the failure is logged with
                // the operation name and the handler's exception goes to Rethrow.
                _logger.LogError(ex, ex.FormatForLog("Payment call failed", operationName));
                exceptionToPropagate.Rethrow();
                // Keeps the original exception propagating should Rethrow return.
                throw;
            }
        }

        /// <summary>
        /// Puts the native handler at the end of the client handler chain.
        /// </summary>
        private static HttpMessageHandler Chain(DelegatingHandler clientHandler, HttpMessageHandler innerHandler)
        {
            if (clientHandler == null)
            {
                return innerHandler;
            }

            // For client handler A with inner B, the pipeline becomes A, B, native handler. The
            // given chain is changed in place, and a non-delegating handler already at its end is
            // replaced.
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
