using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.RecommendationService
{
    /// <summary>
    /// Client for the platform's recommendation service; each operation's method and path are in
    /// RecommendationServiceAPI.Routes.
    /// </summary>
    public interface IRecommendationServiceAPI : IDisposable
    {
        Uri BaseUri { get; set; }
        JsonSerializerSettings SerializationSettings { get; }
        JsonSerializerSettings DeserializationSettings { get; }

        Task<HttpOperationResponse<IList<Models.UpSellItem>>> GetRecommendationWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
