/*
 * Calls the recommendation endpoint through Microsoft.Rest's ServiceClient, which supplies the
 * HttpClient used for sending. Every constructor runs Initialize, which sets a localhost
 * placeholder base address and the JSON settings; the base-address overloads then replace that
 * placeholder, and PlatformClient replaces it after construction.
 * GetRecommendationWithHttpMessagesAsync builds a POST URL from BaseUri and the escaped cart id,
 * sends it with optional extra headers, treats any status other than 200 as failure, and turns a
 * 200 body into a list of UpSellItem. Tracing calls wrap each step when ServiceClientTracing is
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.RecommendationService
{
    public class RecommendationServiceAPI : ServiceClient<RecommendationServiceAPI>, IRecommendationServiceAPI
    {
        public System.Uri BaseUri { get; set; }
        public JsonSerializerSettings SerializationSettings { get; private set; }
        public JsonSerializerSettings DeserializationSettings { get; private set; }

        /// <summary>
        /// disposeHttpClient false leaves a shared HttpClient alive when this service is disposed;
        /// PlatformClient passes false.
        /// </summary>
        internal RecommendationServiceAPI(HttpClient httpClient, bool disposeHttpClient) : base(httpClient, disposeHttpClient)
        {
            Initialize();
        }
        internal RecommendationServiceAPI(params DelegatingHandler[] handlers) : base(handlers)
        {
            Initialize();
        }
        internal RecommendationServiceAPI(HttpClientHandler rootHandler, params DelegatingHandler[] handlers) : base(rootHandler, handlers)
        {
            Initialize();
        }
        /// <summary>
        /// Initialize has already run through the chained constructor, so the null check and
        /// assignment here override its localhost placeholder.
        /// </summary>
        internal RecommendationServiceAPI(System.Uri baseUri, params DelegatingHandler[] handlers) : this(handlers)
        {
            if (baseUri == null)
            {
                throw new ArgumentNullException("baseUri");
            }
            BaseUri = baseUri;
        }
        internal RecommendationServiceAPI(System.Uri baseUri, HttpClientHandler rootHandler, params DelegatingHandler[] handlers) : this(rootHandler, handlers)
        {
            if (baseUri == null)
            {
                throw new ArgumentNullException("baseUri");
            }
            BaseUri = baseUri;
        }
        /// <summary>
        /// Both settings omit nulls and use UTC ISO dates; only serialization indents. On reading,
        /// null JSON values are skipped, so properties keep the values the parameterless
        /// constructor leaves.
        /// </summary>
        private void Initialize()
        {
            BaseUri = new System.Uri("http://localhost");
            SerializationSettings = new JsonSerializerSettings
            {
                Formatting = Newtonsoft.Json.Formatting.Indented,
                DateFormatHandling = Newtonsoft.Json.DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Utc,
                NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Serialize,
                ContractResolver = new ReadOnlyJsonContractResolver(),
                Converters = new List<JsonConverter>
                    {
                        new Iso8601TimeSpanConverter()
                    }
            };
            DeserializationSettings = new JsonSerializerSettings
            {
                DateFormatHandling = Newtonsoft.Json.DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Utc,
                NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Serialize,
                ContractResolver = new ReadOnlyJsonContractResolver(),
                Converters = new List<JsonConverter>
                    {
                        new Iso8601TimeSpanConverter()
                    }
            };
        }
        /// <summary>
        /// Throws ValidationException for a null cartId before any tracing or network work; an
        /// empty string passes and leaves an empty final path segment.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.UpSellItem>>> GetRecommendationWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }

            // Read once so that Enter, SendRequest, ReceiveResponse and Exit or Error stay paired
            // even if the flag changes mid-call.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;

            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetRecommendation", tracingParameters);
            }
            string url = BaseUri.AbsoluteUri;
            // A slash is appended when missing so the relative path is added under BaseUri instead
            // of replacing its last segment. With BaseUri ending "zalnorel/recommendation/", the
            // URL ends "zalnorel/recommendation/api/v1/recommendation/GetRecommendation/{cartId}".
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), "api/v1/recommendation/GetRecommendation/{cartId}").ToString();
            // ToString returns the unescaped form, so the literal placeholder is found;
            // EscapeDataString then encodes reserved characters, so cart id "a b/c" becomes
            // "a%20b%2Fc" and stays one segment.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            // POST with no body: the cart id travels only in the path, and _requestContent stays
            // null for the exception wrapper.
            _httpRequest.Method = new HttpMethod("POST");
            _httpRequest.RequestUri = new System.Uri(_url);
            // Each custom header replaces any same-named header already on the request; values
            // skip header validation, and a list adds several values.
            if (customHeaders != null)
            {
                foreach(var _header in customHeaders)
                {
                    if (_httpRequest.Headers.Contains(_header.Key))
                    {
                        _httpRequest.Headers.Remove(_header.Key);
                    }
                    _httpRequest.Headers.TryAddWithoutValidation(_header.Key, _header.Value);
                }
            }

            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Cancellation is checked just before sending and again once the response has arrived.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Any status other than 200, including other 2xx codes, becomes an
            // HttpOperationException whose wrappers carry the request and the response body read
            // as text, or empty when there is no content; request and response are disposed before
            // it is thrown.
            if ((int)_statusCode != 200)
            {
                var ex = new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", _statusCode));
                if (_httpResponse.Content != null) {
                    _responseContent =  await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
                else {
                    _responseContent = string.Empty;
                }
                ex.Request = new HttpRequestMessageWrapper(_httpRequest, _requestContent);
                ex.Response = new HttpResponseMessageWrapper(_httpResponse, _responseContent);
                if (_shouldTrace)
                {
                    ServiceClientTracing.Error(_invocationId, ex);
                }
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<IList<Models.UpSellItem>>();
            // On success the request and response are not disposed here; they leave in the result,
            // which the caller disposes, as the extension methods do with using.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // A malformed body disposes the request and response and throws
                    // SerializationException holding the raw content.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<IList<Models.UpSellItem>>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }
    }
}
