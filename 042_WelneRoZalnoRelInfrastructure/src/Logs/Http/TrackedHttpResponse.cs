/*
 * Pairs an HTTP response with the time its send took. Disposing the response is left to whoever
 * holds this object.
 */
using System;
using System.Net.Http;

namespace WelneRo.ZalnoRel.Infrastructure.Logs.Http
{
    public class TrackedHttpResponse
    {
        public TrackedHttpResponse(HttpResponseMessage response, TimeSpan duration)
        {
            Response = response;
            Duration = duration;
        }
    
        public HttpResponseMessage Response { get; }

        public TimeSpan Duration { get; }
    }
}
