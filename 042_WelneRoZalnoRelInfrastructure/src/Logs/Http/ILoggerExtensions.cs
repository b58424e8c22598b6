/*
 * Logs an HTTP operation at Information level, with Duration and StatusCode as named template
 * values that the trace converter copies into telemetry.
 */
using System;
using System.Net;
using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Infrastructure.Logs.Http
{
    public static class ILoggerExtensions
    {
        public static void LogHttpOperationInformation(this ILogger logger, string message, TimeSpan duration, HttpStatusCode statusCode)
        {
            // The message becomes part of the template, so any braces inside it are read as
            // placeholders.
            var fullMessageTemplate = message + ", Duration: {Duration}, StatusCode: {StatusCode}";

            var durationString = HttpLogFormatter.FormatDuration(duration);
            var statusCodeString = HttpLogFormatter.FormatStatusCode(statusCode);
            logger.LogInformation(fullMessageTemplate, durationString, statusCodeString);
        }
    }
}
