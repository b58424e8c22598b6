/*
 * Formats HTTP status codes and durations as strings for logs.
 */
using System;
using System.Net;

namespace WelneRo.ZalnoRel.Infrastructure.Logs.Http
{
    public static class HttpLogFormatter
    {
        public static string FormatStatusCode(HttpStatusCode statusCode)
        {
            // Uses the numeric code, so NotFound gives "404".
            return ((int)statusCode).ToString();
        }

        public static string FormatDuration(TimeSpan duration)
        {
            // Converts to seconds with three decimals, so 1234.5678 ms gives "1.235".
            return (duration.TotalMilliseconds / 1000.0).ToString("F3");
        }
    }
}
