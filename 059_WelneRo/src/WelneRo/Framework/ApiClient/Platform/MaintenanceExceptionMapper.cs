/*
 * Maps an HTTP 503 Service Unavailable response to a MaintenanceException that carries the Error's
 * message and keeps the original HttpOperationException as its inner exception; any other status
 * returns false and leaves the source exception in the out parameter.
 */
using System;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.Maintenance;
using Microsoft.Rest;

namespace WelneRo.Framework.ApiClient.Platform
{
    public sealed class MaintenanceExceptionMapper : IPlatformApiExceptionMapper
    {
        public bool TryMap(
            HttpOperationException sourceException,
            Error error,
            out Exception targetException)
        {
            if (sourceException == null) throw new ArgumentNullException(nameof(sourceException));
            if (error == null) throw new ArgumentNullException(nameof(error));

            // Set first so the out parameter already holds the unchanged source on the false path.
            targetException = sourceException;

            // Only the status code decides here; unlike the quota and rate-limit mappers,
            // error.Code is not checked.
            if (sourceException.Response.StatusCode == System.Net.HttpStatusCode.ServiceUnavailable)
            {
                targetException = new MaintenanceException(error.Message, sourceException);

                return true;
            }

            return false;
        }
    }
}
