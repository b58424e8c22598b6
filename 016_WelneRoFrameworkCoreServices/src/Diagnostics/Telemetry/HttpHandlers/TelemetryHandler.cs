/*
 * Times each request through the rest of the handler chain and writes one information-level
 * structured log line per response. The logger comes from the shared FrameworkLogging factory when
 * the handler is created, so that factory must be ready first.
 */
using System.Diagnostics;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Logging;

namespace WelneRo.Framework.Core.Services.Diagnostics.Telemetry.HttpHandlers
{
    /// <summary>
    /// Logs each request's method, address, status and duration.
    /// </summary>
    public class TelemetryHandler : DelegatingHandler
    {
        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<TelemetryHandler>();

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var stopwatch = Stopwatch.StartNew();
            // If this throws or is cancelled, nothing is logged.
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            stopwatch.Stop();

            _logger.LogInformation("{Method} {Uri} answered {StatusCode} in {Duration} ms",
                request.Method, request.RequestUri, (int)response.StatusCode, stopwatch.ElapsedMilliseconds);

            return response;
        }
    }
}
