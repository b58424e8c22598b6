/*
 * Wraps the platform client's recommendation API behind IRecommendationServiceAPI, so callers can
 * use it like the generated service while the request runs through the proxy base. Property reads
 * and writes go straight to the client's service, and the single request method hands its call to
 * ExecuteAsync as a delegate.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Platform.Client.Services;
using Microsoft.Rest;
using WelneRo.ZalnoRel.Platform.Client.Services.RecommendationService;
using WelneRo.ZalnoRel.Platform.Client.Services.RecommendationService.Models;
using Newtonsoft.Json;
using System.Collections.Generic;
using Xamarin.Essentials.Interfaces;
using WelneRo.ZalnoRel.Application.ApiServiceWrappers;
using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;
using WelneRo.Framework.ApiClient;

namespace WelneRo.ZalnoRel.Application.ApiServiceWrappers
{
    public class RecommendationServiceProxy : ApiServiceProxy, IRecommendationServiceAPI
    {
        /// <summary>
        /// The connectivity check, exception mapper and general error response handler are passed
        /// unchanged to ApiServiceProxy; this class keeps none of them itself.
        /// </summary>
        public RecommendationServiceProxy(IPlatformClient platformClient, IConnectivity connectivity, IApiExceptionMapper apiExceptionMapper, IErrorResponseHandler errorResponseHandler)
            : base(platformClient, connectivity, apiExceptionMapper,errorResponseHandler)
        {
        }

        /// <summary>
        /// Evaluated on every access rather than cached, so it always reflects the service instance
        /// PlatformClient exposes at that moment.
        /// </summary>
        IRecommendationServiceAPI RecommendationService => PlatformClient.RecommendationService;

        /// <summary>
        /// The proxy stores no address of its own: setting BaseUri changes the client's
        /// recommendation service object directly.
        /// </summary>
        public Uri BaseUri { get => RecommendationService.BaseUri; set => RecommendationService.BaseUri = value; }
        public JsonSerializerSettings SerializationSettings => RecommendationService.SerializationSettings;
        public JsonSerializerSettings DeserializationSettings => RecommendationService.DeserializationSettings;

        public void Dispose()
        {
           RecommendationService.Dispose();
        }
        
        /// <summary>
        /// The cart id, headers and token reach the inner call unchanged; ExecuteAsync itself is
        /// given only the delegate, not the token.
        /// </summary>
        public Task<HttpOperationResponse<IList<UpSellItem>>> GetRecommendationWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = new CancellationToken())
        {
            return ExecuteAsync(() => PlatformClient.RecommendationService.GetRecommendationWithHttpMessagesAsync(cartId, customHeaders, cancellationToken));
        }
    }
}
