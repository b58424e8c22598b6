/*
 * Sends each users-service operation as one HTTP request over the HttpClient held by the
 * ServiceClient base and turns the reply into an HttpOperationResponse. Every operation takes the
 * same path: an optional trace entry, a route lookup in Routes, a URL built from BaseUri, headers
 * and an optional JSON body, the send, then a status check. A status other than 200 throws
 * HttpOperationException after the request and response are disposed. A 200 yields a result whose
 * body is parsed with DeserializationSettings, kept as text, or left out. All constructors run
 * Initialize, which sets the localhost address and both JSON settings shared by every call.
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

namespace WelneRo.ZalnoRel.Platform.Client.Services.UsersService
{
    /// <summary>
    /// Instances come only from the internal constructors below, and each one holds its own BaseUri
    /// and settings. The HttpClient and its handler chain belong to the ServiceClient base, which
    /// sends every request.
    /// </summary>
    public class UsersServiceAPI : ServiceClient<UsersServiceAPI>, IUsersServiceAPI
    {
        /// <summary>
        /// Every operation reads this again, so assigning a new address redirects all later calls.
        /// A null value makes the next call throw NullReferenceException on AbsoluteUri.
        /// </summary>
        public System.Uri BaseUri { get; set; }
        /// <summary>
        /// Only the operations that send a model body use this: SignIn, SignInSocial,
        /// CompleteSignIn, CompleteSignInSocial, SignUp and ForgotPassword. The private setter
        /// means only Initialize assigns it, though callers can still change the returned object's
        /// properties.
        /// </summary>
        public JsonSerializerSettings SerializationSettings { get; private set; }
        /// <summary>
        /// Applied to every 200 body that is parsed into a model. Health, Logout and ForgotPassword
        /// never use it because they parse nothing.
        /// </summary>
        public JsonSerializerSettings DeserializationSettings { get; private set; }

        /// <summary>
        /// Method and path, relative to BaseUri, of each operation; a {name} segment takes the
        /// argument of that name, escaped. Other simple arguments go in the query string, models
        /// in a JSON body. Only 200 succeeds.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, (string Method, string Path)> Routes = new Dictionary<string, (string Method, string Path)>
        {
            { "ErrorResponse", ("GET", "api/v1/users/ErrorResponse") },
            { "UserDataMissingErrorResponse", ("GET", "api/v1/users/UserDataMissingErrorResponse") },
            { "Health", ("GET", "api/v1/users/Health") },
            { "SignInGuest", ("POST", "api/v1/users/SignInGuest") },
            { "SignIn", ("POST", "api/v1/users/SignIn") },
            { "SignInServiceAccount", ("POST", "api/v1/users/SignInServiceAccount") },
            { "SignInSocial", ("POST", "api/v1/users/SignInSocial") },
            { "CompleteSignIn", ("POST", "api/v1/users/CompleteSignIn") },
            { "CompleteSignInSocial", ("POST", "api/v1/users/CompleteSignInSocial") },
            { "SignUp", ("POST", "api/v1/users/SignUp") },
            { "Refresh", ("POST", "api/v1/users/Refresh") },
            { "Logout", ("POST", "api/v1/users/Logout") },
            { "ForgotPassword", ("POST", "api/v1/users/ForgotPassword") },
        };

        /// <summary>
        /// When disposeHttpClient is true, disposing this instance also disposes httpClient, which
        /// PlatformClient shares across all services.
        /// </summary>
        internal UsersServiceAPI(HttpClient httpClient, bool disposeHttpClient) : base(httpClient, disposeHttpClient)
        {
            // Every constructor reaches Initialize, either directly or through a chained
            // constructor, so BaseUri and both settings objects are set before any operation can
            // run.
            Initialize();
        }
        /// <summary>
        /// The ServiceClient base builds its own HttpClient, with these handlers in front of its
        /// default root handler.
        /// </summary>
        internal UsersServiceAPI(params DelegatingHandler[] handlers) : base(handlers)
        {
            Initialize();
        }
        /// <summary>
        /// Works like the handler-only form, except that the given root handler sits at the end of
        /// the chain and does the actual sending.
        /// </summary>
        internal UsersServiceAPI(HttpClientHandler rootHandler, params DelegatingHandler[] handlers) : base(rootHandler, handlers)
        {
            Initialize();
        }
        /// <summary>
        /// Initialize runs first through this(handlers), so the given baseUri overrides the
        /// localhost default.
        /// </summary>
        internal UsersServiceAPI(System.Uri baseUri, params DelegatingHandler[] handlers) : this(handlers)
        {
            // A null baseUri throws here instead of silently keeping the localhost address that
            // Initialize set.
            if (baseUri == null)
            {
                throw new ArgumentNullException("baseUri");
            }
            BaseUri = baseUri;
        }
        /// <summary>
        /// Takes a root handler, delegating handlers and a base address together. Initialize runs
        /// in the chained constructor before BaseUri is overwritten, as in the constructor above.
        /// </summary>
        internal UsersServiceAPI(System.Uri baseUri, HttpClientHandler rootHandler, params DelegatingHandler[] handlers) : this(rootHandler, handlers)
        {
            if (baseUri == null)
            {
                throw new ArgumentNullException("baseUri");
            }
            BaseUri = baseUri;
        }
        private void Initialize()
        {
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
            // Matches the serialization settings except for indentation, which only affects
            // output. With NullValueHandling.Ignore, a JSON null leaves the model property at its
            // default instead of assigning null. The converter reads durations back, so "PT1H30M"
            // becomes 90 minutes.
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
        /// Sends GET to the ErrorResponse route and returns the 200 body parsed as an ErrorResponse
        /// model, so an error description arrives here as ordinary data. Any other status throws
        /// HttpOperationException, and malformed JSON on a 200 throws SerializationException.
        /// </summary>
        public async Task<HttpOperationResponse<Models.ErrorResponse>> ErrorResponseMethodWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Read once per call, so the Enter, request, response and Exit or Error records of one
            // call are either all written or all skipped, even if tracing is switched during the
            // await.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                // One id per call links all of this call's trace records; with tracing off it
                // stays null and is never used.
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "ErrorResponseMethod", tracingParameters);
            }
            // The key ErrorResponse differs from the trace name ErrorResponseMethod. A key missing
            // from Routes throws KeyNotFoundException here, before any request exists.
            var _route = Routes["ErrorResponse"];
            // AbsoluteUri gives the escaped form of the base address, and that form is what the
            // route is resolved against.
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            // The verb comes from Routes, so changing the table changes the request method without
            // touching this method.
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            if (customHeaders != null)
            {
                foreach(var _header in customHeaders)
                {
                    // Removing first makes the caller's values replace any header of the same name
                    // instead of adding to it. TryAddWithoutValidation skips format checks. It
                    // returns false, dropping the entry, for a name the request header collection
                    // refuses, such as a content header.
                    if (_httpRequest.Headers.Contains(_header.Key))
                    {
                        _httpRequest.Headers.Remove(_header.Key);
                    }
                    _httpRequest.Headers.TryAddWithoutValidation(_header.Key, _header.Value);
                }
            }

            // Stays null because this GET carries no body; the exception wrapper below records it
            // that way.
            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // A token that is already cancelled stops the call here, before anything is sent.
            cancellationToken.ThrowIfCancellationRequested();
            // Goes through the HttpClient of the ServiceClient base, so every delegating handler
            // given to the constructor sees the request first.
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            // Checked again after the reply, so a cancellation during the send throws
            // OperationCanceledException instead of returning a result or an HTTP error.
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // Only exactly 200 counts as success. A 201 or 204 also lands here and throws, with
            // the status name in the message.
            if ((int)_statusCode != 200)
            {
                var ex = new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", _statusCode));
                if (_httpResponse.Content != null) {
                    // Read before the response is disposed below, so the exception can still hand
                    // the service's error text to the caller. A response with no content gives an
                    // empty string.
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
                // Both messages are disposed before the throw. A catcher must therefore use
                // ex.Request and ex.Response, which carry the content strings captured above,
                // rather than the live messages.
                _httpRequest.Dispose();
                if (_httpResponse != null)
                {
                    _httpResponse.Dispose();
                }
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<Models.ErrorResponse>();
            // On success the result takes the undisposed request and response. The caller owns
            // them and releases both by disposing the returned HttpOperationResponse.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                // The whole body is read as text first, so a parse failure can report exactly what
                // arrived.
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // SafeJsonConvert returns null for an empty or whitespace body, so a 200 with
                    // no content gives a null Body rather than an exception.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.ErrorResponse>(_responseContent, DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    // The result that would have owned the messages is abandoned when this throws,
                    // so they are disposed here.
                    _httpRequest.Dispose();
                    if (_httpResponse != null)
                    {
                        _httpResponse.Dispose();
                    }
                    // The raw text travels on the exception, which lets a caller see which
                    // response failed to parse.
                    throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
                }
            }
            if (_shouldTrace)
            {
                // Exit is written only on this successful path, with the finished result.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// Follows the same flow as ErrorResponseMethod against the UserDataMissingErrorResponse
        /// route, and parses the 200 body into CompleteSignInUserInformationErrorResponseExtended.
        /// </summary>
        public async Task<HttpOperationResponse<Models.CompleteSignInUserInformationErrorResponseExtended>> UserDataMissingErrorResponseWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "UserDataMissingErrorResponse", tracingParameters);
            }
            // Here the route key and the trace name are the same string, unlike ErrorResponse and
            // ForgotPassword.
            var _route = Routes["UserDataMissingErrorResponse"];
            string url = BaseUri.AbsoluteUri;
            // This is a GET with no query string, so the resolved route is the whole request
            // address.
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
                    // Each entry's list becomes one header with several values; a list holding "a"
                    // and "b" sends both values under the one name.
                    _httpRequest.Headers.TryAddWithoutValidation(_header.Key, _header.Value);
                }
            }

            string _requestContent = null;
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            cancellationToken.ThrowIfCancellationRequested();
            // ConfigureAwait(false) lets the rest of the method run on any thread, and nothing
            // after the await depends on the caller's context.
            _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // The code is compared as an int, so values with no HttpStatusCode name, such as 299,
            // are also rejected.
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
                // Nothing disposable is left behind by this throw, because both messages were
                // released just above.
                throw ex;
            }
            // Create Result
            var _result = new HttpOperationResponse<Models.CompleteSignInUserInformationErrorResponseExtended>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // DeserializationSettings converts dates in the reply to UTC DateTime values
                    // and reads durations from ISO 8601 text.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.CompleteSignInUserInformationErrorResponseExtended>(_responseContent, DeserializationSettings);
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
                // Exit receives the finished result, so a trace listener sees the parsed body.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the Health route and returns the 200 body as raw text. Nothing is parsed, so no
        /// SerializationException can occur on success.
        /// </summary>
        public async Task<HttpOperationResponse<string>> HealthWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "Health", tracingParameters);
            }
            var _route = Routes["Health"];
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
            // An unhealthy reply therefore arrives as HttpOperationException carrying the response
            // text, never as a result holding a failure value.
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
                // A JSON string such as "ok" in quotes keeps its quotes in Body. An empty reply
                // gives an empty string rather than null.
                _result.Body = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
            if (_shouldTrace)
            {
                // Exit is written only when a 200 was received and read.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs to SignInGuest with no body and no arguments of its own, and parses the 200 reply
        /// into AuthenticationResult.
        /// </summary>
        public async Task<HttpOperationResponse<Models.AuthenticationResult>> SignInGuestWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SignInGuest", tracingParameters);
            }
            var _route = Routes["SignInGuest"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            // This POST has no content, so no body bytes and no content headers go out unless a
            // handler in the pipeline adds them.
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

            // Null because nothing is serialized, so error wrappers for this call show no request
            // body.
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
            // A rejected guest sign-in comes back as HttpOperationException; the status is in the
            // message text and the body in ex.Response.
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
            var _result = new HttpOperationResponse<Models.AuthenticationResult>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // A malformed reply is rewrapped below as SerializationException; a
                    // well-formed one fills the model by the rules in DeserializationSettings.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.AuthenticationResult>(_responseContent, DeserializationSettings);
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
                // The same invocation id closes the trace that the Enter call above opened.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs SignInParameters as JSON to SignIn and returns the parsed AuthenticationResult.
        /// After the body is added, the flow matches SignInGuest.
        /// </summary>
        public async Task<HttpOperationResponse<Models.AuthenticationResult>> SignInWithHttpMessagesAsync(Models.SignInParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Checked before tracing and before any request is built, so a null body throws
            // ValidationException with no trace record and nothing sent.
            if (body == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "body");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                // The model object is handed to the trace listener as passed, before
                // serialization.
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SignIn", tracingParameters);
            }
            var _route = Routes["SignIn"];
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

            string _requestContent = null;
            if(body != null)
            {
                // Serialized with indentation, so the sent text and _requestContent hold the same
                // multi-line JSON. Null properties are left out rather than written as null, and
                // DateTime values are written as UTC.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                // UTF-8 here matches the charset declared in the content type on the next line.
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                // Replaces the text/plain type that StringContent assigns by default, so the
                // service receives application/json.
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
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
                // Unlike the calls without a body, this wrapper carries the serialized JSON, so a
                // failure shows both what was sent and what came back.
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
            var _result = new HttpOperationResponse<Models.AuthenticationResult>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // SignIn, SignInSocial, CompleteSignIn, CompleteSignInSocial, SignUp and
                    // Refresh all parse into AuthenticationResult, so a change to that model
                    // affects all of them at once.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.AuthenticationResult>(_responseContent, DeserializationSettings);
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
                // Exit is reached only after a 200 whose body parsed without a JsonException.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs to SignInServiceAccount with no body and adds no headers of its own. Only
        /// customHeaders and the HttpClient pipeline add anything to the request before it is sent.
        /// </summary>
        public async Task<HttpOperationResponse<Models.AuthenticationResult>> SignInServiceAccountWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SignInServiceAccount", tracingParameters);
            }
            var _route = Routes["SignInServiceAccount"];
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
                    // Header names compare without regard to case but the dictionary keys do not.
                    // Keys such as "X-A" and "x-a" therefore target one header, and the one
                    // enumerated later replaces the other.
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
            // Every path out of this block throws, so the code below runs only for a 200.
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
            var _result = new HttpOperationResponse<Models.AuthenticationResult>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // A malformed 200 reply becomes SerializationException after both messages are
                    // disposed.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.AuthenticationResult>(_responseContent, DeserializationSettings);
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
        /// POSTs SignInSocialParameters to SignInSocial, with the same validation, serialization
        /// and parsing as SignIn.
        /// </summary>
        public async Task<HttpOperationResponse<Models.AuthenticationResult>> SignInSocialWithHttpMessagesAsync(Models.SignInSocialParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (body == null)
            {
                // The name "body" is what the ValidationException reports as the target of the
                // CannotBeNull rule.
                throw new ValidationException(ValidationRules.CannotBeNull, "body");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SignInSocial", tracingParameters);
            }
            var _route = Routes["SignInSocial"];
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

            string _requestContent = null;
            if(body != null)
            {
                // Serialization happens before the send, so a model that cannot be written fails
                // here, after Enter but before SendRequest is traced and with nothing sent.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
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
                // The response wrapper holds the error text read above, and the request wrapper
                // holds the JSON that was sent.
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
            var _result = new HttpOperationResponse<Models.AuthenticationResult>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // The parsed model becomes Body; parse failures leave through the catch below
                    // with the raw text.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.AuthenticationResult>(_responseContent, DeserializationSettings);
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
        /// POSTs SignInSocialCommonParameters to CompleteSignIn and, when apiVersion is set, adds
        /// it to the query string. It is the only operation here that sends a query argument.
        /// </summary>
        public async Task<HttpOperationResponse<Models.AuthenticationResult>> CompleteSignInWithHttpMessagesAsync(Models.SignInSocialCommonParameters body, string apiVersion = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (body == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "body");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                // Traced even when null, so the trace listener always sees an apiVersion entry.
                tracingParameters.Add("apiVersion", apiVersion);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "CompleteSignIn", tracingParameters);
            }
            var _route = Routes["CompleteSignIn"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Query pieces are gathered first and joined once, so the question mark is added only
            // when at least one piece exists.
            List<string> _queryParameters = new List<string>();
            if (apiVersion != null)
            {
                // Escaped as a data string: apiVersion "x y" becomes api-version=x%20y, and the
                // address ends in CompleteSignIn?api-version=x%20y. An empty string still adds
                // api-version= with no value, while null adds nothing.
                _queryParameters.Add(string.Format("api-version={0}", System.Uri.EscapeDataString(apiVersion)));
            }
            if (_queryParameters.Count > 0)
            {
                // Added to the address after resolution. A query carried by BaseUri is dropped
                // during the resolution above, so this is the only query sent.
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
            if(body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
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
            // The request wrapper's address includes the api-version query, so an error report
            // shows which value was sent.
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
            var _result = new HttpOperationResponse<Models.AuthenticationResult>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // Parsed into the same AuthenticationResult model as the sign-in calls.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.AuthenticationResult>(_responseContent, DeserializationSettings);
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
                // Exit closes the trace for this call, which included apiVersion among its
                // parameters.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// Takes the same body model as CompleteSignIn but posts it to CompleteSignInSocial, with
        /// no query argument.
        /// </summary>
        public async Task<HttpOperationResponse<Models.AuthenticationResult>> CompleteSignInSocialWithHttpMessagesAsync(Models.SignInSocialCommonParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (body == null)
            {
                // A null model is rejected before the route lookup, so no address is built and
                // nothing is traced.
                throw new ValidationException(ValidationRules.CannotBeNull, "body");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "CompleteSignInSocial", tracingParameters);
            }
            var _route = Routes["CompleteSignInSocial"];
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

            string _requestContent = null;
            if(body != null)
            {
                // Uses the same serialization settings as every other body, so null properties of
                // the model are omitted.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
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
            // Any non-200 status throws; the reply text stays available through ex.Response after
            // the messages are disposed.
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
            var _result = new HttpOperationResponse<Models.AuthenticationResult>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // A 200 with an empty body yields a null Body here, not an exception.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.AuthenticationResult>(_responseContent, DeserializationSettings);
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
        /// POSTs SignUpParameters to SignUp and, like the sign-in calls, parses a 200 reply into
        /// AuthenticationResult.
        /// </summary>
        public async Task<HttpOperationResponse<Models.AuthenticationResult>> SignUpWithHttpMessagesAsync(Models.SignUpParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (body == null)
            {
                // Only a null model fails fast here; none of its properties are checked, so empty
                // fields are sent as they are.
                throw new ValidationException(ValidationRules.CannotBeNull, "body");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SignUp", tracingParameters);
            }
            var _route = Routes["SignUp"];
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

            string _requestContent = null;
            if(body != null)
            {
                // Properties left null are omitted from the JSON, so the service sees them as
                // absent rather than as null.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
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
            // A rejected sign-up comes back as HttpOperationException, with the status in its
            // message and the service text in ex.Response.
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
            var _result = new HttpOperationResponse<Models.AuthenticationResult>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // The result carries both the parsed model and the live response, whose
                    // headers stay readable until the caller disposes it.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.AuthenticationResult>(_responseContent, DeserializationSettings);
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
                // Exit is written only after a successful parse.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs to Refresh with no body, optionally sends a device id header, and parses the 200
        /// reply into AuthenticationResult.
        /// </summary>
        public async Task<HttpOperationResponse<Models.AuthenticationResult>> RefreshWithHttpMessagesAsync(string xFOCUSDEVICEID = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                // Traced as a parameter even when null.
                tracingParameters.Add("xFOCUSDEVICEID", xFOCUSDEVICEID);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "Refresh", tracingParameters);
            }
            var _route = Routes["Refresh"];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();

            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            HttpResponseMessage _httpResponse = null;
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // Added before customHeaders, so an X-FOCUS-DEVICE-ID entry there replaces this value.
            // A null argument sends no such header, while an empty string sends it with an empty
            // value.
            if (xFOCUSDEVICEID != null)
            {
                if (_httpRequest.Headers.Contains("X-FOCUS-DEVICE-ID"))
                {
                    _httpRequest.Headers.Remove("X-FOCUS-DEVICE-ID");
                }
                // Added without validation, so the value goes out exactly as given.
                _httpRequest.Headers.TryAddWithoutValidation("X-FOCUS-DEVICE-ID", xFOCUSDEVICEID);
            }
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

            // No body is sent; apart from the address, everything this call carries travels in
            // headers.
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
            var _result = new HttpOperationResponse<Models.AuthenticationResult>();
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Deserialize Response
            if ((int)_statusCode == 200)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                try
                {
                    // Refresh returns the same AuthenticationResult model as the sign-in calls.
                    _result.Body = Microsoft.Rest.Serialization.SafeJsonConvert.DeserializeObject<Models.AuthenticationResult>(_responseContent, DeserializationSettings);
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
        /// POSTs to Logout with no body and returns the request and response without reading or
        /// parsing any content.
        /// </summary>
        public async Task<HttpOperationResponse> LogoutWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "Logout", tracingParameters);
            }
            var _route = Routes["Logout"];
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
            // Any reply other than 200, including 204, throws even though no body is expected.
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
            var _result = new HttpOperationResponse();
            // The result has no Body, and the response content is left unread. The caller owns
            // both messages and releases them by disposing the result.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            if (_shouldTrace)
            {
                // Exit receives a result with no body, only the messages.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs the ForgotPassword model as JSON and returns no parsed body. The trace name is
        /// ForgotPasswordMethod, while the route key is ForgotPassword.
        /// </summary>
        public async Task<HttpOperationResponse> ForgotPasswordMethodWithHttpMessagesAsync(Models.ForgotPassword body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (body == null)
            {
                // A null model throws ValidationException before any trace record or request.
                throw new ValidationException(ValidationRules.CannotBeNull, "body");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "ForgotPasswordMethod", tracingParameters);
            }
            var _route = Routes["ForgotPassword"];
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

            string _requestContent = null;
            if(body != null)
            {
                // Serialized with the same indented settings as the sign-in bodies.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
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
            // Only a 200 counts as success, and the body of a failure is kept in ex.Response.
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
            var _result = new HttpOperationResponse();
            // As with Logout, nothing is read from the response, and disposing the returned result
            // releases both messages.
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            if (_shouldTrace)
            {
                // Exit marks the end of a successful call for this invocation id.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }
    }
}
