/*
 * Tries to read the body of a failed HTTP operation's response as a given class type, and logs
 * instead of throwing when deserialization fails.
 */
using System;
using WelneRo.Framework.Serialization;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;
using Microsoft.Rest;

namespace WelneRo.Framework.ApiClient
{
    public static class HttpOperationExceptionExtensions
    {
        private static readonly ILogger Logger = FrameworkLogging.LoggerFactory.CreateLogger(nameof(HttpOperationExceptionExtensions));

        public static bool TryDeserializeResponseContent<T>(this HttpOperationException httpOperationException, out T value)
            where T : class
        {
            if (httpOperationException == null)
            {
                throw new ArgumentNullException(nameof(httpOperationException));
            }

            // Set before the attempt, so a deserialization that throws leaves value null.
            value = null;

            var content = httpOperationException.Response.Content;

            try
            {
                // Десериализуем тот тип, который был ожидаемо получен от вызова.
                value = FrameworkJsonSerializer.Deserialize<T>(content);
            }
            catch (Exception ex)
            {
                // Logs the raw content and the target type name as structured properties, then
                // swallows the exception so the method reports false.
                Logger.LogError(ex,
                    "Unable to deserialize response content {@ResponseContent} to the target {Target} type.",
                    content, typeof(T).FullName
                );
            }

            // Returns true only when deserialization produced an object, so a null result without
            // an exception also gives false.
            return value != null;
        }
    }
}
