/*
 * Measures and logs every request that passes through, timing from just before the inner handler
 * is called until its response arrives.
 */
using System.Diagnostics;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Application.HttpHandlers
{
    /// <summary>
    /// Logs each platform call with its method, address, status and duration.
    /// </summary>
    public class TelemetryDelegatingHandler : DelegatingHandler
    {
        private static readonly ILogger Logger = FrameworkLogging.LoggerFactory.CreateLogger<TelemetryDelegatingHandler>();

        public TelemetryDelegatingHandler(HttpMessageHandler innerHandler)
            : base(innerHandler)
        {
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The elapsed time covers the whole inner pipeline, including any handlers chained
            // after this one.
            var stopwatch = Stopwatch.StartNew();
            // If the inner handler throws, the exception propagates and no log entry is written.
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

            // The status is cast to int so the log shows the numeric code, such as 404, instead of
            // the enum name.
            Logger.LogInformation("{Method} {Uri} answered {StatusCode} in {Elapsed} ms",
                request.Method, request.RequestUri, (int)response.StatusCode, stopwatch.ElapsedMilliseconds);

            return response;
        }
    }
}
