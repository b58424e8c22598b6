/*
 * Runs the payment service against a fake ordering API handler to check the calls it makes and how
 * error responses become exceptions. CreateService wires in the fake as the HTTP handler, an error
 * handler that never claims an error and a fixed API key. Every outcome therefore comes from the
 * service's own handling of the fake's response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging.Abstractions;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.OloPayment;
using WelneRo.Framework.Core.Services.OloPayment.ErrorHandlers;
using WelneRo.Framework.Core.Services.Order;
using Xunit;

namespace WelneRo.Tests.Core
{
    public class PaymentServiceTests
    {
        [Fact]
        public async Task BillingAccountsAreListedWithTheOrderingApiUserToken()
        {
            // Answers the user get-or-create call with a user auth token and every other request
            // with a single default billing account.
            var server = new FakeOrderingApi(request => request.RequestUri.AbsolutePath.EndsWith("/users/getorcreate")
                ? Json(HttpStatusCode.OK, "{\"provider\":\"p\",\"providertoken\":\"t\",\"provideruserid\":\"7\",\"authtoken\":\"olo-user\"}")
                : Json(HttpStatusCode.OK, "{\"billingaccounts\":[{\"accountid\":11,\"accounttype\":\"creditcard\",\"cardsuffix\":\"4444\",\"isdefault\":true}]}"));
            var service = CreateService(server);

            var accounts = await service.GetBillingAccountsAsync("7", "p", "t", "basket-1");

            // Two calls in order: the POST that yields the user's authtoken, then a GET that puts
            // that token into the path and the basket id into the query.
            Assert.Equal(new[] { "POST /api/users/getorcreate", "GET /api/users/olo-user/billingaccounts?basket=basket-1" }, server.Requests);
            // Both requests carry the API key scheme, not the user token.
            Assert.All(server.Authorizations, value => Assert.Equal("OloKey key-1", value));
            var account = Assert.Single(accounts);
            Assert.Equal(11, account.Id);
            Assert.True(account.IsDefault);
        }

        [Theory]
        [InlineData(200, 206, "Bad time", typeof(InvalidOrderTimeException))]
        [InlineData(100, 200, "Could not load shopping basket 12", typeof(OrderNotFoundException))]
        [InlineData(200, 1, "Wrong sum", typeof(InvalidAmountSumPaymentException))]
        [InlineData(300, 203, "Declined", typeof(PaymentException))]
        public async Task OrderingApiErrorsBecomePaymentExceptions(int code, int number, string message, Type expected)
        {
            var body = $"{{\"code\":{code},\"num\":{number},\"message\":\"{message}\"}}";
            var service = CreateService(new FakeOrderingApi(_ => Json(HttpStatusCode.BadRequest, body)));

            var exception = await Assert.ThrowsAnyAsync<Exception>(() => service.GetBillingSchemesAsync("basket-1"));

            Assert.IsType(expected, exception);
        }

        [Fact]
        public async Task AnErrorWithoutABodyStillGivesTheGenericPaymentText()
        {
            // A 500 with no content still has to produce a non-blank message.
            var service = CreateService(new FakeOrderingApi(_ => new HttpResponseMessage(HttpStatusCode.InternalServerError)));

            var exception = await Assert.ThrowsAsync<PaymentException>(() => service.GetBillingSchemesAsync("basket-1"));

            Assert.False(string.IsNullOrWhiteSpace(exception.Message));
        }

        private static PaymentService CreateService(FakeOrderingApi server)
        {
            return new PaymentService(
                new PaymentServiceConfiguration("https://ordering.example/api"),
                server,
                NullLoggerFactory.Instance,
                new PaymentErrorResponseHandler(new NoErrorHandler()),
                new OloAuthenticationHandler(new ApiKeyConfiguration()));
        }

        private static HttpResponseMessage Json(HttpStatusCode status, string body)
        {
            return new HttpResponseMessage(status) { Content = new StringContent(body, Encoding.UTF8, "application/json") };
        }

        private sealed class ApiKeyConfiguration : IPaymentServiceAuthenticationConfiguration
        {
            public string ApiKey => "key-1";
        }

        /// <summary>
        /// Declines every exception: sets the output to null and returns false.
        /// </summary>
        private sealed class NoErrorHandler : IErrorResponseHandler
        {
            public bool TryHandle(Exception operationException, out Exception generatedException, CancellationToken cancellationToken = default)
            {
                generatedException = null;
                return false;
            }
        }

        /// <summary>
        /// Logs method plus path and query of each request and its Authorization header, null when
        /// absent, then answers with the supplied function.
        /// </summary>
        private sealed class FakeOrderingApi : HttpMessageHandler
        {
            private readonly Func<HttpRequestMessage, HttpResponseMessage> _respond;

            public FakeOrderingApi(Func<HttpRequestMessage, HttpResponseMessage> respond)
            {
                _respond = respond;
            }

            public List<string> Requests { get; } = new List<string>();

            public List<string> Authorizations { get; } = new List<string>();

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Requests.Add($"{request.Method} {request.RequestUri.PathAndQuery}");
                Authorizations.Add(request.Headers.Authorization?.ToString());
                return Task.FromResult(_respond(request));
            }
        }
    }
}
