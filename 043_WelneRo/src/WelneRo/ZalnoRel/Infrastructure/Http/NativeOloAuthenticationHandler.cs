/*
 * Adds an API-key Authorization header to each outgoing HTTP request, then passes the request down
 * the handler pipeline.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Configuration;

namespace WelneRo.ZalnoRel.Infrastructure.Http
{
    public class NativeOloAuthenticationHandler : OloAuthenticationHandler
    {
        private readonly IEnvironmentConfig _env;

        public NativeOloAuthenticationHandler(IEnvironmentConfig env)
        {
            _env = env;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Replaces any Authorization header already set, using the scheme "OloKey" and the API
            // key read from the environment config on every send.
            request.Headers.Authorization = new AuthenticationHeaderValue("OloKey", _env.OloConfig.ApiKey);
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
