/*
 * Performs order submission, billing account and gift card balance calls over one HttpClient. Each
 * public method hands a lambda to InvokeAsync. The lambda may first call GetOrCreateUserAsync for
 * a user token, then calls SendAsync, which looks up the route by operation name, fills the path
 * placeholders, sends JSON and deserializes the reply. Operations whose path holds {authtoken}
 * therefore need the user exchange first. Every failure surfaces through InvokeAsync's error
 * mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Rest;
using Newtonsoft.Json;
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using WelneRo.ZalnoRel.Application.Services.Payment.ErrorHandlers;
using WelneRo.ZalnoRel.Application.Services.Payment.PaymentMethod;
using WelneRo.ZalnoRel.Infrastructure.Http;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
    /// <summary>
    /// Client for the payment calls of the ordering API at OloConfig's URL. Each operation's HTTP
    /// method and path, relative to that URL, are kept in <see cref="Routes"/>. Calls made for a
    /// signed-in user first exchange the user's id and provider token for an ordering API user
    /// token (the "authtoken"). A failed call is raised as an <see cref="HttpOperationException"/>
    /// and turned into the app's exception by the payment error handler.
    /// </summary>
    public class PaymentService : IPaymentService
    {
        /// <summary>
        /// Keys come from nameof of the calling method, so a rename keeps them in step. SendAsync
        /// looks a route up by that name and throws KeyNotFoundException for a name not listed
        /// here. Placeholders in braces are filled by SendAsync from the parameters it receives.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, (string Method, string Path)> Routes = new Dictionary<string, (string Method, string Path)>
        {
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

        /// <summary>
        /// One client serves all calls; its base address and handler chain are fixed in the
        /// constructor.
        /// </summary>
        private readonly HttpClient _httpClient;
        private readonly ILogger _logger;
        private readonly IPaymentErrorResponseHandler _errorResponseHandler;

        public PaymentService(
            Uri baseUri,
            HttpMessageHandler httpMessageHandler,
            ILoggerFactory loggerFactory,
            IPaymentErrorResponseHandler errorResponseHandler,
            OloAuthenticationHandler authenticationHandler)
        {
            // The authentication handler is optional. When given, it becomes the outer handler and
            // forwards to the supplied handler, so every request passes through it first.
            HttpMessageHandler handler = httpMessageHandler;
            if (authenticationHandler != null)
            {
                authenticationHandler.InnerHandler = httpMessageHandler;
                handler = authenticationHandler;
            }

            // The trailing slash keeps the relative paths under the base path.
            _httpClient = new HttpClient(handler) { BaseAddress = new Uri(baseUri.AbsoluteUri.TrimEnd('/') + "/") };
            _logger = loggerFactory.CreateLogger<PaymentService>();
            _errorResponseHandler = errorResponseHandler;
        }

        public Task<SubmitOrderResponse> SubmitOrderAsync(PaymentInfo paymentInfo)
        {
            return InvokeAsync(async () =>
            {
                var request = SubmitOrderRequest.CreateFromPaymentInfo(paymentInfo);
                // Guests submit without an AuthToken. A signed-in user's token comes from a user
                // exchange that also carries the basket id, while the account operations below
                // pass null for it.
                if (paymentInfo.IsLoggedIn)
                {
                    request.AuthToken = await GetOrCreateUserAsync(paymentInfo.UserId, paymentInfo.ExternalProvider,
                        paymentInfo.ExternalProviderAccessToken, paymentInfo.BasketId).ConfigureAwait(false);
                }

                return await SendAsync<SubmitOrderResponse>(nameof(SubmitOrderAsync), request, ("basketId", paymentInfo.BasketId))
                    .ConfigureAwait(false);
            }, nameof(SubmitOrderAsync));
        }

        public Task<SubmitOrderResponse> SubmitOrderWithMultiplePaymentsAsync(PaymentInfo paymentInfo)
        {
            return InvokeAsync(async () =>
            {
                // This follows the same flow as single-payment submission, with the
                // multiple-payments request and route.
                var request = SubmitOrderWithMultimplePaymentsRequest.CreateFromPaymentInfo(paymentInfo);
                if (paymentInfo.IsLoggedIn)
                {
                    request.AuthToken = await GetOrCreateUserAsync(paymentInfo.UserId, paymentInfo.ExternalProvider,
                        paymentInfo.ExternalProviderAccessToken, paymentInfo.BasketId).ConfigureAwait(false);
                }

                return await SendAsync<SubmitOrderResponse>(nameof(SubmitOrderWithMultiplePaymentsAsync), request, ("basketId", paymentInfo.BasketId))
                    .ConfigureAwait(false);
            }, nameof(SubmitOrderWithMultiplePaymentsAsync));
        }

        public Task<IReadOnlyCollection<BillingAccountModel>> GetBillingAccountsAsync(string userId, string paymentProvider, string paymentProviderToken)
        {
            return InvokeAsync<IReadOnlyCollection<BillingAccountModel>>(async () =>
            {
                var authToken = await GetOrCreateUserAsync(userId, paymentProvider, paymentProviderToken, null).ConfigureAwait(false);
                var response = await SendAsync<BillingAccountsResponse>(nameof(GetBillingAccountsAsync), null, ("authtoken", authToken))
                    .ConfigureAwait(false);

                // A missing response or list gives an empty collection rather than null.
                return (response?.BillingAccounts ?? new BillingAccount[0]).Select(item => item.ToModel()).ToList();
            }, nameof(GetBillingAccountsAsync));
        }

        public Task DeleteBillingAccountAsync(long billingAccountId, string userId, string paymentProvider, string paymentProviderToken)
        {
            return InvokeAsync(async () =>
            {
                var authToken = await GetOrCreateUserAsync(userId, paymentProvider, paymentProviderToken, null).ConfigureAwait(false);

                // SendAsync<object> serves only to wait for completion. Any reply is discarded,
                // and the returned task carries no result.
                return await SendAsync<object>(nameof(DeleteBillingAccountAsync), null,
                    ("authtoken", authToken), ("billingAccountId", billingAccountId.ToString())).ConfigureAwait(false);
            }, nameof(DeleteBillingAccountAsync));
        }

        public Task ChangeDefaultBillingAccountAsync(long billingAccountId, string userId, string paymentProvider, string paymentProviderToken)
        {
            return InvokeAsync(async () =>
            {
                var authToken = await GetOrCreateUserAsync(userId, paymentProvider, paymentProviderToken, null).ConfigureAwait(false);

                // Marks the account as default with a PUT whose body sets IsDefault to true.
                return await SendAsync<object>(nameof(ChangeDefaultBillingAccountAsync), new SetDefaultBillingAccountRequest { IsDefault = true },
                    ("authtoken", authToken), ("billingAccountId", billingAccountId.ToString())).ConfigureAwait(false);
            }, nameof(ChangeDefaultBillingAccountAsync));
        }

        public Task<IReadOnlyCollection<BillingSchemeModel>> GetBillingSchemesAsync(string basketId)
        {
            return InvokeAsync<IReadOnlyCollection<BillingSchemeModel>>(async () =>
            {
                var response = await SendAsync<GetBillingSchemesResponse>(nameof(GetBillingSchemesAsync), null, ("basketId", basketId))
                    .ConfigureAwait(false);

                return (response?.BillingSchemes ?? new BillingScheme[0]).Select(item => item.ToModel()).ToList();
            }, nameof(GetBillingSchemesAsync));
        }

        public Task<BillingBalanceModel> RetrieveGiftCardBalanceByUserAsync(long billingAccountId, string userId, string paymentProvider, string paymentProviderToken)
        {
            return InvokeAsync(async () =>
            {
                var authToken = await GetOrCreateUserAsync(userId, paymentProvider, paymentProviderToken, null).ConfigureAwait(false);
                var balance = await SendAsync<BillingBalance>(nameof(RetrieveGiftCardBalanceByUserAsync), null,
                    ("authtoken", authToken), ("billingAccountId", billingAccountId.ToString())).ConfigureAwait(false);

                // An empty reply deserializes to null, which gives a null balance model.
                return balance?.ToModel();
            }, nameof(RetrieveGiftCardBalanceByUserAsync));
        }

        public Task<BillingBalanceModel> RetrieveGiftCardBalanceByBasketAsync(string cardNumber, string pin, string basketId, long billingSchemeId)
        {
            return InvokeAsync(async () =>
            {
                // The card number and PIN travel in the JSON body, not in the path.
                var request = new RetrieveGiftCardBalanceRequest { CardNumber = cardNumber, Pin = pin };
                var balance = await SendAsync<BillingBalance>(nameof(RetrieveGiftCardBalanceByBasketAsync), request,
                    ("basketId", basketId), ("billingSchemeId", billingSchemeId.ToString())).ConfigureAwait(false);

                return balance?.ToModel();
            }, nameof(RetrieveGiftCardBalanceByBasketAsync));
        }

        private async Task<string> GetOrCreateUserAsync(string userId, string paymentProvider, string paymentProviderToken, string basketId)
        {
            var request = new UserSsoRequest
            {
                Provider = paymentProvider,
                ProviderToken = paymentProviderToken,
                ProviderUserId = userId,
                BasketId = basketId
            };

            // This call takes no path parameters, since its route has none. The returned AuthToken
            // is later placed into paths as {authtoken}.
            var response = await SendAsync<UserSsoResponse>(nameof(GetOrCreateUserAsync), request).ConfigureAwait(false);

            return response.AuthToken;
        }

        private async Task<T> SendAsync<T>(string operationName, object body, params (string Name, string Value)[] pathParameters)
        {
            var route = Routes[operationName];
            var path = route.Path;
            // Each named placeholder is replaced everywhere with the escaped value, and null
            // becomes empty text. Example: basketId "a b" turns baskets/{basketId}/submit into
            // baskets/a%20b/submit. A placeholder with no matching parameter stays in the path as
            // written.
            foreach (var (name, value) in pathParameters)
            {
                path = path.Replace("{" + name + "}", Uri.EscapeDataString(value ?? string.Empty));
            }

            using (var request = new HttpRequestMessage(new HttpMethod(route.Method), path))
            {
                // The serialized body is kept as text so a failure report can include it.
                string requestContent = null;
                if (body != null)
                {
                    requestContent = JsonConvert.SerializeObject(body);
                    request.Content = new StringContent(requestContent, Encoding.UTF8, "application/json");
                }

                using (var response = await _httpClient.SendAsync(request).ConfigureAwait(false))
                {
                    // The body is read before the status check so a failed reply's content reaches
                    // the exception.
                    var content = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                    if (!response.IsSuccessStatusCode)
                    {
                        // The wrappers hold the request and the response along with their body
                        // text, so the payment error handler can inspect them after the messages
                        // are disposed.
                        throw new HttpOperationException($"Operation {operationName} returned status code '{(int)response.StatusCode}'")
                        {
                            Request = new HttpRequestMessageWrapper(request, requestContent),
                            Response = new HttpResponseMessageWrapper(response, content)
                        };
                    }

                    // An empty or whitespace body returns default, which is null for reference
                    // types such as the response models.
                    return string.IsNullOrWhiteSpace(content) ? default : JsonConvert.DeserializeObject<T>(content);
                }
            }
        }

        private async Task<T> InvokeAsync<T>(Func<Task<T>> call, string operationName)
        {
            // The exception filter runs before the stack unwinds. Cancellation always passes
            // through unchanged, and an exception the error handler declines also propagates as it
            // was, with no log entry. Only a handled exception is logged and replaced by the
            // handler's result.
            try
            {
                return await call().ConfigureAwait(false);
            }
            catch (Exception ex) when (!(ex is OperationCanceledException) && _errorResponseHandler.TryHandle(ex, out var exceptionToPropagate))
            {
                _logger.LogError(ex, "Payment call {Operation} failed", operationName);
                throw exceptionToPropagate;
            }
        }
    }
}
