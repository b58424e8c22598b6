/*
 * Maps an HTTP 429 Too Many Requests response whose parsed Error code is the string "429" to a
 * RateLimitExceededException, which carries the Error's message and wraps the source exception as
 * its inner exception; otherwise it returns false.
 */
using System;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.RateLimit;
using Microsoft.Rest;

#pragma warning disable 618

namespace WelneRo.Framework.ApiClient.Platform
{
    public sealed class RateLimitExceededExceptionMapper : IPlatformApiExceptionMapper
    {
        public bool TryMap(
            HttpOperationException sourceException,
            Error error,
            out Exception targetException)
        {
            if (sourceException == null) throw new ArgumentNullException(nameof(sourceException));
            if (error == null) throw new ArgumentNullException(nameof(error));

            // Keeps the source exception in the out parameter when no mapping applies.
            targetException = sourceException;

            // The status and the code string must both match; a 429 status with a different code
            // is not mapped.
            if (sourceException.Response.StatusCode == System.Net.HttpStatusCode.TooManyRequests && error.Code == "429")
            {
                targetException = new RateLimitExceededException(error.Message, sourceException);

                return true;
            }

            return false;
        }
    }
}
