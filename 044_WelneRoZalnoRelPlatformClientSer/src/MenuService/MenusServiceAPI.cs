/*
 * Sends GET requests to the menus service and turns each reply into a typed result. Every
 * operation method follows one pipeline: it looks up its verb and relative path in the static
 * Routes table, resolves that path against BaseUri, fills the {name} placeholders with escaped
 * argument values, copies caller headers onto a fresh request and sends it through the HttpClient
 * the ServiceClient base provides. It then either throws for any status other than 200 or reads
 * the body and, except for the raw menu, deserializes it with DeserializationSettings. Initialize,
 * run by every constructor, sets the localhost default address and both JSON settings objects,
 * which the methods read on each call. Optional ServiceClientTracing brackets each call under one
 * invocation id.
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

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService
{
    /// <summary>
    /// Concrete client; its constructors are internal, so instances are created inside this
    /// assembly, and the ServiceClient base owns the HttpClient and its handler pipeline.
    /// </summary>
    public class MenusServiceAPI : ServiceClient<MenusServiceAPI>, IMenusServiceAPI
    {
        /// <summary>
        /// Read fresh by every operation when it builds its URL, so assigning a new value redirects
        /// only calls that start afterwards; a path on it is kept, because the methods add a
        /// trailing slash before resolving.
        /// </summary>
        public System.Uri BaseUri { get; set; }
        /// <summary>
        /// Used here only to turn path arguments such as restaurantId into text; no operation sends
        /// a JSON body.
        /// </summary>
        public JsonSerializerSettings SerializationSettings { get; private set; }
        /// <summary>
        /// Applied to every 200 reply except GetRawMenu's, which is returned unparsed.
        /// </summary>
        public JsonSerializerSettings DeserializationSettings { get; private set; }

        /// <summary>
        /// Method and path, relative to BaseUri, of each operation; a {name} segment takes the
        /// argument of that name, escaped. Other simple arguments go in the query string, models
        /// in a JSON body. Only 200 succeeds.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, (string Method, string Path)> Routes = new Dictionary<string, (string Method, string Path)>
        {
            { "Menu", ("GET", "api/v1/menus/Menu/{restaurantId}") },
            { "Category", ("GET", "api/v1/menus/Category/{restaurantId}/{categoryId}") },
            { "Product", ("GET", "api/v1/menus/Product/{restaurantId}/{productId}") },
            { "Products", ("GET", "api/v1/menus/Products/{restaurantId}") },
            { "FeaturedProducts", ("GET", "api/v1/menus/FeaturedProducts") },
            { "GetRawMenu", ("GET", "api/v1/menus/GetRawMenu/{restaurantId}") },
        };

        /// <summary>
        /// When disposeHttpClient is true, disposing this instance also disposes httpClient, which
        /// PlatformClient shares across all services.
        /// </summary>
        internal MenusServiceAPI(HttpClient httpClient, bool disposeHttpClient) : base(httpClient, disposeHttpClient)
        {
            // Each constructor path runs Initialize, so a new instance always starts with the
            // localhost BaseUri and both settings objects set.
            Initialize();
        }
        /// <summary>
        /// The handlers go to the base class, which builds the request pipeline from them.
        /// </summary>
        internal MenusServiceAPI(params DelegatingHandler[] handlers) : base(handlers)
        {
            Initialize();
        }
        /// <summary>
        /// rootHandler sits innermost in the pipeline the base class builds, with the delegating
        /// handlers chained in front of it.
        /// </summary>
        internal MenusServiceAPI(HttpClientHandler rootHandler, params DelegatingHandler[] handlers) : base(rootHandler, handlers)
        {
            Initialize();
        }
        /// <summary>
        /// Initialize runs first through this(handlers), so the given baseUri overrides the
        /// localhost default.
        /// </summary>
        internal MenusServiceAPI(System.Uri baseUri, params DelegatingHandler[] handlers) : this(handlers)
        {
            // A null baseUri is rejected rather than silently keeping the localhost default that
            // Initialize has already set.
            if (baseUri == null)
            {
                throw new ArgumentNullException("baseUri");
            }
            BaseUri = baseUri;
        }
        internal MenusServiceAPI(System.Uri baseUri, HttpClientHandler rootHandler, params DelegatingHandler[] handlers) : this(rootHandler, handlers)
        {
            if (baseUri == null)
            {
                throw new ArgumentNullException("baseUri");
            }
            BaseUri = baseUri;
        }
        /// <summary>
        /// Sets the defaults every operation depends on; it assigns BaseUri unconditionally, so
        /// calling it after a constructor has set a baseUri would reset the address to localhost.
        /// </summary>
        private void Initialize()
        {
            // Placeholder address; a real service is reached by passing baseUri to a constructor
            // or by setting BaseUri afterwards.
            BaseUri = new System.Uri("http://localhost");
            // Dates are ISO in UTC, nulls are omitted, and TimeSpans are ISO 8601 durations, e.g.
            // 90 minutes becomes "PT1H30M".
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
            // Reading mirrors the writing settings except for indentation; with
            // NullValueHandling.Ignore a JSON null leaves a model property at its default instead
            // of assigning null to it.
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
        /// Fetches a restaurant's menu as a list of categories. On status 200 the result carries
        /// the parsed list together with the live request and response, whose ownership passes to
        /// the result. Any other status throws HttpOperationException after both messages are
        /// disposed.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.Category>>> MenuWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Tracing is sampled once per call, so switching it on or off mid-call cannot produce
            // trace events without the matching Enter.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                // The invocation id ties together all trace events of this one call.
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("restaurantId", restaurantId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "Menu", tracingParameters);
            }
            // The key must match an entry in Routes; a missing key throws KeyNotFoundException
            // before any request is built.
            var _route = Routes["Menu"];
            string url = BaseUri.AbsoluteUri;
            // Forcing a trailing slash keeps any path on BaseUri: with a base whose path is /app,
            // the route lands under /app/api/v1/menus/Menu/, whereas without the slash relative
            // resolution would replace the app segment and drop it.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The id is written with SerializationSettings, any surrounding quotes are trimmed,
            // and the text is then escaped; for restaurantId 42 the JSON text is 42, so the
            // placeholder becomes 42, and -7 stays -7 since the hyphen needs no escaping.
            _url = _url.Replace("{restaurantId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(restaurantId, SerializationSettings).Trim('"')));

            // A fresh request is built for every call; it is disposed on every failure path, and
            // on success it is handed to the result.
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            // The verb comes from Routes, so changing an entry's method there changes what is sent
            // without editing this method; all entries are GET.
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // Each caller header replaces any value already on the request under the same name
            // rather than adding to it. TryAddWithoutValidation skips format checks, and its false
            // return is ignored, so a name the request header collection refuses, such as
            // Content-Type, is dropped without an error.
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

            // Stays null because a GET sends no body; it is passed to the exception wrapper below
            // as the request body text.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checking before the send means an already-cancelled token stops the call without any
            // network traffic; the token also goes to SendAsync, so a send in progress can be
            // abandoned.
            cancellationToken.ThrowIfCancellationRequested();
            // ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context, so a caller blocking on the task from such a context does not deadlock
            // here.
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            // A second check after the response arrives stops the call before the body is read or
            // parsed.
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Only exactly 200 counts as success: 201, 204 or any other 2xx also throws, and so
            // does any redirect the handler pipeline does not follow.
            if ((int)_statusCode != 200)
            {
                // The message embeds the status name, for example NotFound for a 404.
                var ex = new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", _statusCode));
                if (_httpResponse.Content != null) {
                    // The error body is read now, while the response is still undisposed, so the
                    // exception can carry it as text after the response is disposed below.
                    _responseContent =  await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
                else {
                    // A response without content yields an empty string instead of null for the
                    // wrapper.
                    _responseContent = string.Empty;
                }
                // The wrappers keep the request and the response details, including the body text
                // captured above, which callers can inspect on the exception.
                ex.Request = new HttpRequestMessageWrapper(_httpRequest, _requestContent);
                ex.Response = new HttpResponseMessageWrapper(_httpResponse, _responseContent);
                if (_shouldTrace)
                {
                    ServiceClientTracing.Error(_invocationId, ex);
                }
                // Both messages are disposed before throwing, because the caller receives only the
                // exception, which holds wrappers rather than the messages themselves.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<IList<Models.Category>>();
            // From here the request and response belong to the result; disposing the result is
            // what releases them.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                // The body is read as text first so that, if parsing fails, the exception below
                // can include the exact text received.
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // A JSON array becomes the category list; the literal null gives a null Body
                    // rather than an exception.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<IList<Models.Category>>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    // A body that is not valid JSON for this type ends the call here. The messages
                    // are disposed, since no result will own them, and the raw text travels in the
                    // SerializationException.
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            // Exit is reached only on success and records the completed result under the same
            // invocation id.
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// Fetches one category by restaurant and category id. It uses the same pipeline as
        /// MenuWithHttpMessagesAsync, differing in the second path argument, the result type and
        /// the trace name CategoryMethod, which is not the Routes key Category.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Category>> CategoryMethodWithHttpMessagesAsync(long restaurantId, string categoryId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This check runs before tracing starts, so a null categoryId throws
            // ValidationException with no trace events and no request.
            if (categoryId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "categoryId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("restaurantId", restaurantId);
                tracingParameters.Add("categoryId", categoryId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "CategoryMethod", tracingParameters);
            }
            var _route = Routes["Category"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            _url = _url.Replace("{restaurantId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(restaurantId, SerializationSettings).Trim('"')));
            // categoryId is a string, so it is escaped directly without the JSON step: a value
            // such as a/b becomes a%2Fb and stays one path segment, while an empty string leaves
            // the URL ending in 42/ for restaurant 42.
            _url = _url.Replace("{categoryId}", System.Uri.EscapeDataString(categoryId));

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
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
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // As in the menu call, every status except 200 throws after the error body is read and
            // both messages are disposed.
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
            var _result = new HttpOperationResponse<Models.Category>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // A single JSON object is expected here; a JSON array, for example, fails with
                    // SerializationException.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.Category>(_responseContent, DeserializationSettings);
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

        /// <summary>
        /// Fetches one product by restaurant and product id. Both ids are longs, so each goes
        /// through the same JSON-then-escape step, and the trace name ProductMethod differs from
        /// the Routes key Product.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Product>> ProductMethodWithHttpMessagesAsync(long restaurantId, long productId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("restaurantId", restaurantId);
                tracingParameters.Add("productId", productId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "ProductMethod", tracingParameters);
            }
            var _route = Routes["Product"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            _url = _url.Replace("{restaurantId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(restaurantId, SerializationSettings).Trim('"')));
            // For example, productId 1234567890123 becomes those digits in the path; the quote
            // trim has no effect on numbers.
            _url = _url.Replace("{productId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(productId, SerializationSettings).Trim('"')));

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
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
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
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
            var _result = new HttpOperationResponse<Models.Product>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.Product>(_responseContent, DeserializationSettings);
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

        /// <summary>
        /// Fetches several products of one restaurant in a single request; the ids go in the query
        /// string because the Products route has no {productIds} placeholder.
        /// </summary>
        public async Task<HttpOperationResponse<Models.ProductBatch>> ProductsWithHttpMessagesAsync(long restaurantId, IList<long> productIds, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // productIds must be non-null, but an empty list passes and is still sent as an empty
            // value.
            if (productIds == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "productIds");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("restaurantId", restaurantId);
                tracingParameters.Add("productIds", productIds);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "Products", tracingParameters);
            }
            var _route = Routes["Products"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            _url = _url.Replace("{restaurantId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(restaurantId, SerializationSettings).Trim('"')));
            List<string> _queryParameters = new List<string>();
            if (productIds != null)
            {
                // The ids are joined with commas and the whole list is escaped as one value: [3,
                // 7, 12] gives productIds=3%2C7%2C12, and an empty list gives productIds= with
                // nothing after it.
                _queryParameters.Add(string.Format("productIds={0}", System.Uri.EscapeDataString(string.Join(",", productIds))));
            }
            if (_queryParameters.Count > 0)
            {
                // The query string is appended after the path placeholder is filled, so the
                // escaped ids never pass through the Replace call.
                _url += "?" + string.Join("&", _queryParameters);
            }

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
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
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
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
            var _result = new HttpOperationResponse<Models.ProductBatch>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // The reply is parsed as one ProductBatch object rather than a list, however
                    // many ids were sent.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.ProductBatch>(_responseContent, DeserializationSettings);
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

        /// <summary>
        /// Fetches featured products for the whole service. It takes no ids, so the resolved route
        /// path is used unchanged and tracing records only the cancellation token.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.FeaturedProduct>>> FeaturedProductsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "FeaturedProducts", tracingParameters);
            }
            var _route = Routes["FeaturedProducts"];
            string url = BaseUri.AbsoluteUri;
            // This route has no placeholder, so no Replace follows; a BaseUri with the path /app
            // still yields /app/api/v1/menus/FeaturedProducts because of the added slash.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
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
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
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
            var _result = new HttpOperationResponse<IList<Models.FeaturedProduct>>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // The reply must be a JSON array of featured products; a JSON null gives a
                    // null Body.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<IList<Models.FeaturedProduct>>(_responseContent, DeserializationSettings);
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

        /// <summary>
        /// Fetches a restaurant's raw menu and returns the body as text instead of models. Status
        /// handling matches the other operations, but no JSON parsing happens, so no
        /// SerializationException can arise.
        /// </summary>
        public async Task<HttpOperationResponse<string>> GetRawMenuWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("restaurantId", restaurantId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetRawMenu", tracingParameters);
            }
            var _route = Routes["GetRawMenu"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            _url = _url.Replace("{restaurantId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(restaurantId, SerializationSettings).Trim('"')));

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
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
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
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
            var _result = new HttpOperationResponse<string>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The body is handed over as the plain text the service sent.
            if ((int)_statusCode == 200)
            {
                // No parse step follows, so the read is not wrapped in a try; whatever the service
                // sent, JSON or not, becomes Body unchanged.
                _result.Body = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
            if (_shouldTrace)
            {
                // Exit records the text result under this call's invocation id.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }
    }
}
