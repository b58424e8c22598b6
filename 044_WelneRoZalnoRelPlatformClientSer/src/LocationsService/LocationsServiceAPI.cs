/*
 * Implements the locations client on Microsoft.Rest's ServiceClient. Every operation looks up its
 * verb and path in Routes, resolves the path against BaseUri, and fills {name} segments and the
 * query string from its arguments. It then adds custom headers and an optional JSON body and sends
 * through the inherited HttpClient. Any status but 200 throws HttpOperationException carrying the
 * request and response text; a 200 body is read with DeserializationSettings into the result's
 * Body. Every constructor calls Initialize, and while tracing is on each call reports its steps
 * under one invocation id.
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

namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService
{
    /// <summary>
    /// Every public operation keeps the same order of steps: validate required arguments, trace
    /// entry, build the URL, build the request, send, check the status, deserialize, trace exit.
    /// The methods share nothing but Routes, BaseUri and the two settings objects, so a change to
    /// one method leaves the others unchanged.
    /// </summary>
    public class LocationsServiceAPI : ServiceClient<LocationsServiceAPI>, ILocationsServiceAPI
    {
        /// <summary>
        /// Read afresh at the start of every call, so setting it between calls redirects only later
        /// requests; a request already built keeps its URL.
        /// </summary>
        public System.Uri BaseUri { get; set; }
        /// <summary>
        /// Set only by Initialize. Used both for model bodies and to turn numeric arguments into
        /// path and query text.
        /// </summary>
        public JsonSerializerSettings SerializationSettings { get; private set; }
        /// <summary>
        /// Set only by Initialize and applied only to 200 bodies, since error bodies are kept as
        /// raw text.
        /// </summary>
        public JsonSerializerSettings DeserializationSettings { get; private set; }

        /// <summary>
        /// Method and path, relative to BaseUri, of each operation; a {name} segment takes the
        /// argument of that name, escaped. Other simple arguments go in the query string, models
        /// in a JSON body. Only 200 succeeds.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, (string Method, string Path)> Routes = new Dictionary<string, (string Method, string Path)>
        {
            { "SearchTypeaheadAddresses", ("POST", "api/v1/locations/SearchTypeaheadAddresses") },
            { "GetFavoriteLocations", ("GET", "api/v1/locations/GetFavoriteLocations") },
            { "AddFavoriteLocations", ("POST", "api/v1/locations/AddFavoriteLocations/{restaurantId}") },
            { "GetDefaultLocation", ("GET", "api/v1/locations/GetDefaultLocation") },
            { "SetDefaultLocation", ("PUT", "api/v1/locations/SetDefaultLocation/{restaurantId}") },
            { "CommonSearch", ("GET", "api/v1/locations/CommonSearch") },
            { "Search", ("GET", "api/v1/locations/Search") },
            { "SearchByRadius", ("GET", "api/v1/locations/SearchByRadius/{centerCoordinate}") },
            { "SearchByRegion", ("GET", "api/v1/locations/SearchByRegion/{centerCoordinate}/{coordinates}") },
            { "SearchByDeliveryAddress", ("POST", "api/v1/locations/SearchByDeliveryAddress") },
            { "GetLocationByRestaurantId", ("GET", "api/v1/locations/GetLocationByRestaurantId/{restaurantId}") },
            { "GetLocationShortByRestaurantId", ("GET", "api/v1/locations/GetLocationShortByRestaurantId/{restaurantId}") },
            { "GetLocationsByRestaurantIds", ("GET", "api/v1/locations/GetLocationsByRestaurantIds") },
            { "GetLocationsShortByRestaurantIds", ("GET", "api/v1/locations/GetLocationsShortByRestaurantIds") },
            { "GetLocationByExternalId", ("GET", "api/v1/locations/GetLocationByExternalId/{externalId}") },
            { "GetLocationShortByExternalId", ("GET", "api/v1/locations/GetLocationShortByExternalId/{externalId}") },
            { "GetDistanceToLocation", ("GET", "api/v1/locations/GetDistanceToLocation/{originCoordinate}/{destinationCoordinate}") },
            { "GetRouteToLocation", ("GET", "api/v1/locations/GetRouteToLocation/{originCoordinate}/{destinationCoordinate}") },
            { "DeleteFavoriteLocations", ("DELETE", "api/v1/locations/DeleteFavoriteLocations/{restaurantId}") },
        };

        /// <summary>
        /// When disposeHttpClient is true, disposing this instance also disposes httpClient, which
        /// PlatformClient shares across all services.
        /// </summary>
        internal LocationsServiceAPI(HttpClient httpClient, bool disposeHttpClient) : base(httpClient, disposeHttpClient)
        {
            // Every constructor must run Initialize; without it BaseUri and both settings objects
            // would stay null and the first call would fail reading BaseUri.AbsoluteUri.
            Initialize();
        }
        /// <summary>
        /// No client is passed in here; the base class builds the HttpClient from the given handler
        /// chain.
        /// </summary>
        internal LocationsServiceAPI(params DelegatingHandler[] handlers) : base(handlers)
        {
            Initialize();
        }
        /// <summary>
        /// Same as the handler-only form, but the chain ends in the given rootHandler.
        /// </summary>
        internal LocationsServiceAPI(HttpClientHandler rootHandler, params DelegatingHandler[] handlers) : base(rootHandler, handlers)
        {
            Initialize();
        }
        /// <summary>
        /// Initialize runs first through this(handlers), so the given baseUri overrides the
        /// localhost default.
        /// </summary>
        internal LocationsServiceAPI(System.Uri baseUri, params DelegatingHandler[] handlers) : this(handlers)
        {
            // Runs after this(handlers) has already built the client and called Initialize, so a
            // null baseUri is rejected only after that work has been done.
            if (baseUri == null)
            {
                throw new ArgumentNullException("baseUri");
            }
            BaseUri = baseUri;
        }
        /// <summary>
        /// Same order as the constructor above: the rootHandler chain and Initialize come first,
        /// then the null check and the override.
        /// </summary>
        internal LocationsServiceAPI(System.Uri baseUri, HttpClientHandler rootHandler, params DelegatingHandler[] handlers) : this(rootHandler, handlers)
        {
            if (baseUri == null)
            {
                throw new ArgumentNullException("baseUri");
            }
            BaseUri = baseUri;
        }
        /// <summary>
        /// Called once in every constructor chain. It always resets BaseUri to localhost, so any
        /// caller-supplied address has to be applied after it, as the baseUri constructors do.
        /// </summary>
        private void Initialize()
        {
            // The address used until a caller sets BaseUri; requests then go to the localhost host
            // under api/v1/locations.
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
            // Reading uses the same date, null and TimeSpan rules, so an ISO duration such as
            // PT1H30M comes back as a 90-minute TimeSpan and dates arrive as UTC. Formatting is
            // left out because it only affects writing. Both settings use
            // ReadOnlyJsonContractResolver, which on the writing side keeps read-only properties
            // out of model bodies.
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
        /// POSTs the typeahead search model and returns the matching addresses from a 200 body. A
        /// null model is allowed and sends the POST with no content at all. The returned result
        /// holds the live request and response, so whoever receives it is responsible for them.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.AddressInfo>>> SearchTypeaheadAddressesWithHttpMessagesAsync(Models.TypeaheadAddressSearchParams model = default(Models.TypeaheadAddressSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Sampled once: every trace call below checks this copy, so a call that starts
            // untraced stays untraced even if tracing is turned on while it waits for the server.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                // One id ties this call's Enter, SendRequest, ReceiveResponse, Error and Exit
                // records together.
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                // Built only while tracing, so untraced calls skip this work; the model is logged
                // as the object itself, not as its JSON.
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("model", model);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SearchTypeaheadAddresses", tracingParameters);
            }
            // The key must match a Routes entry exactly; a missing key throws KeyNotFoundException
            // before any request is built.
            var _route = Routes["SearchTypeaheadAddresses"];
            // AbsoluteUri always has a path of at least /, so a base that is only a host already
            // ends in / and is left unchanged below.
            string url = BaseUri.AbsoluteUri;
            // The added slash decides how the relative route resolves. A base path /app becomes
            // /app/, and the route lands under it as
            // /app/api/v1/locations/SearchTypeaheadAddresses. Without the slash the last segment
            // app would be replaced, giving /api/v1/locations/SearchTypeaheadAddresses. A base
            // that already ends in / gets nothing added, so no double slash appears.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            // The verb comes from Routes, here POST; editing the table changes the request without
            // touching this method.
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // A null dictionary adds no headers; otherwise each entry becomes one request header
            // carrying all of its values.
            if (customHeaders != null)
            {
                foreach(var _header in customHeaders)
                {
                    // Header names are case-insensitive while the dictionary's keys need not be,
                    // so keys such as X-Id and x-id name one header; the one enumerated later
                    // removes the earlier and is the one sent.
                    if (_httpRequest.Headers.Contains(_header.Key))
                    {
                        _httpRequest.Headers.Remove(_header.Key);
                    }
                    // Added without validation, so values that the typed headers would reject are
                    // sent as given; the bool result is not checked.
                    _httpRequest.Headers.TryAddWithoutValidation(_header.Key, _header.Value);
                }
            }

            // Stays null when no body is sent; the error path hands it to
            // HttpRequestMessageWrapper as the request text.
            string _requestContent = null;
            if(model != null)
            {
                // Written with SerializationSettings, so null properties of the model are left out
                // and the JSON is indented.
                _requestContent = SafeJsonConvert.SerializeObject(model, SerializationSettings);
                // UTF-8 text; the default text/plain type of StringContent is overwritten on the
                // next line.
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                // Declared as JSON explicitly so the body is not sent as plain text.
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // A token that is already cancelled stops the call here, before anything reaches the
            // network; during the send, SendAsync watches the same token.
            cancellationToken.ThrowIfCancellationRequested();
            // ConfigureAwait(false) lets the rest of the method run without returning to the
            // caller's synchronization context; nothing after this touches UI state.
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            // Captured once and used by both status checks below.
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            // A cancellation that arrives with or after the response still ends the call here,
            // before any body is read.
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Any status other than 200 fails, including 201 and 204. A 404, for example, gives
            // the message Operation returned an invalid status code 'NotFound', because the enum
            // name is what gets formatted.
            if ((int)_statusCode != 200)
            {
                var ex = new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", _statusCode));
                if (_httpResponse.Content != null) {
                    // The error body is read as text while the response is still open, so it can
                    // travel with the exception; a response with no content gives an empty string
                    // instead.
                    _responseContent =  await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
                else {
                    _responseContent = string.Empty;
                }
                // Both wrappers are built before the disposals below; the request wrapper gets the
                // JSON that was sent, or null when there was none.
                ex.Request = new HttpRequestMessageWrapper(_httpRequest, _requestContent);
                ex.Response = new HttpResponseMessageWrapper(_httpResponse, _responseContent);
                if (_shouldTrace)
                {
                    // Failures are traced with Error instead of Exit.
                    ServiceClientTracing.Error(_invocationId, ex);
                }
                // No result reaches the caller on this path, so the request and response are
                // released here before the throw.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<IList<Models.AddressInfo>>();
            // On success nothing is disposed: the result holds both messages, and they stay open
            // for the caller.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                // Always reached, because every status other than 200 has already thrown; the
                // whole body is read into one string.
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // A JSON array becomes the list, [] becomes an empty list, and a body of JSON
                    // null gives a null Body without error.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<IList<Models.AddressInfo>>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    // Malformed JSON: the messages are released, because no result will be
                    // returned.
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw body text goes into the SerializationException, with the
                    // JsonException as its inner exception.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit records the result under the same invocation id as Enter.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the user's favourite locations. There are no arguments, so the URL has no
        /// placeholders and no query, and no body is sent.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.FavoriteLocation>>> GetFavoriteLocationsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // As in every operation, tracing is decided once for the whole call.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                // The token is the only input to trace here.
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetFavoriteLocations", tracingParameters);
            }
            // Resolves to GET api/v1/locations/GetFavoriteLocations under BaseUri.
            var _route = Routes["GetFavoriteLocations"];
            string url = BaseUri.AbsoluteUri;
            // With the localhost default set by Initialize, AbsoluteUri already ends in /, so the
            // route is appended directly after it.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // Headers go onto this request only; nothing carries over to later calls.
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

            // Null because this GET has no body; on failure the exception records null as the
            // request text.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Cancellation is checked before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            // Captured once for both checks.
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // An empty favourites list produces a result only when it arrives as 200 with an empty
            // array; a 204 or any other status throws here.
            if ((int)_statusCode != 200)
            {
                var ex = new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", _statusCode));
                if (_httpResponse.Content != null) {
                    // Read before disposal, so the server's error text stays with the exception.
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
                // Request first, then response: the same release order is used on every error
                // path.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<IList<Models.FavoriteLocation>>();
            // The result takes over the undisposed request and response.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                // Reached only for 200.
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // Callers can receive either a null Body or an empty list: JSON null gives the
                    // first and [] the second.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<IList<Models.FavoriteLocation>>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // Both the raw text and the JsonException travel with the error.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced only on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// Marks a restaurant as a favourite by POSTing to a path that ends in restaurantId, with
        /// no body, and returns the FavoriteLocation from the 200 body.
        /// </summary>
        public async Task<HttpOperationResponse<Models.FavoriteLocation>> AddFavoriteLocationsWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                // The id is traced as the raw long, not as path text.
                tracingParameters.Add("restaurantId", restaurantId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "AddFavoriteLocations", tracingParameters);
            }
            // Resolves to POST api/v1/locations/AddFavoriteLocations/{restaurantId}.
            var _route = Routes["AddFavoriteLocations"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The long becomes path text through JSON, which does not depend on culture. 42
            // serializes to 42, the quote trim has nothing to remove, and escaping leaves digits
            // alone, giving .../AddFavoriteLocations/42. A negative id such as -7 stays -7,
            // because - needs no escaping.
            _url = _url.Replace("{restaurantId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(restaurantId, SerializationSettings).Trim('"')));

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            // POST without content: neither a body nor a Content-Type header is set.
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
                    // Custom headers go on the request itself; this call has no content to carry
                    // content headers.
                    _httpRequest.Headers.TryAddWithoutValidation(_header.Key, _header.Value);
                }
            }

            // No body, so nothing to record.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Stops before sending if the token is already cancelled.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // A refused add fails here. If the server answered 409, for instance, the message
            // would name Conflict and Response would hold the server's text.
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
                // The response is wrapped together with the text read above.
                ex.Response = new HttpResponseMessageWrapper(_httpResponse, _responseContent);
                if (_shouldTrace)
                {
                    ServiceClientTracing.Error(_invocationId, ex);
                }
                // Released before throwing, since no result is returned.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<Models.FavoriteLocation>();
            // The result holds both messages, still open.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // The body is a single JSON object; JSON null gives a null Body.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.FavoriteLocation>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    // Released before the serialization error is thrown.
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
                // Exit is traced together with the result.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the default location. There are no arguments, no query and no body, and the 200
        /// body is one FavoriteLocation.
        /// </summary>
        public async Task<HttpOperationResponse<Models.FavoriteLocation>> GetDefaultLocationWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Only the token is traced.
                ServiceClientTracing.Enter(_invocationId, this, "GetDefaultLocation", tracingParameters);
            }
            // Resolves to GET api/v1/locations/GetDefaultLocation under BaseUri.
            var _route = Routes["GetDefaultLocation"];
            string url = BaseUri.AbsoluteUri;
            // A base path /svc becomes /svc/ first, so the request goes to
            // /svc/api/v1/locations/GetDefaultLocation.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            if (customHeaders != null)
            {
                foreach(var _header in customHeaders)
                {
                    // A header named in customHeaders replaces any same-named one already on this
                    // request.
                    if (_httpRequest.Headers.Contains(_header.Key))
                    {
                        _httpRequest.Headers.Remove(_header.Key);
                    }
                    _httpRequest.Headers.TryAddWithoutValidation(_header.Key, _header.Value);
                }
            }

            // No body.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // A cancelled token stops the call here, before the network.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // When no default exists, the status alone decides the outcome: a non-200 throws here,
            // while a 200 carrying JSON null returns a result whose Body is null.
            if ((int)_statusCode != 200)
            {
                var ex = new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", _statusCode));
                if (_httpResponse.Content != null) {
                    // The error text is kept for the exception.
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
                // Released before the throw.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<Models.FavoriteLocation>();
            // The result takes over both messages.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // One JSON object becomes the FavoriteLocation.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.FavoriteLocation>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // Wraps the JsonException together with the raw text.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// Makes a restaurant the default by PUTting to a path that ends in restaurantId, with no
        /// body, and returns the FavoriteLocation from the 200 body.
        /// </summary>
        public async Task<HttpOperationResponse<Models.FavoriteLocation>> SetDefaultLocationWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                // Traced as the raw long.
                tracingParameters.Add("restaurantId", restaurantId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SetDefaultLocation", tracingParameters);
            }
            // Resolves to PUT api/v1/locations/SetDefaultLocation/{restaurantId}.
            var _route = Routes["SetDefaultLocation"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Same number-to-path conversion as the add operation: 1001 gives
            // .../SetDefaultLocation/1001.
            _url = _url.Replace("{restaurantId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(restaurantId, SerializationSettings).Trim('"')));

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            // The verb is PUT from Routes, and no content is attached.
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
                    // Header values are passed through unvalidated.
                    _httpRequest.Headers.TryAddWithoutValidation(_header.Key, _header.Value);
                }
            }

            // No body, so nothing to record.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checked before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            // Checked again once the response is in, before any body is read.
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Anything but 200 counts as a failed update and throws.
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
                // Released on failure.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<Models.FavoriteLocation>();
            // Kept open for the caller on success.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // The new default arrives as one JSON object; JSON null gives a null Body.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.FavoriteLocation>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw text is kept in the error.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs CommonSearch with every argument optional. Each non-null argument becomes one query
        /// parameter, always in the order search, userCoordinate, unitMode, page, pageSize,
        /// whatever order the caller named them in.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.LocationShort>>> CommonSearchWithHttpMessagesAsync(string search = default(string), string userCoordinate = default(string), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                // Null arguments are traced too, so the trace shows which ones were left out.
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("search", search);
                tracingParameters.Add("userCoordinate", userCoordinate);
                tracingParameters.Add("unitMode", unitMode);
                tracingParameters.Add("page", page);
                tracingParameters.Add("pageSize", pageSize);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "CommonSearch", tracingParameters);
            }
            // Resolves to GET api/v1/locations/CommonSearch; the route has no placeholders.
            var _route = Routes["CommonSearch"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Parameters are collected first and joined once, so the ? is added only if at least
            // one exists.
            List<string> _queryParameters = new List<string>();
            // Only null is skipped: an empty search string still sends search= with no value.
            if (search != null)
            {
                // Escaped as data, so a search for Main St & 5th becomes
                // search=Main%20St%20%26%205th and the & cannot start a new parameter.
                _queryParameters.Add(string.Format("search={0}", System.Uri.EscapeDataString(search)));
            }
            if (userCoordinate != null)
            {
                // The coordinate text is passed through as given and only escaped; its format is
                // not checked here.
                _queryParameters.Add(string.Format("userCoordinate={0}", System.Uri.EscapeDataString(userCoordinate)));
            }
            if (unitMode != null)
            {
                // unitMode is sent as free text, unchecked.
                _queryParameters.Add(string.Format("unitMode={0}", System.Uri.EscapeDataString(unitMode)));
            }
            if (page != null)
            {
                // Integers go through JSON so their text does not depend on culture: page 2 gives
                // page=2.
                _queryParameters.Add(string.Format("page={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(page, SerializationSettings).Trim('"'))));
            }
            if (pageSize != null)
            {
                // pageSize 20 gives pageSize=20; zero or negative values are sent as they are.
                _queryParameters.Add(string.Format("pageSize={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(pageSize, SerializationSettings).Trim('"'))));
            }
            // Search Pizza with page 1 and pageSize 20 gives ?search=Pizza&page=1&pageSize=20;
            // with every argument null the URL has no query at all.
            if (_queryParameters.Count > 0)
            {
                // Appended after the path has been resolved against BaseUri, so the resolution
                // does not touch the query.
                _url += "?" + string.Join("&", _queryParameters);
            }

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            _httpRequest.Method = new HttpMethod(_route.Method);
            // The built string, query included, becomes the request URI.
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

            // A GET with no body.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            cancellationToken.ThrowIfCancellationRequested();
            // Sent through the HttpClient that the base class holds.
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // A search that fails on the server throws instead of returning an empty list.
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
                // The exception carries the response text read above.
                ex.Response = new HttpResponseMessageWrapper(_httpResponse, _responseContent);
                if (_shouldTrace)
                {
                    ServiceClientTracing.Error(_invocationId, ex);
                }
                // Released before throwing.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<IList<Models.LocationShort>>();
            // Both messages stay open inside the result.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // A page with no matches, sent as [], gives an empty list.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<IList<Models.LocationShort>>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw body text is kept.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs Search with separate address fields, the user's position as latitude and longitude
        /// numbers, unitMode and paging, all optional. Non-null arguments become query parameters
        /// in the order they are declared.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchWithHttpMessagesAsync(string name = default(string), string address = default(string), string zipCode = default(string), string city = default(string), string state = default(string), string country = default(string), double? userCoordinateLatitude = default(double?), double? userCoordinateLongitude = default(double?), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("name", name);
                tracingParameters.Add("address", address);
                tracingParameters.Add("zipCode", zipCode);
                tracingParameters.Add("city", city);
                tracingParameters.Add("state", state);
                tracingParameters.Add("country", country);
                // The coordinates are traced as nullable doubles.
                tracingParameters.Add("userCoordinateLatitude", userCoordinateLatitude);
                tracingParameters.Add("userCoordinateLongitude", userCoordinateLongitude);
                tracingParameters.Add("unitMode", unitMode);
                tracingParameters.Add("page", page);
                tracingParameters.Add("pageSize", pageSize);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "Search", tracingParameters);
            }
            // Resolves to GET api/v1/locations/Search.
            var _route = Routes["Search"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            List<string> _queryParameters = new List<string>();
            // Only filled-in fields are sent: passing just city and country gives
            // ?city=...&country=... and nothing else.
            if (name != null)
            {
                _queryParameters.Add(string.Format("name={0}", System.Uri.EscapeDataString(name)));
            }
            if (address != null)
            {
                // Spaces and commas in an address are percent-encoded.
                _queryParameters.Add(string.Format("address={0}", System.Uri.EscapeDataString(address)));
            }
            if (zipCode != null)
            {
                // Sent as text, so leading zeros in a postal code survive.
                _queryParameters.Add(string.Format("zipCode={0}", System.Uri.EscapeDataString(zipCode)));
            }
            if (city != null)
            {
                _queryParameters.Add(string.Format("city={0}", System.Uri.EscapeDataString(city)));
            }
            if (state != null)
            {
                _queryParameters.Add(string.Format("state={0}", System.Uri.EscapeDataString(state)));
            }
            if (country != null)
            {
                _queryParameters.Add(string.Format("country={0}", System.Uri.EscapeDataString(country)));
            }
            if (userCoordinateLatitude != null)
            {
                // Doubles go through JSON, so the decimal separator never depends on the device
                // culture: 52.25 gives 52.25, where ToString in a comma-decimal culture would give
                // 52,25. A whole value such as 21 is written as 21.0.
                _queryParameters.Add(string.Format("userCoordinateLatitude={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(userCoordinateLatitude, SerializationSettings).Trim('"'))));
            }
            if (userCoordinateLongitude != null)
            {
                // Latitude and longitude are handled independently: passing only one sends only
                // one.
                _queryParameters.Add(string.Format("userCoordinateLongitude={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(userCoordinateLongitude, SerializationSettings).Trim('"'))));
            }
            if (unitMode != null)
            {
                _queryParameters.Add(string.Format("unitMode={0}", System.Uri.EscapeDataString(unitMode)));
            }
            if (page != null)
            {
                // Paging numbers are written as in the other searches: page 3 gives page=3.
                _queryParameters.Add(string.Format("page={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(page, SerializationSettings).Trim('"'))));
            }
            if (pageSize != null)
            {
                _queryParameters.Add(string.Format("pageSize={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(pageSize, SerializationSettings).Trim('"'))));
            }
            // Added only if at least one argument was given; a call with no arguments requests
            // Search with no query.
            if (_queryParameters.Count > 0)
            {
                _url += "?" + string.Join("&", _queryParameters);
            }

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            _httpRequest.Method = new HttpMethod(_route.Method);
            // The URI is built from the full string, query included.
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

            // No body.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Cancellation is checked before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            // And again after the response arrives.
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Every status other than 200 throws.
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
                // Released before the throw.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<IList<Models.LocationShort>>();
            // The result takes over both messages.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // A list of short locations; JSON null gives a null Body.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<IList<Models.LocationShort>>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw text is kept.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs SearchByRadius with centerCoordinate as a path segment, and radius, userCoordinate,
        /// unitMode and paging as optional query parameters.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchByRadiusWithHttpMessagesAsync(string centerCoordinate, long? radius = default(long?), string userCoordinate = default(string), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Checked before tracing or any request work, so a null centre throws
            // ValidationException without touching the network. An empty string passes this check
            // and leaves the last path segment empty.
            if (centerCoordinate == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "centerCoordinate");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                // The required argument is traced first.
                tracingParameters.Add("centerCoordinate", centerCoordinate);
                tracingParameters.Add("radius", radius);
                tracingParameters.Add("userCoordinate", userCoordinate);
                tracingParameters.Add("unitMode", unitMode);
                tracingParameters.Add("page", page);
                tracingParameters.Add("pageSize", pageSize);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SearchByRadius", tracingParameters);
            }
            // Resolves to GET api/v1/locations/SearchByRadius/{centerCoordinate}.
            var _route = Routes["SearchByRadius"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The coordinate is escaped as one segment: a comma or slash inside it is
            // percent-encoded, so a slash cannot split the path into extra segments.
            _url = _url.Replace("{centerCoordinate}", System.Uri.EscapeDataString(centerCoordinate));
            List<string> _queryParameters = new List<string>();
            if (radius != null)
            {
                // radius 5000 gives radius=5000; a null radius is simply omitted.
                _queryParameters.Add(string.Format("radius={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(radius, SerializationSettings).Trim('"'))));
            }
            if (userCoordinate != null)
            {
                // The user's position is optional text, escaped as given.
                _queryParameters.Add(string.Format("userCoordinate={0}", System.Uri.EscapeDataString(userCoordinate)));
            }
            if (unitMode != null)
            {
                _queryParameters.Add(string.Format("unitMode={0}", System.Uri.EscapeDataString(unitMode)));
            }
            if (page != null)
            {
                // Paging works as in the other searches.
                _queryParameters.Add(string.Format("page={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(page, SerializationSettings).Trim('"'))));
            }
            if (pageSize != null)
            {
                _queryParameters.Add(string.Format("pageSize={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(pageSize, SerializationSettings).Trim('"'))));
            }
            // With only radius 1000 set, the query is ?radius=1000.
            if (_queryParameters.Count > 0)
            {
                _url += "?" + string.Join("&", _queryParameters);
            }

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            _httpRequest.Method = new HttpMethod(_route.Method);
            // Path and query together form the request URI.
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

            // No body.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checked before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Any status other than 200 throws.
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
                // Released on failure.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<IList<Models.LocationShort>>();
            // The result takes over the messages.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // A JSON array of short locations.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<IList<Models.LocationShort>>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw text is kept.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs SearchByRegion with two required path segments, centerCoordinate then coordinates,
        /// and an optional user position, unit mode and paging in the query.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchByRegionWithHttpMessagesAsync(string centerCoordinate, string coordinates, string userCoordinate = default(string), string unitMode = default(string), int? page = default(int?), int? pageSize = default(int?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Checked before coordinates, so when both are null the error names centerCoordinate.
            if (centerCoordinate == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "centerCoordinate");
            }
            // The second required segment; null throws before any request work.
            if (coordinates == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "coordinates");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("centerCoordinate", centerCoordinate);
                tracingParameters.Add("coordinates", coordinates);
                tracingParameters.Add("userCoordinate", userCoordinate);
                tracingParameters.Add("unitMode", unitMode);
                tracingParameters.Add("page", page);
                tracingParameters.Add("pageSize", pageSize);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SearchByRegion", tracingParameters);
            }
            // Resolves to GET api/v1/locations/SearchByRegion/{centerCoordinate}/{coordinates}.
            var _route = Routes["SearchByRegion"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Escaping turns any braces in the value into percent codes, so the value cannot
            // introduce a {coordinates} text for the next Replace to fill.
            _url = _url.Replace("{centerCoordinate}", System.Uri.EscapeDataString(centerCoordinate));
            // The region text stays one segment even if it holds commas, spaces or slashes,
            // because all of them are escaped.
            _url = _url.Replace("{coordinates}", System.Uri.EscapeDataString(coordinates));
            List<string> _queryParameters = new List<string>();
            if (userCoordinate != null)
            {
                // The optional parameters follow the same null-skipping rule as the other
                // searches.
                _queryParameters.Add(string.Format("userCoordinate={0}", System.Uri.EscapeDataString(userCoordinate)));
            }
            if (unitMode != null)
            {
                _queryParameters.Add(string.Format("unitMode={0}", System.Uri.EscapeDataString(unitMode)));
            }
            if (page != null)
            {
                // page 1 gives page=1.
                _queryParameters.Add(string.Format("page={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(page, SerializationSettings).Trim('"'))));
            }
            if (pageSize != null)
            {
                _queryParameters.Add(string.Format("pageSize={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(pageSize, SerializationSettings).Trim('"'))));
            }
            // No ? is added when all optional arguments are null.
            if (_queryParameters.Count > 0)
            {
                _url += "?" + string.Join("&", _queryParameters);
            }

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            _httpRequest.Method = new HttpMethod(_route.Method);
            // The full URI, with both segments filled.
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

            // No body.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checked before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Any status other than 200 throws.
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
                // Released on failure.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<IList<Models.LocationShort>>();
            // The result takes over the messages.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // A list of short locations.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<IList<Models.LocationShort>>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw text is kept.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs the delivery-address model as JSON and returns the short locations from the 200
        /// body; there are no path placeholders and no query parameters.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchByDeliveryAddressWithHttpMessagesAsync(Models.LocationDeliveryAddressSearchParams model = default(Models.LocationDeliveryAddressSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                // The model is traced as the object.
                tracingParameters.Add("model", model);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SearchByDeliveryAddress", tracingParameters);
            }
            // Resolves to POST api/v1/locations/SearchByDeliveryAddress.
            var _route = Routes["SearchByDeliveryAddress"];
            string url = BaseUri.AbsoluteUri;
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

            // Keeps the JSON that was sent, for the error path.
            string _requestContent = null;
            // A null model sends a POST with no content and no Content-Type.
            if(model != null)
            {
                // Null properties of the model are left out of the JSON.
                _requestContent = SafeJsonConvert.SerializeObject(model, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                // Marks the body as UTF-8 JSON.
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checked once the body is ready and before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Any status other than 200 throws, and the request wrapper in the exception then
            // includes the JSON that was sent.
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
                // Released on failure.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<IList<Models.LocationShort>>();
            // The result takes over the messages.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // A JSON array of short locations.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<IList<Models.LocationShort>>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw text is kept.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the full Location for one restaurant id, which goes into the path; there is no
        /// query and no body.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Location>> GetLocationByRestaurantIdWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("restaurantId", restaurantId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetLocationByRestaurantId", tracingParameters);
            }
            // Resolves to GET api/v1/locations/GetLocationByRestaurantId/{restaurantId}.
            var _route = Routes["GetLocationByRestaurantId"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // 42 gives .../GetLocationByRestaurantId/42; as a long, the id cannot be null and is
            // not validated.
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

            // No body.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checked before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // An unknown id succeeds only if the server still answers 200; any other status throws
            // here.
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
                // Released on failure.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<Models.Location>();
            // The result takes over the messages.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // One JSON object read as the full Location model.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.Location>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw text is kept.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// Same request shape as the full lookup, but the route and the body type differ: the 200
        /// body is read as LocationShort.
        /// </summary>
        public async Task<HttpOperationResponse<Models.LocationShort>> GetLocationShortByRestaurantIdWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("restaurantId", restaurantId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetLocationShortByRestaurantId", tracingParameters);
            }
            // Resolves to GET api/v1/locations/GetLocationShortByRestaurantId/{restaurantId}.
            var _route = Routes["GetLocationShortByRestaurantId"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The id becomes path text: 7 gives .../GetLocationShortByRestaurantId/7.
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

            // No body.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checked before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Any status other than 200 throws.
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
                // Released on failure.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<Models.LocationShort>();
            // The result takes over the messages.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // One JSON object read as LocationShort.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.LocationShort>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw text is kept.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the full Locations for several restaurant ids, sent together as one comma-separated
        /// query value.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.Location>>> GetLocationsByRestaurantIdsWithHttpMessagesAsync(IList<long> ids, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null list throws ValidationException before anything else; an empty list is
            // allowed.
            if (ids == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ids");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                // The list is traced as the object.
                tracingParameters.Add("ids", ids);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetLocationsByRestaurantIds", tracingParameters);
            }
            // Resolves to GET api/v1/locations/GetLocationsByRestaurantIds.
            var _route = Routes["GetLocationsByRestaurantIds"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            List<string> _queryParameters = new List<string>();
            // Because of the check at the top, ids always reaches the query, even when the list is
            // empty.
            if (ids != null)
            {
                // The ids are joined with commas before escaping: ids 1, 2 and 3 give 1,2,3, which
                // is sent as 1%2C2%2C3. An empty list gives ids= with no value.
                _queryParameters.Add(string.Format("ids={0}", System.Uri.EscapeDataString(string.Join(",", ids))));
            }
            if (_queryParameters.Count > 0)
            {
                // The query holds exactly one parameter here.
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

            // No body.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checked before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Any status other than 200 throws.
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
                // Released on failure.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<IList<Models.Location>>();
            // The result takes over the messages.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // A JSON array of full Location models.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<IList<Models.Location>>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw text is kept.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// Same as the full batch lookup, but on its own route, and the 200 body is read as a list
        /// of LocationShort.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.LocationShort>>> GetLocationsShortByRestaurantIdsWithHttpMessagesAsync(IList<long> ids, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null list is rejected up front; an empty one is allowed.
            if (ids == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ids");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("ids", ids);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetLocationsShortByRestaurantIds", tracingParameters);
            }
            // Resolves to GET api/v1/locations/GetLocationsShortByRestaurantIds.
            var _route = Routes["GetLocationsShortByRestaurantIds"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            List<string> _queryParameters = new List<string>();
            if (ids != null)
            {
                // ids 10 and 20 give ids=10%2C20.
                _queryParameters.Add(string.Format("ids={0}", System.Uri.EscapeDataString(string.Join(",", ids))));
            }
            if (_queryParameters.Count > 0)
            {
                // One parameter, appended after the resolved path.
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

            // No body.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checked before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Any status other than 200 throws.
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
                // Released on failure.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<IList<Models.LocationShort>>();
            // The result takes over the messages.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // A JSON array of short locations.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<IList<Models.LocationShort>>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw text is kept.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs a location by its external id, which goes into the path; the 200 body is read as
        /// LocationShort.
        /// </summary>
        public async Task<HttpOperationResponse<Models.LocationShort>> GetLocationByExternalIdWithHttpMessagesAsync(string externalId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null id throws ValidationException before any request work; an empty string passes
            // and leaves the last segment empty.
            if (externalId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "externalId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("externalId", externalId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetLocationByExternalId", tracingParameters);
            }
            // Resolves to GET api/v1/locations/GetLocationByExternalId/{externalId}.
            var _route = Routes["GetLocationByExternalId"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Escaped as one segment, so an id containing a slash or a space stays in one segment
            // as %2F or %20.
            _url = _url.Replace("{externalId}", System.Uri.EscapeDataString(externalId));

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

            // No body.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checked before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Any status other than 200 throws.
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
                // Released on failure.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<Models.LocationShort>();
            // The result takes over the messages.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // One JSON object read as LocationShort.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.LocationShort>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw text is kept.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// Same request shape as the other external-id lookup, on its own route; the 200 body is
        /// read as LocationShort.
        /// </summary>
        public async Task<HttpOperationResponse<Models.LocationShort>> GetLocationShortByExternalIdWithHttpMessagesAsync(string externalId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null id is rejected before any request work.
            if (externalId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "externalId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("externalId", externalId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetLocationShortByExternalId", tracingParameters);
            }
            // Resolves to GET api/v1/locations/GetLocationShortByExternalId/{externalId}.
            var _route = Routes["GetLocationShortByExternalId"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // An id such as AB 12 becomes AB%2012 in the path.
            _url = _url.Replace("{externalId}", System.Uri.EscapeDataString(externalId));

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

            // No body.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checked before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Any status other than 200 throws.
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
                // Released on failure.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<Models.LocationShort>();
            // The result takes over the messages.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // One JSON object read as LocationShort.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.LocationShort>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw text is kept.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the distance between two coordinates, both required path segments, with optional
        /// travelMode, unitMode and language query parameters; the 200 body is a DistanceMatrix.
        /// </summary>
        public async Task<HttpOperationResponse<Models.DistanceMatrix>> GetDistanceToLocationWithHttpMessagesAsync(string originCoordinate, string destinationCoordinate, string travelMode = default(string), string unitMode = default(string), string language = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The origin is checked first, so when both are null the error names originCoordinate.
            if (originCoordinate == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "originCoordinate");
            }
            // The destination is checked second, still before any request work.
            if (destinationCoordinate == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "destinationCoordinate");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("originCoordinate", originCoordinate);
                tracingParameters.Add("destinationCoordinate", destinationCoordinate);
                tracingParameters.Add("travelMode", travelMode);
                tracingParameters.Add("unitMode", unitMode);
                tracingParameters.Add("language", language);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetDistanceToLocation", tracingParameters);
            }
            // Resolves to GET
            // api/v1/locations/GetDistanceToLocation/{originCoordinate}/{destinationCoordinate}.
            var _route = Routes["GetDistanceToLocation"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Replaced first; escaping removes braces, so the origin value cannot inject a
            // destination placeholder.
            _url = _url.Replace("{originCoordinate}", System.Uri.EscapeDataString(originCoordinate));
            // Each coordinate stays a single segment even if it contains a comma or a slash.
            _url = _url.Replace("{destinationCoordinate}", System.Uri.EscapeDataString(destinationCoordinate));
            List<string> _queryParameters = new List<string>();
            // travelMode, unitMode and language are free text, each sent only when not null.
            if (travelMode != null)
            {
                _queryParameters.Add(string.Format("travelMode={0}", System.Uri.EscapeDataString(travelMode)));
            }
            if (unitMode != null)
            {
                _queryParameters.Add(string.Format("unitMode={0}", System.Uri.EscapeDataString(unitMode)));
            }
            if (language != null)
            {
                // language is passed through as given and only escaped.
                _queryParameters.Add(string.Format("language={0}", System.Uri.EscapeDataString(language)));
            }
            if (_queryParameters.Count > 0)
            {
                // With only travelMode and language set, the query is
                // ?travelMode=...&language=..., with unitMode skipped.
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

            // No body.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checked before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Any status other than 200 throws.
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
                // Released on failure.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<Models.DistanceMatrix>();
            // The result takes over the messages.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // The distance result as one JSON object; JSON null gives a null Body.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.DistanceMatrix>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw text is kept.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// Same inputs and URL rules as the distance operation, on its own route; the 200 body is
        /// read as a RouteMatrix.
        /// </summary>
        public async Task<HttpOperationResponse<Models.RouteMatrix>> GetRouteToLocationWithHttpMessagesAsync(string originCoordinate, string destinationCoordinate, string travelMode = default(string), string unitMode = default(string), string language = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The origin is checked first.
            if (originCoordinate == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "originCoordinate");
            }
            // The destination is checked second.
            if (destinationCoordinate == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "destinationCoordinate");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("originCoordinate", originCoordinate);
                tracingParameters.Add("destinationCoordinate", destinationCoordinate);
                tracingParameters.Add("travelMode", travelMode);
                tracingParameters.Add("unitMode", unitMode);
                tracingParameters.Add("language", language);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetRouteToLocation", tracingParameters);
            }
            // Resolves to GET
            // api/v1/locations/GetRouteToLocation/{originCoordinate}/{destinationCoordinate}.
            var _route = Routes["GetRouteToLocation"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Both coordinates are escaped as single segments, origin first.
            _url = _url.Replace("{originCoordinate}", System.Uri.EscapeDataString(originCoordinate));
            _url = _url.Replace("{destinationCoordinate}", System.Uri.EscapeDataString(destinationCoordinate));
            List<string> _queryParameters = new List<string>();
            // Optional parameters are added in the order travelMode, unitMode, language.
            if (travelMode != null)
            {
                _queryParameters.Add(string.Format("travelMode={0}", System.Uri.EscapeDataString(travelMode)));
            }
            if (unitMode != null)
            {
                _queryParameters.Add(string.Format("unitMode={0}", System.Uri.EscapeDataString(unitMode)));
            }
            if (language != null)
            {
                _queryParameters.Add(string.Format("language={0}", System.Uri.EscapeDataString(language)));
            }
            if (_queryParameters.Count > 0)
            {
                // Appended only when at least one optional parameter was given.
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

            // No body.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checked before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Any status other than 200 throws.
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
                // Released on failure.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<Models.RouteMatrix>();
            // The result takes over the messages.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // The route result as one JSON object.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.RouteMatrix>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw text is kept.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is traced on success.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// DELETEs the favourite for restaurantId, which goes into the path, and returns an
        /// HttpOperationResponse with no body type; success shows only as the 200 status.
        /// </summary>
        public async Task<HttpOperationResponse> DeleteFavoriteLocationsWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                // Traced as the raw long.
                tracingParameters.Add("restaurantId", restaurantId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "DeleteFavoriteLocations", tracingParameters);
            }
            // Resolves to DELETE api/v1/locations/DeleteFavoriteLocations/{restaurantId}.
            var _route = Routes["DeleteFavoriteLocations"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // 42 gives .../DeleteFavoriteLocations/42.
            _url = _url.Replace("{restaurantId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(restaurantId, SerializationSettings).Trim('"')));

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            // DELETE from Routes, with no content.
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

            // No body.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checked before sending.
            cancellationToken.ThrowIfCancellationRequested();
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // A delete that the server answers with 204, or with any other status but 200, throws
            // here.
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
                // Released on failure.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse();
            // Any response body is never read; the result carries only the request and the open
            // response.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            if (_shouldTrace)
            {
                // Exit is traced with the body-less result.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }
    }
}
