/*
 * Sends a request while timing it. A completed send returns the response together with the elapsed
 * time. A failed send stores the formatted duration under the Duration key of the exception's Data
 * and rethrows the exception with its original stack trace.
 */
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Infrastructure.Logs.Http
{
    public static class HttpClientExtensions
    {
        public static async Task<TrackedHttpResponse> SendAndTrackAsync(this HttpClient httpClient, HttpRequestMessage httpRequest)
        {
            var durationWatch = Stopwatch.StartNew();
            try
            {
                var response = await httpClient.SendAsync(httpRequest).ConfigureAwait(false);
                durationWatch.Stop();

                return new TrackedHttpResponse(response, durationWatch.Elapsed);
            }
            catch (System.Exception exception)
            {
                durationWatch.Stop();
                exception.Data["Duration"] = HttpLogFormatter.FormatDuration(durationWatch.Elapsed);
                throw;
            }
        }
    }
}
