/*
 * Convenience wrappers that return only the deserialized list. The async form disposes the
 * HttpOperationResponse, which disposes its request and response, after taking Body; the sync form
 * blocks on it, and GetAwaiter().GetResult() rethrows the original exception rather than an
 * AggregateException.
 */
using Microsoft.Rest;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Platform.Client.Services.RecommendationService
{
    public static class RecommendationServiceAPIExtensions
    {
        public static IList<Models.UpSellItem> GetRecommendation(this IRecommendationServiceAPI operations, string cartId)
        {
            return operations.GetRecommendationAsync(cartId).GetAwaiter().GetResult();
        }

        public static async Task<IList<Models.UpSellItem>> GetRecommendationAsync(this IRecommendationServiceAPI operations, string cartId, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.GetRecommendationWithHttpMessagesAsync(cartId, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }
    }
}
