/*
 * Maps an HTTP 403 Forbidden response to a QuotaExceededException, but only when the parsed
 * Error's code is also the string "403"; the new exception keeps the Error's message and wraps the
 * source exception as its inner exception.
 */
using System;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.Quota;
using Microsoft.Rest;

namespace WelneRo.Framework.ApiClient.Platform
{
    public sealed class QuotaExceededExceptionMapper : IPlatformApiExceptionMapper
    {
        public bool TryMap(
            HttpOperationException sourceException,
            Error error,
            out Exception targetException)
        {
            if (sourceException == null) throw new ArgumentNullException(nameof(sourceException));
            if (error == null) throw new ArgumentNullException(nameof(error));

            // Default for the false path, so callers get the original exception back when nothing
            // matches.
            targetException = sourceException;

            // Both conditions must hold: a 403 status whose error code is anything else, such as
            // null or "401", returns false.
            if (sourceException.Response.StatusCode == System.Net.HttpStatusCode.Forbidden && error.Code == "403")
            {
                targetException = new QuotaExceededException(error.Message, sourceException);

                return true;
            }

            return false;
        }
    }
}
