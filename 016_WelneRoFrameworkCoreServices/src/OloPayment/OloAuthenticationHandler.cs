/*
 * Sets the Authorization header of each request that passes through this HTTP handler pipeline,
 * using the API key from the injected authentication configuration, then hands the request to the
 * next handler.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.OloPayment
{
    public class OloAuthenticationHandler : DelegatingHandler
    {
        private readonly IPaymentServiceAuthenticationConfiguration _configuration;

        public OloAuthenticationHandler(IPaymentServiceAuthenticationConfiguration configuration)
        {
            _configuration = configuration;
        }

        protected override async Task<HttpResponseMessage> SendAsync(
            HttpRequestMessage request, 
            CancellationToken cancellationToken)
        {
            // Any Authorization header already on the request is replaced. ApiKey is read on every
            // send, not once at construction.
            request.Headers.Authorization = new AuthenticationHeaderValue("OloKey", _configuration.ApiKey);

            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
