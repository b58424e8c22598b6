using System;
using System.Collections.Generic;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using Microsoft.Rest;

namespace WelneRo.Framework.ApiClient.Platform
{
    /// <summary>
    /// Maps platform API failures: the error body of an HTTP failure is read once and offered to
    /// the maintenance, rate-limit and quota mappers in turn; the first match wins.
    /// </summary>
    public sealed class CompositePlatformApiExceptionMapper : IApiExceptionMapper
    {
        private readonly List<IPlatformApiExceptionMapper> _mappers = new List<IPlatformApiExceptionMapper>
        {
            new MaintenanceExceptionMapper(),
            new RateLimitExceededExceptionMapper(),
            new QuotaExceededExceptionMapper(),
        };

        public bool TryMap(Exception sourceException, out Exception targetException)
        {
            if (sourceException == null)
            {
                throw new ArgumentNullException(nameof(sourceException));
            }

            targetException = sourceException;

            // Only HTTP failures with a readable error body can be mapped.
            if (!(sourceException is HttpOperationException httpOperationException)
                || httpOperationException.Response == null
                || !httpOperationException.TryDeserializeResponseContent<Error>(out var error))
            {
                return false;
            }

            foreach (var mapper in _mappers)
            {
                if (mapper.TryMap(httpOperationException, error, out var result))
                {
                    targetException = result;
                    return true;
                }
            }

            return false;
        }
    }
}
