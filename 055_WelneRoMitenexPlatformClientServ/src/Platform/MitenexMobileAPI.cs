/*
 * Wraps the platform's mobile HTTP API as one async method per endpoint, each returning the parsed
 * JSON body together with the live request and response. Every operation follows the same path:
 * check required arguments, open a trace scope, look up its verb and relative path in Routes, join
 * that path onto BaseUri, fill path placeholders and query pairs, serialize an optional body with
 * SerializationSettings, then pass the message to SendAsync. SendAsync applies caller headers,
 * sends through the HttpClient inherited from ServiceClient and rejects any non-200 answer.
 * Deserialize then maps the body text with DeserializationSettings. The constructor runs
 * Initialize first, because every operation reads the BaseUri and settings it assigns.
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

namespace WelneRo.Mitenex.Platform.Client.Services.Platform
{
    /// <summary>
    /// Client of the platform's mobile API. Each operation's HTTP method and path are kept in
    /// <see cref="Routes"/>; paths are relative to BaseUri (the host plus "mitenex/mobile").
    /// Required ids go in the path, optional values in the query, and the model in a JSON body.
    /// Only 200 succeeds: any other status, 204 and 304 included, throws HttpOperationException
    /// carrying the response, which the error handlers read.
    /// </summary>
    public class MitenexMobileAPI : ServiceClient<MitenexMobileAPI>, IMitenexMobileAPI
    {
        /// <summary>
        /// HTTP method and path, relative to BaseUri, of every operation, by operation name.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, (string Method, string Path)> Routes = new Dictionary<string, (string Method, string Path)>
        {
            // Keys come from nameof, so each operation finds its own entry by its method name; an
            // operation without an entry fails with KeyNotFoundException when it is called, before
            // anything is sent. Paths have no leading slash. Resolved against the slash-terminated
            // BaseUri, they are appended to it, whereas a path starting with "/" would resolve
            // from the host root and drop the base path. The text inside braces must match the
            // placeholder strings that the operation's Replace calls look for; an unmatched
            // placeholder stays in the URL as literal text.
            [nameof(SearchTypeaheadAddressesWithHttpMessagesAsync)] = ("POST", "api/v1/address/SearchTypeaheadAddresses"),
            [nameof(GetCartWithHttpMessagesAsync)] = ("GET", "api/v1/cart/GetCart/{cartId}"),
            [nameof(CreateCartMethodWithHttpMessagesAsync)] = ("POST", "api/v1/cart/CreateCart"),
            [nameof(CreateCartFromOrderMethodWithHttpMessagesAsync)] = ("POST", "api/v1/cart/CreateCartFromOrder"),
            [nameof(AddProductToCartWithHttpMessagesAsync)] = ("POST", "api/v1/cart/AddProductToCart/{cartId}"),
            [nameof(UpdateProductInCartWithHttpMessagesAsync)] = ("PUT", "api/v1/cart/UpdateProductInCart/{cartId}/{cartProductId}"),
            [nameof(DeleteProductFromCartWithHttpMessagesAsync)] = ("DELETE", "api/v1/cart/DeleteProductFromCart/{cartId}/{cartProductId}"),
            [nameof(ValidateCartWithHttpMessagesAsync)] = ("POST", "api/v1/cart/ValidateCart/{cartId}"),
            [nameof(TransferCartWithHttpMessagesAsync)] = ("POST", "api/v1/cart/TransferCart/{cartId}"),
            [nameof(RebuildCartWithHttpMessagesAsync)] = ("POST", "api/v1/cart/RebuildCart/{cartId}"),
            [nameof(SetTimeWantedWithHttpMessagesAsync)] = ("POST", "api/v1/cart/SetTimeWanted/{cartId}"),
            [nameof(RemoveTimeWantedWithHttpMessagesAsync)] = ("DELETE", "api/v1/cart/RemoveTimeWanted/{cartId}"),
            [nameof(GetCheckoutInfoWithHttpMessagesAsync)] = ("GET", "api/v1/cart/GetCheckoutInfo/{cartId}"),
            [nameof(AddUpSellsMethodWithHttpMessagesAsync)] = ("POST", "api/v1/cart/AddUpSells/{cartId}"),
            [nameof(SetDeliveryInfoWithHttpMessagesAsync)] = ("POST", "api/v1/cart/SetDeliveryInfo/{cartId}"),
            [nameof(GetTipsConfigWithHttpMessagesAsync)] = ("GET", "api/v1/cart/GetTipsConfig"),
            [nameof(SetTipsMethodWithHttpMessagesAsync)] = ("POST", "api/v1/cart/SetTips/{cartId}"),
            [nameof(GetHealthStatusWithHttpMessagesAsync)] = ("GET", "api/v1/health/GetHealthStatus"),
            [nameof(CommonSearchWithHttpMessagesAsync)] = ("POST", "api/v1/locations/CommonSearch"),
            [nameof(SearchWithHttpMessagesAsync)] = ("POST", "api/v1/locations/Search"),
            [nameof(SearchByRadiusWithHttpMessagesAsync)] = ("POST", "api/v1/locations/SearchByRadius"),
            [nameof(SearchByRectangleWithHttpMessagesAsync)] = ("POST", "api/v1/locations/SearchByRectangle"),
            [nameof(SearchByDeliveryAddressWithHttpMessagesAsync)] = ("POST", "api/v1/locations/SearchByDeliveryAddress"),
            [nameof(GetLocationByLocationIdWithHttpMessagesAsync)] = ("GET", "api/v1/locations/GetLocationByLocationId/{locationId}"),
            [nameof(GetLocationShortByLocationIdWithHttpMessagesAsync)] = ("GET", "api/v1/locations/GetLocationShortByLocationId/{locationId}"),
            [nameof(GetLocationsByLocationIdsWithHttpMessagesAsync)] = ("GET", "api/v1/locations/GetLocationsByLocationIds"),
            [nameof(GetLocationsShortByLocationIdsWithHttpMessagesAsync)] = ("GET", "api/v1/locations/GetLocationsShortByLocationIds"),
            [nameof(GetLocationByExternalIdWithHttpMessagesAsync)] = ("GET", "api/v1/locations/GetLocationByExternalId/{externalId}"),
            [nameof(GetLocationShortByExternalIdWithHttpMessagesAsync)] = ("GET", "api/v1/locations/GetLocationShortByExternalId/{externalId}"),
            [nameof(GetFavoriteLocationsWithHttpMessagesAsync)] = ("GET", "api/v1/locations/GetFavoriteLocations"),
            [nameof(AddFavoriteLocationsWithHttpMessagesAsync)] = ("POST", "api/v1/locations/AddFavoriteLocations/{locationId}"),
            [nameof(DeleteFavoriteLocationsWithHttpMessagesAsync)] = ("DELETE", "api/v1/locations/DeleteFavoriteLocations/{locationId}"),
            [nameof(GetDefaultLocationWithHttpMessagesAsync)] = ("GET", "api/v1/locations/GetDefaultLocation"),
            [nameof(SetDefaultLocationWithHttpMessagesAsync)] = ("POST", "api/v1/locations/SetDefaultLocation/{locationId}"),
            [nameof(GetDistanceToLocationWithHttpMessagesAsync)] = ("POST", "api/v1/locations/GetDistanceToLocation"),
            [nameof(GetRouteToLocationWithHttpMessagesAsync)] = ("POST", "api/v1/locations/GetRouteToLocation"),
            [nameof(GetLoyaltyProgramWithHttpMessagesAsync)] = ("GET", "api/v1/loyalty/GetLoyaltyProgram"),
            [nameof(GetLoyaltyBalanceWithHttpMessagesAsync)] = ("GET", "api/v1/loyalty/GetLoyaltyBalance"),
            [nameof(GetLoyaltyHistoryWithHttpMessagesAsync)] = ("GET", "api/v1/loyalty/GetLoyaltyHistory"),
            [nameof(ApplyCouponMethodWithHttpMessagesAsync)] = ("POST", "api/v1/loyalty/ApplyCoupon"),
            [nameof(CreateCheckInByBarcodeWithHttpMessagesAsync)] = ("POST", "api/v1/loyalty/CreateCheckInByBarcode"),
            [nameof(CreateRedemptionByRewardIdMethodWithHttpMessagesAsync)] = ("POST", "api/v1/loyalty/CreateRedemptionByRewardId"),
            [nameof(CreateRedemptionByBankedCurrencyMethodWithHttpMessagesAsync)] = ("POST", "api/v1/loyalty/CreateRedemptionByBankedCurrency"),
            [nameof(GetRewardsWithHttpMessagesAsync)] = ("GET", "api/v1/cart/GetRewards/{cartId}"),
            [nameof(ApplyRewardWithHttpMessagesAsync)] = ("POST", "api/v1/cart/ApplyReward/{cartId}/{rewardId}"),
            [nameof(RemoveRewardWithHttpMessagesAsync)] = ("DELETE", "api/v1/cart/RemoveReward/{cartId}/{rewardId}"),
            [nameof(CartApplyCouponWithHttpMessagesAsync)] = ("POST", "api/v1/cart/CartApplyCoupon/{cartId}"),
            [nameof(RemoveCouponWithHttpMessagesAsync)] = ("DELETE", "api/v1/cart/RemoveCoupon/{cartId}"),
            [nameof(GetCoreMenuWithHttpMessagesAsync)] = ("GET", "api/v1/menu/GetCoreMenu"),
            [nameof(GetLocationMenuWithHttpMessagesAsync)] = ("GET", "api/v1/menu/GetLocationMenu/{locationId}"),
            [nameof(GetProductDetailsWithHttpMessagesAsync)] = ("GET", "api/v1/menu/GetProductDetails/{locationId}/{productId}"),
            [nameof(CreateBundleMethodWithHttpMessagesAsync)] = ("POST", "api/v1/menu/CreateBundle/{locationId}"),
            [nameof(GetBundleWithHttpMessagesAsync)] = ("GET", "api/v1/menu/GetBundle/{locationId}/{bundleTypeId}/{cartBundleId}/{cartId}"),
            [nameof(GetNutritionalInfoWithHttpMessagesAsync)] = ("POST", "api/v1/menu/GetNutritionalInfo"),
            [nameof(GetUserRecentOrdersWithHttpMessagesAsync)] = ("GET", "api/v1/orders/GetUserRecentOrders"),
            [nameof(SubmitArrivalNotificationWithHttpMessagesAsync)] = ("POST", "api/v1/orders/SubmitArrivalNotification/{orderId}"),
            [nameof(GetProfileWithHttpMessagesAsync)] = ("GET", "api/v1/profile/GetProfile"),
            [nameof(UpdateProfileWithHttpMessagesAsync)] = ("PUT", "api/v1/profile/UpdateProfile"),
            [nameof(UpdateNotificationPreferencesMethodWithHttpMessagesAsync)] = ("PUT", "api/v1/profile/UpdateNotificationPreferences"),
            [nameof(UpdatePushNotificationTokensWithHttpMessagesAsync)] = ("PUT", "api/v1/profile/UpdatePushNotificationTokens"),
            [nameof(MarkNotificationsAsReadMethodWithHttpMessagesAsync)] = ("POST", "api/v1/profile/MarkNotificationsAsRead"),
            [nameof(ResetPasswordWithHttpMessagesAsync)] = ("POST", "api/v1/profile/ResetPassword"),
            [nameof(GetFavoriteProductsWithHttpMessagesAsync)] = ("GET", "api/v1/profile/GetFavoriteProducts"),
            [nameof(AddFavoriteProductWithHttpMessagesAsync)] = ("POST", "api/v1/profile/AddFavoriteProduct"),
            [nameof(RemoveFavoriteProductWithHttpMessagesAsync)] = ("DELETE", "api/v1/profile/RemoveFavoriteProduct"),
            [nameof(GetCarsWithHttpMessagesAsync)] = ("GET", "api/v1/profile/GetCars"),
            [nameof(AddCarWithHttpMessagesAsync)] = ("POST", "api/v1/profile/AddCar"),
            [nameof(RemoveCarWithHttpMessagesAsync)] = ("DELETE", "api/v1/profile/RemoveCar"),
            [nameof(GetDeliveryAddressesWithHttpMessagesAsync)] = ("GET", "api/v1/profile/GetDeliveryAddresses"),
            [nameof(CreateDeliveryAddressWithHttpMessagesAsync)] = ("POST", "api/v1/profile/CreateDeliveryAddress"),
            [nameof(GetDeliveryAddressByIdWithHttpMessagesAsync)] = ("GET", "api/v1/profile/GetDeliveryAddressById/{addressId}"),
            [nameof(UpdateDeliveryAddressWithHttpMessagesAsync)] = ("PUT", "api/v1/profile/UpdateDeliveryAddress/{addressId}"),
            [nameof(DeleteDeliveryAddressWithHttpMessagesAsync)] = ("DELETE", "api/v1/profile/DeleteDeliveryAddress/{addressId}"),
            [nameof(GetRecommendationsWithHttpMessagesAsync)] = ("GET", "api/v1/recommendation/GetRecommendations/{cartId}"),
            [nameof(SignInWithHttpMessagesAsync)] = ("POST", "api/v1/users/SignIn"),
            [nameof(SignInSocialWithHttpMessagesAsync)] = ("POST", "api/v1/users/SignInSocial"),
            [nameof(CompleteSignInSocialWithHttpMessagesAsync)] = ("POST", "api/v1/users/CompleteSignInSocial"),
            [nameof(SignInGuestWithHttpMessagesAsync)] = ("POST", "api/v1/users/SignInGuest"),
            [nameof(SignUpWithHttpMessagesAsync)] = ("POST", "api/v1/users/SignUp"),
            [nameof(RefreshWithHttpMessagesAsync)] = ("POST", "api/v1/users/Refresh"),
            [nameof(LogoutWithHttpMessagesAsync)] = ("POST", "api/v1/users/Logout"),
            [nameof(ForgotPasswordMethodWithHttpMessagesAsync)] = ("POST", "api/v1/users/ForgotPassword"),
        };

        /// <summary>
        /// Every operation reads AbsoluteUri from this when it builds its URL, so assigning a new
        /// value affects all later calls on this instance. A value without a trailing slash still
        /// works, because each operation adds one before resolving its route.
        /// </summary>
        public System.Uri BaseUri { get; set; }
        /// <summary>
        /// Used for request bodies and also to turn path and query values into text: a long 42
        /// serializes to 42 and a bool to true. Only Initialize assigns it, but the settings object
        /// itself is shared by every call on this instance.
        /// </summary>
        public JsonSerializerSettings SerializationSettings { get; private set; }
        /// <summary>
        /// Read by Deserialize for every response body; it has the same rules as the serializer
        /// settings except indentation, which only affects writing.
        /// </summary>
        public JsonSerializerSettings DeserializationSettings { get; private set; }

        /// <summary>
        /// When disposeHttpClient is true, disposing this instance also disposes httpClient, which
        /// PlatformClient shares across all services.
        /// </summary>
        internal MitenexMobileAPI(HttpClient httpClient, bool disposeHttpClient) : base(httpClient, disposeHttpClient)
        {
            // Runs inside the constructor, so BaseUri and both settings objects are set before any
            // operation can read them.
            Initialize();
        }

        /// <summary>
        /// Assigns the three public members; calling it again would overwrite a BaseUri the owner
        /// had already set.
        /// </summary>
        private void Initialize()
        {
            // Default root used until the owner assigns BaseUri; any request made before then is
            // sent to localhost.
            BaseUri = new System.Uri("http://localhost");
            // Indented output adds whitespace to each body but no meaning. ISO dates in UTC mean a
            // local DateTime is converted before it is written, null properties are left out of
            // the JSON entirely, reference loops are not rejected, and Iso8601TimeSpanConverter
            // writes a TimeSpan of one hour thirty minutes as PT1H30M.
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
            // Reading uses the same rules: ISO dates are parsed and normalized to UTC, a JSON null
            // leaves the model property at its initial value, and ISO 8601 durations such as
            // PT1H30M come back as TimeSpan values.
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
        /// Adds the custom headers (each replaces a default of the same name), sends the request
        /// and returns the response with its body text. A status other than 200 throws
        /// HttpOperationException after the body is copied into it and the messages are disposed.
        /// </summary>
        private async Task<(HttpResponseMessage, string)> SendAsync(HttpRequestMessage _httpRequest, string _requestContent, Dictionary<string, List<string>> customHeaders, bool _shouldTrace, string _invocationId, CancellationToken cancellationToken)
        {
            // Null means no extra headers; an empty dictionary gives the same result through an
            // empty loop.
            if (customHeaders != null)
            {
                // Each entry's value list becomes one header with several values, in list order.
                foreach(var _header in customHeaders)
                {
                    // Removing first makes the caller's values replace, rather than join, a header
                    // already present on this message.
                    if (_httpRequest.Headers.Contains(_header.Key))
                    {
                        _httpRequest.Headers.Remove(_header.Key);
                    }
                    // TryAddWithoutValidation skips format parsing, so values are sent as given;
                    // its boolean result is not checked.
                    _httpRequest.Headers.TryAddWithoutValidation(_header.Key, _header.Value);
                }
            }
            // The tracing decision is made once by the calling operation and passed in, so a
            // request and its response are either both logged or both skipped.
            if (_shouldTrace)
            {
                ServiceClientTracing.SendRequest(_invocationId, _httpRequest);
            }
            // Checked before sending, so a token cancelled while the request was being built stops
            // the call without touching the network.
            cancellationToken.ThrowIfCancellationRequested();
            // The token is also passed to the send itself; ConfigureAwait(false) lets the
            // continuation run without the caller's synchronization context.
            HttpResponseMessage _httpResponse = await HttpClient.SendAsync(_httpRequest, cancellationToken).ConfigureAwait(false);
            if (_shouldTrace)
            {
                ServiceClientTracing.ReceiveResponse(_invocationId, _httpResponse);
            }
            HttpStatusCode _statusCode = _httpResponse.StatusCode;
            // A second check after the response arrives: a cancellation that came while the
            // request was in flight still throws OperationCanceledException here, before any body
            // is read.
            cancellationToken.ThrowIfCancellationRequested();
            string _responseContent = null;
            // The cast compares the numeric code, so 201 Created also takes this branch; there is
            // no range check such as 2xx.
            if ((int)_statusCode != 200)
            {
                // The status prints as its enum name, so a 404 gives the message "Operation
                // returned an invalid status code 'NotFound'".
                var ex = new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", _statusCode));
                // Content can be null on a response without a body; the wrapper then gets an empty
                // string rather than null.
                if (_httpResponse.Content != null) {
                    _responseContent =  await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
                else {
                    _responseContent = string.Empty;
                }
                // The wrappers are built before the Dispose calls below, while both messages can
                // still be read, and they keep the request text that was serialized earlier.
                ex.Request = new HttpRequestMessageWrapper(_httpRequest, _requestContent);
                ex.Response = new HttpResponseMessageWrapper(_httpResponse, _responseContent);
                if (_shouldTrace)
                {
                    // Error is logged in place of Exit, so a traced failing call shows Enter, the
                    // request, the response and Error, with no Exit.
                    ServiceClientTracing.Error(_invocationId, ex);
                }
                // After this, only ex.Request and ex.Response describe the call; the original
                // message objects must not be used again.
                _httpRequest.Dispose();
                _httpResponse.Dispose();
                throw ex;
            }
            // On success the whole body is read into memory as one string; a null Content leaves
            // the text null, which Deserialize turns into a null body.
            if (_httpResponse.Content != null)
            {
                _responseContent = await _httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
            // The response is returned undisposed because the calling operation stores it on its
            // result for the caller.
            return (_httpResponse, _responseContent);
        }

        /// <summary>
        /// An empty body gives null. JSON failures dispose the messages and surface as
        /// SerializationException with the raw content attached.
        /// </summary>
        private T Deserialize<T>(HttpRequestMessage _httpRequest, HttpResponseMessage _httpResponse, string _responseContent)
        {
            // Only reached after SendAsync has returned, so the status is always 200 here.
            try
            {
                // Only JsonException and its subclasses, such as the reader error raised for
                // malformed text, are caught below.
                return SafeJsonConvert.DeserializeObject<T>(_responseContent, DeserializationSettings);
            }
            catch (JsonException ex)
            {
                // Disposed before throwing because the caller will never receive the result object
                // that holds these messages.
                _httpRequest.Dispose();
                _httpResponse.Dispose();
                // The raw text stays on the exception, so a handler can see exactly which content
                // failed to parse.
                throw new SerializationException("Unable to deserialize the response.", _responseContent, ex);
            }
        }

        /// <summary>
        /// POSTs an optional search model and parses a JSON array of AddressInfo. body defaults to
        /// null, in which case the POST goes out with no content at all rather than a JSON null.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.AddressInfo>>> SearchTypeaheadAddressesWithHttpMessagesAsync(Models.TypeaheadAddressSearchParams body = default(Models.TypeaheadAddressSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Read once, so that Enter, the request and response records inside SendAsync, and
            // Exit all agree even if tracing is switched on or off during the call.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                // Each traced call takes a fresh id from the shared counter, which ties its Enter,
                // request, response and Exit records together; untraced calls take none.
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                // The name passed here lacks the WithHttpMessagesAsync suffix, so traces show the
                // short operation name.
                ServiceClientTracing.Enter(_invocationId, this, "SearchTypeaheadAddresses", tracingParameters);
            }
            // Indexer lookup: throws KeyNotFoundException if Routes has no entry for this method.
            var _route = Routes[nameof(SearchTypeaheadAddressesWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // With a BaseUri whose path is /mitenex/mobile and has no trailing slash, the slash is
            // added first, so resolving the route gives
            // /mitenex/mobile/api/v1/address/SearchTypeaheadAddresses. Without that slash, Uri
            // resolution would replace the last segment and give
            // /mitenex/api/v1/address/SearchTypeaheadAddresses. A base already ending in "/" is
            // used unchanged.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            // The verb comes only from the route table, so changing an endpoint's method means
            // editing Routes, not this code.
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // Serialized with null properties omitted; the same string is kept and passed to
                // SendAsync so an error wrapper can show what was sent.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                // StringContent with UTF8 encodes the JSON text as UTF-8 bytes.
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                // Replaces StringContent's default text/plain type with application/json.
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            // Created before the send but filled only after it succeeds; if SendAsync throws, this
            // object is dropped.
            var _result = new HttpOperationResponse<IList<Models.AddressInfo>>();
            // SendAsync returns only for a 200 answer; any other status, a cancellation or a
            // network failure leaves this method by exception.
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // A body of [] gives an empty list and an empty body gives null, so callers must
            // handle both.
            _result.Body = Deserialize<IList<Models.AddressInfo>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                // Exit records the whole result, including the parsed body.
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            // The caller receives the request and response undisposed together with the parsed
            // body.
            return _result;
        }

        /// <summary>
        /// GETs one cart by id. validate is sent as a query flag and defaults to true, so a caller
        /// who leaves it out still sends validate=true.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Cart>> GetCartWithHttpMessagesAsync(string cartId, bool? validate = true, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // cartId becomes a path segment, so null is rejected before any tracing or network
            // work; an empty string passes and leaves the path ending in GetCart/.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                // Only traced calls build the parameter dictionary, so untraced calls skip these
                // allocations.
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("validate", validate);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetCart", tracingParameters);
            }
            var _route = Routes[nameof(GetCartWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // EscapeDataString percent-encodes reserved characters so the id stays one path
            // segment: a cartId of "a/b c" is sent as a%2Fb%20c.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            List<string> _queryParameters = new List<string>();
            // An explicit null leaves the parameter out, unlike the default, which sends true.
            if (validate != null)
            {
                // The bool is serialized with the JSON settings, which gives lowercase true or
                // false; the quote trim changes nothing for a bool.
                _queryParameters.Add(string.Format("validate={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(validate, SerializationSettings).Trim('"'))));
            }
            // The "?" is added only when at least one pair exists, so with validate null the URL
            // has no query string.
            if (_queryParameters.Count > 0)
            {
                _url += "?" + string.Join("&", _queryParameters);
            }
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.Cart>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as a single Cart object; an empty 200 body gives a null Body rather than an
            // error.
            _result.Body = Deserialize<Models.Cart>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required CreateCart model and returns the created Cart.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Cart>> CreateCartMethodWithHttpMessagesAsync(Models.CreateCart body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Here the body is required: null throws ValidationException naming "body" before any
            // request is built.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                // The traced name keeps the "Method" part of the C# name, so it reads
                // CreateCartMethod, not CreateCart.
                ServiceClientTracing.Enter(_invocationId, this, "CreateCartMethod", tracingParameters);
            }
            var _route = Routes[nameof(CreateCartMethodWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders in this route, so the resolved URL is used as it is.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // Always true after the check at the top, so every CreateCart request carries a JSON
            // body.
            if (body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.Cart>();
            // The parsed cart is only as fresh as this single response; nothing here caches it
            // between calls.
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            _result.Body = Deserialize<Models.Cart>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required CreateCartFromOrder model and parses a CartFromOrderResult rather than
        /// a plain Cart.
        /// </summary>
        public async Task<HttpOperationResponse<Models.CartFromOrderResult>> CreateCartFromOrderMethodWithHttpMessagesAsync(Models.CreateCartFromOrder body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null body throws before tracing starts, so a rejected call leaves no Enter record.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "CreateCartFromOrderMethod", tracingParameters);
            }
            var _route = Routes[nameof(CreateCartFromOrderMethodWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // Route has no placeholders; the order information travels only in the JSON body.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // Null model properties are omitted from the JSON, so an unset optional field is
                // absent from the body rather than sent as null.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.CartFromOrderResult>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // If the server sends JSON that does not fit CartFromOrderResult, Deserialize disposes
            // both messages and throws SerializationException.
            _result.Body = Deserialize<Models.CartFromOrderResult>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a product model to the cart named in the path and returns the updated Cart.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Cart>> AddProductToCartWithHttpMessagesAsync(string cartId, Models.AddUpdateProduct body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Checks run in parameter order: with both cartId and body null, the exception names
            // cartId.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            // The product model is required; a null body is rejected even though cartId passed.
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
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Both the cart id and the whole body model are handed to the tracer, which
                // receives the object itself, not its JSON text.
                ServiceClientTracing.Enter(_invocationId, this, "AddProductToCart", tracingParameters);
            }
            var _route = Routes[nameof(AddProductToCartWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The only placeholder in this route; the cart id is escaped so characters such as "/"
            // or "?" cannot change the path.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The JSON text goes out as the request body and is also kept in case the call
                // fails.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.Cart>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The returned Cart is the server's view after the add, not a local merge.
            _result.Body = Deserialize<Models.Cart>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// PUTs a replacement product model for one line of a cart, addressed by two path ids.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Cart>> UpdateProductInCartWithHttpMessagesAsync(string cartId, long cartProductId, Models.AddUpdateProduct body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // cartProductId is a long and cannot be null, so only cartId and body are checked.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            // The update model is required; null is rejected before the URL is built.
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
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("cartProductId", cartProductId);
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "UpdateProductInCart", tracingParameters);
            }
            var _route = Routes[nameof(UpdateProductInCartWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The placeholders are distinct, so the two Replace calls could run in either order.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            // The long goes through the JSON serializer: 15 becomes 15 and -3 becomes -3; the
            // quote trim and escaping leave digits and minus signs as they are.
            _url = _url.Replace("{cartProductId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(cartProductId, SerializationSettings).Trim('"')));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The same AddUpdateProduct model type serves both adding and updating; here it
                // replaces the line named in the path.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.Cart>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The whole updated Cart is returned, not just the changed line.
            _result.Body = Deserialize<Models.Cart>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// DELETEs one line from a cart and parses the remaining Cart from the response.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Cart>> DeleteProductFromCartWithHttpMessagesAsync(string cartId, long cartProductId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only the string id can be null; cartProductId is a value type.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("cartProductId", cartProductId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "DeleteProductFromCart", tracingParameters);
            }
            var _route = Routes[nameof(DeleteProductFromCartWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            // A cartProductId of 0 passes through unchanged and gives a path ending in /0.
            _url = _url.Replace("{cartProductId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(cartProductId, SerializationSettings).Trim('"')));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // A DELETE here never has content, so the request text stays null for any error
            // wrapper.
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.Cart>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Unlike the deletes that return no body, this one expects the Cart after the removal.
            _result.Body = Deserialize<Models.Cart>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a validation request with no body; checkUpSell defaults to false, so
        /// checkUpSell=false is sent unless null is passed.
        /// </summary>
        public async Task<HttpOperationResponse<Models.CartValidationResult>> ValidateCartWithHttpMessagesAsync(string cartId, bool? checkUpSell = false, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The cart id is the only required input.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("checkUpSell", checkUpSell);
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Both cartId and the nullable flag are traced, including a null flag.
                ServiceClientTracing.Enter(_invocationId, this, "ValidateCart", tracingParameters);
            }
            var _route = Routes[nameof(ValidateCartWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            List<string> _queryParameters = new List<string>();
            // Only an explicit null leaves the flag out; the default false is still sent.
            if (checkUpSell != null)
            {
                // Serialized with the JSON settings, the flag is the text true or false with no
                // quotes to trim.
                _queryParameters.Add(string.Format("checkUpSell={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(checkUpSell, SerializationSettings).Trim('"'))));
            }
            if (_queryParameters.Count > 0)
            {
                // The query is joined after the path has been filled in, so escaped path text is
                // never mistaken for query text.
                _url += "?" + string.Join("&", _queryParameters);
            }
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // This POST has no body; the cart and the flag carry all the input.
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.CartValidationResult>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as CartValidationResult, a type separate from Cart.
            _result.Body = Deserialize<Models.CartValidationResult>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a CartTransfer model for the cart in the path and parses a CartTransferResult.
        /// </summary>
        public async Task<HttpOperationResponse<Models.CartTransferResult>> TransferCartWithHttpMessagesAsync(string cartId, Models.CartTransfer body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Null cartId is reported before a null body is checked.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            // The transfer model is required.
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
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "TransferCart", tracingParameters);
            }
            var _route = Routes[nameof(TransferCartWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Placeholder filled before the request URI is fixed, since RequestUri is parsed from
            // this string.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The transfer model becomes the JSON body.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.CartTransferResult>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // A result type specific to transfers is parsed from the response.
            _result.Body = Deserialize<Models.CartTransferResult>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs with only the cart id in the path and no body, and parses a CartRebuildResult.
        /// </summary>
        public async Task<HttpOperationResponse<Models.CartRebuildResult>> RebuildCartWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The path id is the only input, so it is the only check.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "RebuildCart", tracingParameters);
            }
            var _route = Routes[nameof(RebuildCartWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Escaping the id keeps characters such as "#" or "?" from ending the path early.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // No content is attached, so the POST is sent with an empty body.
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.CartRebuildResult>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The rebuild outcome has its own result type rather than Cart.
            _result.Body = Deserialize<Models.CartRebuildResult>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs an optional TimeWantedParameters model to the cart in the path and returns the
        /// updated Cart.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Cart>> SetTimeWantedWithHttpMessagesAsync(string cartId, Models.TimeWantedParameters body = default(Models.TimeWantedParameters), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // cartId is required even though the body is not.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SetTimeWanted", tracingParameters);
            }
            var _route = Routes[nameof(SetTimeWantedWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // When body is null, the POST goes out with no content; a JSON null is never written.
            if (body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.Cart>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The updated Cart comes back whether or not a body was sent.
            _result.Body = Deserialize<Models.Cart>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// DELETEs the wanted time from the cart in the path and returns the updated Cart.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Cart>> RemoveTimeWantedWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Null cartId is rejected before the route lookup.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "RemoveTimeWanted", tracingParameters);
            }
            var _route = Routes[nameof(RemoveTimeWantedWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Same route shape as SetTimeWanted but with the DELETE verb from Routes.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.Cart>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The cart is parsed even though the request removed data, so a 200 with an empty body
            // gives a null Body.
            _result.Body = Deserialize<Models.Cart>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs checkout information for a cart; like GetCart it sends validate=true by default.
        /// </summary>
        public async Task<HttpOperationResponse<Models.CheckoutInfo>> GetCheckoutInfoWithHttpMessagesAsync(string cartId, bool? validate = true, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // cartId is required because it fills the single path placeholder.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("validate", validate);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetCheckoutInfo", tracingParameters);
            }
            var _route = Routes[nameof(GetCheckoutInfoWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The cart id is escaped before the validate query pair is appended.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            List<string> _queryParameters = new List<string>();
            // Passing null drops the flag and the query string entirely.
            if (validate != null)
            {
                // Example: validate false gives the URL suffix ?validate=false.
                _queryParameters.Add(string.Format("validate={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(validate, SerializationSettings).Trim('"'))));
            }
            if (_queryParameters.Count > 0)
            {
                _url += "?" + string.Join("&", _queryParameters);
            }
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.CheckoutInfo>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as CheckoutInfo rather than Cart.
            _result.Body = Deserialize<Models.CheckoutInfo>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required AddUpSells model and returns CheckoutInfo rather than the Cart.
        /// </summary>
        public async Task<HttpOperationResponse<Models.CheckoutInfo>> AddUpSellsMethodWithHttpMessagesAsync(string cartId, Models.AddUpSells body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Checks cartId before the body model.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            // The upsell model is required.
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
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "AddUpSellsMethod", tracingParameters);
            }
            var _route = Routes[nameof(AddUpSellsMethodWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // One placeholder; the upsell choice travels in the JSON body.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // Null properties of the upsell model are omitted from the JSON.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.CheckoutInfo>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The response is read as CheckoutInfo, matching what GetCheckoutInfo returns.
            _result.Body = Deserialize<Models.CheckoutInfo>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required DeliveryInfo model for the cart in the path and returns the updated
        /// Cart.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Cart>> SetDeliveryInfoWithHttpMessagesAsync(string cartId, Models.DeliveryInfo body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // cartId is checked first, then the body.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            // A null delivery model is rejected before any URL is built.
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
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SetDeliveryInfo", tracingParameters);
            }
            var _route = Routes[nameof(SetDeliveryInfoWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The cart id fills the path; every delivery detail stays in the body.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // DateTime values in the model are written as ISO strings in UTC.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.Cart>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The returned Cart is the server's state after applying the delivery details.
            _result.Body = Deserialize<Models.Cart>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the tips configuration; there are no inputs besides headers and the token.
        /// </summary>
        public async Task<HttpOperationResponse<Models.TipsConfig>> GetTipsConfigWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // With no parameters, the traced dictionary holds only the cancellation token.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetTipsConfig", tracingParameters);
            }
            var _route = Routes[nameof(GetTipsConfigWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query, so this URL is just BaseUri plus the route.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.TipsConfig>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as TipsConfig, which is not tied to any cart.
            _result.Body = Deserialize<Models.TipsConfig>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required SetTips model for the cart in the path and returns the updated Cart.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Cart>> SetTipsMethodWithHttpMessagesAsync(string cartId, Models.SetTips body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // cartId is checked before the body.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            // A null tips model is rejected.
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
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Traced as SetTipsMethod, keeping the suffix of the C# name.
                ServiceClientTracing.Enter(_invocationId, this, "SetTipsMethod", tracingParameters);
            }
            var _route = Routes[nameof(SetTipsMethodWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The cart id is escaped into its single placeholder.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The tips model is sent as JSON.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.Cart>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The updated Cart is parsed from the response.
            _result.Body = Deserialize<Models.Cart>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the health status; success is judged by the 200 status alone, and the result has no
        /// Body.
        /// </summary>
        public async Task<HttpOperationResponse> GetHealthStatusWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Tracing still wraps the call even though there is no body to log.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetHealthStatus", tracingParameters);
            }
            var _route = Routes[nameof(GetHealthStatusWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // Plain route with no placeholders or query.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // Non-generic HttpOperationResponse: it carries only the request and response.
            var _result = new HttpOperationResponse();
            // The body text is discarded; SendAsync has still read it into memory, but nothing
            // parses it.
            var (_httpResponse, _) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            // The response is handed back undisposed, so its headers and content stay readable by
            // the caller.
            _result.Response = _httpResponse;
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs an optional CommonLocationSearchParams model and parses a list of LocationShort.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.LocationShort>>> CommonSearchWithHttpMessagesAsync(Models.CommonLocationSearchParams body = default(Models.CommonLocationSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // There are no required arguments, so nothing is checked before tracing.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "CommonSearch", tracingParameters);
            }
            var _route = Routes[nameof(CommonSearchWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // Search inputs travel only in the body, never in the query.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // With a null body the search POST carries no content.
            if (body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<IList<Models.LocationShort>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // A JSON array is expected; an object at the top level makes Deserialize throw
            // SerializationException.
            _result.Body = Deserialize<IList<Models.LocationShort>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs an optional LocationSearchParams model and parses a list of LocationShort.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchWithHttpMessagesAsync(Models.LocationSearchParams body = default(Models.LocationSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Traced under the short name Search.
                ServiceClientTracing.Enter(_invocationId, this, "Search", tracingParameters);
            }
            var _route = Routes[nameof(SearchWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // The search model is serialized only when present.
            if (body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<IList<Models.LocationShort>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Same result shape as the other location searches.
            _result.Body = Deserialize<IList<Models.LocationShort>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs an optional LocationRadiusSearchParams model and parses a list of LocationShort.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchByRadiusWithHttpMessagesAsync(Models.LocationRadiusSearchParams body = default(Models.LocationRadiusSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Traced as SearchByRadius.
                ServiceClientTracing.Enter(_invocationId, this, "SearchByRadius", tracingParameters);
            }
            var _route = Routes[nameof(SearchByRadiusWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // The radius model goes out as JSON when supplied; numbers are written by the JSON
            // serializer.
            if (body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<IList<Models.LocationShort>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // An empty result set arrives as an empty list, not null, as long as the server sends
            // [].
            _result.Body = Deserialize<IList<Models.LocationShort>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs an optional LocationRectangleSearchParams model and parses a list of
        /// LocationShort.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchByRectangleWithHttpMessagesAsync(Models.LocationRectangleSearchParams body = default(Models.LocationRectangleSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Traced as SearchByRectangle.
                ServiceClientTracing.Enter(_invocationId, this, "SearchByRectangle", tracingParameters);
            }
            var _route = Routes[nameof(SearchByRectangleWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // A null body sends a POST with no content.
            if (body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<IList<Models.LocationShort>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The list elements use the short location model.
            _result.Body = Deserialize<IList<Models.LocationShort>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs an optional LocationDeliveryAddressSearchParams model and parses a list of
        /// LocationShort.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.LocationShort>>> SearchByDeliveryAddressWithHttpMessagesAsync(Models.LocationDeliveryAddressSearchParams body = default(Models.LocationDeliveryAddressSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Traced as SearchByDeliveryAddress.
                ServiceClientTracing.Enter(_invocationId, this, "SearchByDeliveryAddress", tracingParameters);
            }
            var _route = Routes[nameof(SearchByDeliveryAddressWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // The address criteria are written into the JSON body.
            if (body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<IList<Models.LocationShort>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Same LocationShort list as the other searches.
            _result.Body = Deserialize<IList<Models.LocationShort>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the full Location for a numeric id in the path.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Location>> GetLocationByLocationIdWithHttpMessagesAsync(long locationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // locationId is a long, so there is no null check; 0 and negative values are sent as
            // they are.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("locationId", locationId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetLocationByLocationId", tracingParameters);
            }
            var _route = Routes[nameof(GetLocationByLocationIdWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Example: locationId 1024 serializes to 1024 and gives a path ending in
            // GetLocationByLocationId/1024.
            _url = _url.Replace("{locationId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(locationId, SerializationSettings).Trim('"')));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // A GET never has content here.
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.Location>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as the full Location model.
            _result.Body = Deserialize<Models.Location>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the short form of one location by numeric id.
        /// </summary>
        public async Task<HttpOperationResponse<Models.LocationShort>> GetLocationShortByLocationIdWithHttpMessagesAsync(long locationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No argument checks are needed with a value-type id.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("locationId", locationId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetLocationShortByLocationId", tracingParameters);
            }
            var _route = Routes[nameof(GetLocationShortByLocationIdWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The id is serialized the same way as for the full lookup.
            _url = _url.Replace("{locationId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(locationId, SerializationSettings).Trim('"')));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.LocationShort>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as LocationShort, the lighter model.
            _result.Body = Deserialize<Models.LocationShort>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs full locations for several ids, each sent as its own query pair.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.Location>>> GetLocationsByLocationIdsWithHttpMessagesAsync(IList<long> ids, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null list is rejected; an empty list passes and sends no ids at all.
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
                // The tracer receives the list object itself.
                tracingParameters.Add("ids", ids);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetLocationsByLocationIds", tracingParameters);
            }
            var _route = Routes[nameof(GetLocationsByLocationIdsWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            List<string> _queryParameters = new List<string>();
            // Repeats the key for each id: [3, 7] gives ?ids=3&ids=7, in list order, and
            // duplicates are sent twice.
            foreach (var _item in ids)
            {
                _queryParameters.Add(string.Format("ids={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(_item, SerializationSettings).Trim('"'))));
            }
            // With an empty list no "?" is added, so the GET carries no ids.
            if (_queryParameters.Count > 0)
            {
                _url += "?" + string.Join("&", _queryParameters);
            }
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<IList<Models.Location>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // A list of full Location models, one per id the server returns.
            _result.Body = Deserialize<IList<Models.Location>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs short locations for several ids, each sent as its own ids query pair.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.LocationShort>>> GetLocationsShortByLocationIdsWithHttpMessagesAsync(IList<long> ids, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Null ids is rejected; an empty list is not.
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
                ServiceClientTracing.Enter(_invocationId, this, "GetLocationsShortByLocationIds", tracingParameters);
            }
            var _route = Routes[nameof(GetLocationsShortByLocationIdsWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            List<string> _queryParameters = new List<string>();
            // Each long is serialized on its own; example: [5] gives ?ids=5.
            foreach (var _item in ids)
            {
                _queryParameters.Add(string.Format("ids={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(_item, SerializationSettings).Trim('"'))));
            }
            // Only a non-empty list adds a query string.
            if (_queryParameters.Count > 0)
            {
                _url += "?" + string.Join("&", _queryParameters);
            }
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<IList<Models.LocationShort>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as a list of LocationShort.
            _result.Body = Deserialize<IList<Models.LocationShort>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the full Location for a string id from outside the platform.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Location>> GetLocationByExternalIdWithHttpMessagesAsync(string externalId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // externalId fills the path, so null is rejected; an empty string is sent as an empty
            // segment.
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
            var _route = Routes[nameof(GetLocationByExternalIdWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Escaping keeps an external id containing "/" as one segment: "A/1" is sent as A%2F1.
            _url = _url.Replace("{externalId}", System.Uri.EscapeDataString(externalId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.Location>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as the full Location model.
            _result.Body = Deserialize<Models.Location>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the short location for a string external id.
        /// </summary>
        public async Task<HttpOperationResponse<Models.LocationShort>> GetLocationShortByExternalIdWithHttpMessagesAsync(string externalId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Null externalId is rejected before tracing starts.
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
            var _route = Routes[nameof(GetLocationShortByExternalIdWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The id is escaped the same way as in the full lookup.
            _url = _url.Replace("{externalId}", System.Uri.EscapeDataString(externalId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.LocationShort>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as LocationShort.
            _result.Body = Deserialize<Models.LocationShort>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the favorite locations list; there are no inputs besides headers.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.FavoriteLocation>>> GetFavoriteLocationsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Only the cancellation token is traced.
                ServiceClientTracing.Enter(_invocationId, this, "GetFavoriteLocations", tracingParameters);
            }
            var _route = Routes[nameof(GetFavoriteLocationsWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<IList<Models.FavoriteLocation>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as a list of FavoriteLocation.
            _result.Body = Deserialize<IList<Models.FavoriteLocation>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs with the location id in the path and no body, and parses the resulting
        /// FavoriteLocation.
        /// </summary>
        public async Task<HttpOperationResponse<Models.FavoriteLocation>> AddFavoriteLocationsWithHttpMessagesAsync(long locationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No checks: the only argument is a value type.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("locationId", locationId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "AddFavoriteLocations", tracingParameters);
            }
            var _route = Routes[nameof(AddFavoriteLocationsWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The numeric id is serialized and escaped into the path.
            _url = _url.Replace("{locationId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(locationId, SerializationSettings).Trim('"')));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // The POST has no content; the path alone names the location.
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.FavoriteLocation>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // A single FavoriteLocation is expected, not the whole list.
            _result.Body = Deserialize<Models.FavoriteLocation>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// DELETEs a favorite by location id; the result carries no parsed body.
        /// </summary>
        public async Task<HttpOperationResponse> DeleteFavoriteLocationsWithHttpMessagesAsync(long locationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Nothing to validate, so tracing starts at once.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("locationId", locationId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "DeleteFavoriteLocations", tracingParameters);
            }
            var _route = Routes[nameof(DeleteFavoriteLocationsWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Same id formatting as the add call.
            _url = _url.Replace("{locationId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(locationId, SerializationSettings).Trim('"')));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // Non-generic result: a successful delete returns only the messages.
            var _result = new HttpOperationResponse();
            // Any response text is discarded after SendAsync has read it.
            var (_httpResponse, _) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the default location as a FavoriteLocation.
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
                // Only the cancellation token is traced.
                ServiceClientTracing.Enter(_invocationId, this, "GetDefaultLocation", tracingParameters);
            }
            var _route = Routes[nameof(GetDefaultLocationWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.FavoriteLocation>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // An empty 200 body gives a null Body, which callers must handle.
            _result.Body = Deserialize<Models.FavoriteLocation>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs with the location id in the path and no body, and parses the new default as a
        /// FavoriteLocation.
        /// </summary>
        public async Task<HttpOperationResponse<Models.FavoriteLocation>> SetDefaultLocationWithHttpMessagesAsync(long locationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No argument checks are needed.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("locationId", locationId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SetDefaultLocation", tracingParameters);
            }
            var _route = Routes[nameof(SetDefaultLocationWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The id is formatted with the JSON serializer, giving plain digits.
            _url = _url.Replace("{locationId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(locationId, SerializationSettings).Trim('"')));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // The POST has no content.
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.FavoriteLocation>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The returned model matches GetDefaultLocation.
            _result.Body = Deserialize<Models.FavoriteLocation>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs an optional MatrixSearchParams model and parses a DistanceMatrix.
        /// </summary>
        public async Task<HttpOperationResponse<Models.DistanceMatrix>> GetDistanceToLocationWithHttpMessagesAsync(Models.MatrixSearchParams body = default(Models.MatrixSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Traced as GetDistanceToLocation even though the verb is POST.
                ServiceClientTracing.Enter(_invocationId, this, "GetDistanceToLocation", tracingParameters);
            }
            var _route = Routes[nameof(GetDistanceToLocationWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // The matrix parameters are sent as JSON when present.
            if (body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.DistanceMatrix>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as DistanceMatrix.
            _result.Body = Deserialize<Models.DistanceMatrix>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs the same MatrixSearchParams model type as the distance call but parses a
        /// RouteMatrix.
        /// </summary>
        public async Task<HttpOperationResponse<Models.RouteMatrix>> GetRouteToLocationWithHttpMessagesAsync(Models.MatrixSearchParams body = default(Models.MatrixSearchParams), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Traced as GetRouteToLocation.
                ServiceClientTracing.Enter(_invocationId, this, "GetRouteToLocation", tracingParameters);
            }
            var _route = Routes[nameof(GetRouteToLocationWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // A null body sends no content.
            if (body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.RouteMatrix>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Only the result type differs from the distance call.
            _result.Body = Deserialize<Models.RouteMatrix>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the loyalty program description; there are no inputs besides headers.
        /// </summary>
        public async Task<HttpOperationResponse<Models.LoyaltyProgram>> GetLoyaltyProgramWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Only the cancellation token is traced.
                ServiceClientTracing.Enter(_invocationId, this, "GetLoyaltyProgram", tracingParameters);
            }
            var _route = Routes[nameof(GetLoyaltyProgramWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.LoyaltyProgram>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as LoyaltyProgram.
            _result.Body = Deserialize<Models.LoyaltyProgram>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the loyalty balance; there are no inputs besides headers.
        /// </summary>
        public async Task<HttpOperationResponse<Models.LoyaltyBalance>> GetLoyaltyBalanceWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Only the cancellation token is traced.
                ServiceClientTracing.Enter(_invocationId, this, "GetLoyaltyBalance", tracingParameters);
            }
            var _route = Routes[nameof(GetLoyaltyBalanceWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.LoyaltyBalance>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as LoyaltyBalance.
            _result.Body = Deserialize<Models.LoyaltyBalance>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the loyalty history; there are no inputs besides headers.
        /// </summary>
        public async Task<HttpOperationResponse<Models.LoyaltyHistory>> GetLoyaltyHistoryWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Only the cancellation token is traced.
                ServiceClientTracing.Enter(_invocationId, this, "GetLoyaltyHistory", tracingParameters);
            }
            var _route = Routes[nameof(GetLoyaltyHistoryWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query, so the history is not paged through this call.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.LoyaltyHistory>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as LoyaltyHistory.
            _result.Body = Deserialize<Models.LoyaltyHistory>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required ApplyCoupon model and parses the resulting LoyaltyBalance.
        /// </summary>
        public async Task<HttpOperationResponse<Models.LoyaltyBalance>> ApplyCouponMethodWithHttpMessagesAsync(Models.ApplyCoupon body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null coupon model is rejected before tracing starts.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Traced as ApplyCouponMethod, distinct from CartApplyCoupon.
                ServiceClientTracing.Enter(_invocationId, this, "ApplyCouponMethod", tracingParameters);
            }
            var _route = Routes[nameof(ApplyCouponMethodWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // A loyalty route: no cart id appears in this path.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The coupon model is the whole input.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.LoyaltyBalance>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The answer is a balance, not a cart.
            _result.Body = Deserialize<Models.LoyaltyBalance>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required BarcodeCheckInInfo model and parses a CheckInResult.
        /// </summary>
        public async Task<HttpOperationResponse<Models.CheckInResult>> CreateCheckInByBarcodeWithHttpMessagesAsync(Models.BarcodeCheckInInfo body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null check-in model is rejected.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "CreateCheckInByBarcode", tracingParameters);
            }
            var _route = Routes[nameof(CreateCheckInByBarcodeWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders; the barcode data travels in the body.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The model is serialized with the shared settings.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.CheckInResult>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as CheckInResult.
            _result.Body = Deserialize<Models.CheckInResult>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required CreateRedemptionByRewardId model and parses a Redemption.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Redemption>> CreateRedemptionByRewardIdMethodWithHttpMessagesAsync(Models.CreateRedemptionByRewardId body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null body is rejected before tracing.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Traced as CreateRedemptionByRewardIdMethod.
                ServiceClientTracing.Enter(_invocationId, this, "CreateRedemptionByRewardIdMethod", tracingParameters);
            }
            var _route = Routes[nameof(CreateRedemptionByRewardIdMethodWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // The reward id is carried in the body, not in the path.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The redemption request model becomes the JSON body.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.Redemption>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as Redemption, the same type as the banked-currency variant.
            _result.Body = Deserialize<Models.Redemption>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required CreateRedemptionByBankedCurrency model and parses a Redemption.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Redemption>> CreateRedemptionByBankedCurrencyMethodWithHttpMessagesAsync(Models.CreateRedemptionByBankedCurrency body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null body is rejected.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Traced as CreateRedemptionByBankedCurrencyMethod.
                ServiceClientTracing.Enter(_invocationId, this, "CreateRedemptionByBankedCurrencyMethod", tracingParameters);
            }
            var _route = Routes[nameof(CreateRedemptionByBankedCurrencyMethodWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders in this route.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The amount and other fields travel only in the JSON body.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.Redemption>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Same Redemption result as the reward-id variant.
            _result.Body = Deserialize<Models.Redemption>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the rewards for the cart in the path as a list of CartReward.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.CartReward>>> GetRewardsWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // cartId is required for the path.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetRewards", tracingParameters);
            }
            // This route sits under the cart section of the API although the rewards are loyalty
            // data.
            var _route = Routes[nameof(GetRewardsWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The cart id is escaped into its placeholder.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<IList<Models.CartReward>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // An empty list means no rewards; an empty body gives null.
            _result.Body = Deserialize<IList<Models.CartReward>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs with the cart and reward ids in the path and no body, and parses CheckoutInfo.
        /// </summary>
        public async Task<HttpOperationResponse<Models.CheckoutInfo>> ApplyRewardWithHttpMessagesAsync(string cartId, string rewardId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // cartId is checked before rewardId, so with both null the exception names cartId.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            // rewardId is a string id here and must not be null.
            if (rewardId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "rewardId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("rewardId", rewardId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "ApplyReward", tracingParameters);
            }
            var _route = Routes[nameof(ApplyRewardWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Cart id filled first; order does not matter because the placeholders differ.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            // The reward id is escaped separately, so "r/1" is sent as r%2F1 and stays one
            // segment.
            _url = _url.Replace("{rewardId}", System.Uri.EscapeDataString(rewardId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // The POST has no content; both ids ride in the path.
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.CheckoutInfo>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The answer is CheckoutInfo, matching the other checkout-changing calls.
            _result.Body = Deserialize<Models.CheckoutInfo>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// DELETEs a reward from a cart by both path ids and parses CheckoutInfo.
        /// </summary>
        public async Task<HttpOperationResponse<Models.CheckoutInfo>> RemoveRewardWithHttpMessagesAsync(string cartId, string rewardId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The ids are checked in path order.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            // A null rewardId is rejected.
            if (rewardId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "rewardId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("rewardId", rewardId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "RemoveReward", tracingParameters);
            }
            var _route = Routes[nameof(RemoveRewardWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Same two-segment addressing as ApplyReward, with the DELETE verb from Routes.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            // The reward id is escaped into the second placeholder.
            _url = _url.Replace("{rewardId}", System.Uri.EscapeDataString(rewardId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.CheckoutInfo>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The checkout view after removal is parsed.
            _result.Body = Deserialize<Models.CheckoutInfo>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required ApplyCartCoupon model to the cart in the path and returns the updated
        /// Cart.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Cart>> CartApplyCouponWithHttpMessagesAsync(string cartId, Models.ApplyCartCoupon body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // cartId is checked before the body.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            // The coupon model is required.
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
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Traced as CartApplyCoupon, distinct from the loyalty ApplyCouponMethod.
                ServiceClientTracing.Enter(_invocationId, this, "CartApplyCoupon", tracingParameters);
            }
            var _route = Routes[nameof(CartApplyCouponWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The cart id is escaped into the path.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The coupon code travels in the JSON body.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.Cart>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The updated Cart is parsed, unlike the loyalty coupon call, which returns a balance.
            _result.Body = Deserialize<Models.Cart>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// DELETEs the coupon from the cart in the path and returns the updated Cart.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Cart>> RemoveCouponWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // cartId is the only input and is required.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "RemoveCoupon", tracingParameters);
            }
            var _route = Routes[nameof(RemoveCouponWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // No coupon id is needed; the path names only the cart.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.Cart>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The Cart after removal is parsed.
            _result.Body = Deserialize<Models.Cart>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the core menu; there are no inputs besides headers.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Menu>> GetCoreMenuWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Only the cancellation token is traced.
                ServiceClientTracing.Enter(_invocationId, this, "GetCoreMenu", tracingParameters);
            }
            var _route = Routes[nameof(GetCoreMenuWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.Menu>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as Menu, the same type the location menu uses.
            _result.Body = Deserialize<Models.Menu>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the menu for one location by numeric id.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Menu>> GetLocationMenuWithHttpMessagesAsync(long locationId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No null check is needed for a long id.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("locationId", locationId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetLocationMenu", tracingParameters);
            }
            var _route = Routes[nameof(GetLocationMenuWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // Example: locationId 7 gives a path ending in GetLocationMenu/7.
            _url = _url.Replace("{locationId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(locationId, SerializationSettings).Trim('"')));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.Menu>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as Menu.
            _result.Body = Deserialize<Models.Menu>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs product details by location id and product id in the path, with an optional
        /// bundleTypeId in the query.
        /// </summary>
        public async Task<HttpOperationResponse<Models.ProductDetails>> GetProductDetailsWithHttpMessagesAsync(long locationId, string productId, string bundleTypeId = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only productId is checked: locationId is a value type and bundleTypeId is optional.
            if (productId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "productId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("locationId", locationId);
                tracingParameters.Add("productId", productId);
                tracingParameters.Add("bundleTypeId", bundleTypeId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetProductDetails", tracingParameters);
            }
            var _route = Routes[nameof(GetProductDetailsWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The numeric location id is serialized; the string product id below is escaped
            // directly.
            _url = _url.Replace("{locationId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(locationId, SerializationSettings).Trim('"')));
            // The product id is escaped so it stays one segment.
            _url = _url.Replace("{productId}", System.Uri.EscapeDataString(productId));
            List<string> _queryParameters = new List<string>();
            // Null omits the pair; an empty string still sends bundleTypeId= with an empty value.
            if (bundleTypeId != null)
            {
                // A string query value is escaped directly, without going through the JSON
                // serializer.
                _queryParameters.Add(string.Format("bundleTypeId={0}", System.Uri.EscapeDataString(bundleTypeId)));
            }
            if (_queryParameters.Count > 0)
            {
                // Example: bundleTypeId "B 2" gives ?bundleTypeId=B%202.
                _url += "?" + string.Join("&", _queryParameters);
            }
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.ProductDetails>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as ProductDetails.
            _result.Body = Deserialize<Models.ProductDetails>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required CreateBundle model for the location in the path and parses a Bundle.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Bundle>> CreateBundleMethodWithHttpMessagesAsync(long locationId, Models.CreateBundle body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Only the body is checked; locationId cannot be null.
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
                tracingParameters.Add("locationId", locationId);
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Traced as CreateBundleMethod.
                ServiceClientTracing.Enter(_invocationId, this, "CreateBundleMethod", tracingParameters);
            }
            var _route = Routes[nameof(CreateBundleMethodWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The location id is serialized into its placeholder.
            _url = _url.Replace("{locationId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(locationId, SerializationSettings).Trim('"')));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The bundle model travels as JSON.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.Bundle>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as Bundle, the same type GetBundle returns.
            _result.Body = Deserialize<Models.Bundle>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs one bundle addressed by four path ids: location, bundle type, cart bundle and cart.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Bundle>> GetBundleWithHttpMessagesAsync(long locationId, string bundleTypeId, long cartBundleId, string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The string ids are checked in parameter order: bundleTypeId first, then cartId.
            if (bundleTypeId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "bundleTypeId");
            }
            // cartId is required because it fills the last segment.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("locationId", locationId);
                tracingParameters.Add("bundleTypeId", bundleTypeId);
                tracingParameters.Add("cartBundleId", cartBundleId);
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetBundle", tracingParameters);
            }
            var _route = Routes[nameof(GetBundleWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The placeholders are replaced one by one; each is distinct, so no value can be
            // replaced twice.
            _url = _url.Replace("{locationId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(locationId, SerializationSettings).Trim('"')));
            // The bundle type id is escaped as a string.
            _url = _url.Replace("{bundleTypeId}", System.Uri.EscapeDataString(bundleTypeId));
            // cartBundleId is a long, formatted through the JSON serializer like locationId.
            _url = _url.Replace("{cartBundleId}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(cartBundleId, SerializationSettings).Trim('"')));
            // The cart id fills the final segment; example: ids 3, "T", 9 and "c1" give
            // GetBundle/3/T/9/c1.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.Bundle>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as Bundle.
            _result.Body = Deserialize<Models.Bundle>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required CustomizedProduct model and parses a list of NutritionalInfo, although
        /// the name starts with Get.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.NutritionalInfo>>> GetNutritionalInfoWithHttpMessagesAsync(Models.CustomizedProduct body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null product model is rejected.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetNutritionalInfo", tracingParameters);
            }
            var _route = Routes[nameof(GetNutritionalInfoWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders; the product is described only in the body.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The customized product is sent as JSON.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<IList<Models.NutritionalInfo>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // A list of NutritionalInfo is expected.
            _result.Body = Deserialize<IList<Models.NutritionalInfo>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the recent orders; there are no inputs besides headers.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.Order>>> GetUserRecentOrdersWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Only the cancellation token is traced.
                ServiceClientTracing.Enter(_invocationId, this, "GetUserRecentOrders", tracingParameters);
            }
            var _route = Routes[nameof(GetUserRecentOrdersWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query, so the number of orders is not set by this call.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<IList<Models.Order>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as a list of Order.
            _result.Body = Deserialize<IList<Models.Order>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs an optional ArrivalNotification for the order in the path and parses the Order.
        /// </summary>
        public async Task<HttpOperationResponse<Models.Order>> SubmitArrivalNotificationWithHttpMessagesAsync(string orderId, Models.ArrivalNotification body = default(Models.ArrivalNotification), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // orderId is required even though the body is not.
            if (orderId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "orderId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("orderId", orderId);
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SubmitArrivalNotification", tracingParameters);
            }
            var _route = Routes[nameof(SubmitArrivalNotificationWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The order id is escaped into its placeholder.
            _url = _url.Replace("{orderId}", System.Uri.EscapeDataString(orderId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // Without a body the POST is sent with no content.
            if (body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.Order>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The updated Order is parsed from the response.
            _result.Body = Deserialize<Models.Order>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the profile; there are no inputs besides headers.
        /// </summary>
        public async Task<HttpOperationResponse<Models.UserProfile>> GetProfileWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Only the cancellation token is traced.
                ServiceClientTracing.Enter(_invocationId, this, "GetProfile", tracingParameters);
            }
            var _route = Routes[nameof(GetProfileWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.UserProfile>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as UserProfile.
            _result.Body = Deserialize<Models.UserProfile>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// PUTs a required UpdateUserProfile model and parses the resulting UserProfile. The
        /// parameter type comes from ProfilesService.Models, unlike the other models here.
        /// </summary>
        public async Task<HttpOperationResponse<Models.UserProfile>> UpdateProfileWithHttpMessagesAsync(ProfilesService.Models.UpdateUserProfile body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null update model is rejected before tracing.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "UpdateProfile", tracingParameters);
            }
            var _route = Routes[nameof(UpdateProfileWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders; the whole profile change is in the body.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // With null values omitted, fields left unset on the model do not appear in the
                // PUT body.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.UserProfile>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The returned profile is parsed as the same UserProfile type GetProfile returns.
            _result.Body = Deserialize<Models.UserProfile>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// PUTs a required UpdateNotificationPreferences model and parses the UserProfile.
        /// </summary>
        public async Task<HttpOperationResponse<Models.UserProfile>> UpdateNotificationPreferencesMethodWithHttpMessagesAsync(Models.UpdateNotificationPreferences body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null body is rejected.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Traced as UpdateNotificationPreferencesMethod.
                ServiceClientTracing.Enter(_invocationId, this, "UpdateNotificationPreferencesMethod", tracingParameters);
            }
            var _route = Routes[nameof(UpdateNotificationPreferencesMethodWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The preference model is serialized as JSON.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.UserProfile>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The profile after the change is returned.
            _result.Body = Deserialize<Models.UserProfile>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// PUTs a required PushNotificationTokens model; the result has no parsed body.
        /// </summary>
        public async Task<HttpOperationResponse> UpdatePushNotificationTokensWithHttpMessagesAsync(Models.PushNotificationTokens body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null tokens model is rejected.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "UpdatePushNotificationTokens", tracingParameters);
            }
            var _route = Routes[nameof(UpdatePushNotificationTokensWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The tokens model is the only content.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            // Non-generic result; only the status is checked.
            var _result = new HttpOperationResponse();
            // The response text is dropped without parsing.
            var (_httpResponse, _) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs an optional MarkNotificationsAsRead model; the result has no parsed body.
        /// </summary>
        public async Task<HttpOperationResponse> MarkNotificationsAsReadMethodWithHttpMessagesAsync(Models.MarkNotificationsAsRead body = default(Models.MarkNotificationsAsRead), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // There are no required arguments.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "MarkNotificationsAsReadMethod", tracingParameters);
            }
            var _route = Routes[nameof(MarkNotificationsAsReadMethodWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // A null body sends a POST with no content.
            if (body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            // Non-generic result.
            var _result = new HttpOperationResponse();
            // Any response body is ignored.
            var (_httpResponse, _) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs with no body and no parameters; the result has no parsed body.
        /// </summary>
        public async Task<HttpOperationResponse> ResetPasswordWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Traced with only the cancellation token.
                ServiceClientTracing.Enter(_invocationId, this, "ResetPassword", tracingParameters);
            }
            var _route = Routes[nameof(ResetPasswordWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // No content is ever attached, so the request text stays null.
            string _requestContent = null;
            var _result = new HttpOperationResponse();
            // The response text is discarded.
            var (_httpResponse, _) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs favorite products, optionally limited by a locationId query value.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.FavoriteProduct>>> GetFavoriteProductsWithHttpMessagesAsync(long? locationId = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // No checks: the only argument is optional.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("locationId", locationId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetFavoriteProducts", tracingParameters);
            }
            var _route = Routes[nameof(GetFavoriteProductsWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            List<string> _queryParameters = new List<string>();
            // Null leaves the filter out; example: 12 gives ?locationId=12.
            if (locationId != null)
            {
                // The nullable long is serialized through the JSON settings, giving plain digits.
                _queryParameters.Add(string.Format("locationId={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(locationId, SerializationSettings).Trim('"'))));
            }
            if (_queryParameters.Count > 0)
            {
                _url += "?" + string.Join("&", _queryParameters);
            }
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<IList<Models.FavoriteProduct>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as a list of FavoriteProduct.
            _result.Body = Deserialize<IList<Models.FavoriteProduct>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required AddRemoveFavoriteProduct model with an optional locationId query, and
        /// parses the updated favorites list.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.FavoriteProduct>>> AddFavoriteProductWithHttpMessagesAsync(Models.AddRemoveFavoriteProduct body, long? locationId = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The body is required; locationId may be null.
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
                tracingParameters.Add("locationId", locationId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "AddFavoriteProduct", tracingParameters);
            }
            var _route = Routes[nameof(AddFavoriteProductWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            List<string> _queryParameters = new List<string>();
            // Same optional query handling as GetFavoriteProducts.
            if (locationId != null)
            {
                // Example: locationId 4 gives ?locationId=4.
                _queryParameters.Add(string.Format("locationId={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(locationId, SerializationSettings).Trim('"'))));
            }
            if (_queryParameters.Count > 0)
            {
                _url += "?" + string.Join("&", _queryParameters);
            }
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The favorite product model goes in the body, while the location goes in the
                // query.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<IList<Models.FavoriteProduct>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The whole updated list is returned, not just the added item.
            _result.Body = Deserialize<IList<Models.FavoriteProduct>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// DELETEs a favorite product using a JSON body plus an optional locationId query, and
        /// parses the remaining list.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.FavoriteProduct>>> RemoveFavoriteProductWithHttpMessagesAsync(Models.AddRemoveFavoriteProduct body, long? locationId = default(long?), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The body is required here, even for a DELETE.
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
                tracingParameters.Add("locationId", locationId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "RemoveFavoriteProduct", tracingParameters);
            }
            var _route = Routes[nameof(RemoveFavoriteProductWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            List<string> _queryParameters = new List<string>();
            // The same optional location filter as the add call.
            if (locationId != null)
            {
                // Nullable long serialized to digits.
                _queryParameters.Add(string.Format("locationId={0}", System.Uri.EscapeDataString(SafeJsonConvert.SerializeObject(locationId, SerializationSettings).Trim('"'))));
            }
            if (_queryParameters.Count > 0)
            {
                _url += "?" + string.Join("&", _queryParameters);
            }
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // This DELETE carries a JSON body, so the item to remove is named by the content
            // rather than by the path.
            if (body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<IList<Models.FavoriteProduct>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as the list after removal.
            _result.Body = Deserialize<IList<Models.FavoriteProduct>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the saved cars; there are no inputs besides headers.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.Car>>> GetCarsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Only the cancellation token is traced.
                ServiceClientTracing.Enter(_invocationId, this, "GetCars", tracingParameters);
            }
            var _route = Routes[nameof(GetCarsWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<IList<Models.Car>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as a list of Car.
            _result.Body = Deserialize<IList<Models.Car>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required Car model and parses the updated list of cars.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.Car>>> AddCarWithHttpMessagesAsync(Models.Car body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null car is rejected.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "AddCar", tracingParameters);
            }
            var _route = Routes[nameof(AddCarWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The Car model is serialized as JSON.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<IList<Models.Car>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The full list is returned after the add.
            _result.Body = Deserialize<IList<Models.Car>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// DELETEs a car described by a required Car body and parses the remaining list.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.Car>>> RemoveCarWithHttpMessagesAsync(Models.Car body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The body is required because it is the only way the car is named.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "RemoveCar", tracingParameters);
            }
            var _route = Routes[nameof(RemoveCarWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No id in the path; the DELETE relies on the JSON body.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The car to remove goes out as JSON content on the DELETE.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<IList<Models.Car>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The list after removal is parsed.
            _result.Body = Deserialize<IList<Models.Car>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs the saved delivery addresses; there are no inputs besides headers.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.DeliveryAddressInfo>>> GetDeliveryAddressesWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Only the cancellation token is traced.
                ServiceClientTracing.Enter(_invocationId, this, "GetDeliveryAddresses", tracingParameters);
            }
            var _route = Routes[nameof(GetDeliveryAddressesWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<IList<Models.DeliveryAddressInfo>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as a list of DeliveryAddressInfo.
            _result.Body = Deserialize<IList<Models.DeliveryAddressInfo>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs an optional AddUpdateDeliveryAddressInfo model and parses the created
        /// DeliveryAddressInfo.
        /// </summary>
        public async Task<HttpOperationResponse<Models.DeliveryAddressInfo>> CreateDeliveryAddressWithHttpMessagesAsync(Models.AddUpdateDeliveryAddressInfo body = default(Models.AddUpdateDeliveryAddressInfo), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The body is optional, so nothing is checked.
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "CreateDeliveryAddress", tracingParameters);
            }
            var _route = Routes[nameof(CreateDeliveryAddressWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // A null body sends no content.
            if (body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.DeliveryAddressInfo>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as a single DeliveryAddressInfo.
            _result.Body = Deserialize<Models.DeliveryAddressInfo>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs one delivery address by string id.
        /// </summary>
        public async Task<HttpOperationResponse<Models.DeliveryAddressInfo>> GetDeliveryAddressByIdWithHttpMessagesAsync(string addressId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null addressId is rejected; an empty one is sent as an empty segment.
            if (addressId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "addressId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("addressId", addressId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetDeliveryAddressById", tracingParameters);
            }
            var _route = Routes[nameof(GetDeliveryAddressByIdWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The id is escaped so it stays one segment.
            _url = _url.Replace("{addressId}", System.Uri.EscapeDataString(addressId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.DeliveryAddressInfo>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as DeliveryAddressInfo.
            _result.Body = Deserialize<Models.DeliveryAddressInfo>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// PUTs an optional AddUpdateDeliveryAddressInfo model to the address in the path and
        /// parses the updated address.
        /// </summary>
        public async Task<HttpOperationResponse<Models.DeliveryAddressInfo>> UpdateDeliveryAddressWithHttpMessagesAsync(string addressId, Models.AddUpdateDeliveryAddressInfo body = default(Models.AddUpdateDeliveryAddressInfo), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // addressId is required even though the body is not.
            if (addressId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "addressId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("addressId", addressId);
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "UpdateDeliveryAddress", tracingParameters);
            }
            var _route = Routes[nameof(UpdateDeliveryAddressWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The address id is escaped into the path.
            _url = _url.Replace("{addressId}", System.Uri.EscapeDataString(addressId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // With a null body the PUT is sent with no content.
            if (body != null)
            {
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.DeliveryAddressInfo>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The same model type as the create call is used for the update.
            _result.Body = Deserialize<Models.DeliveryAddressInfo>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// DELETEs an address by id and parses the remaining list of addresses.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.DeliveryAddressInfo>>> DeleteDeliveryAddressWithHttpMessagesAsync(string addressId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null addressId is rejected.
            if (addressId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "addressId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("addressId", addressId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "DeleteDeliveryAddress", tracingParameters);
            }
            var _route = Routes[nameof(DeleteDeliveryAddressWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The id is escaped into its single placeholder.
            _url = _url.Replace("{addressId}", System.Uri.EscapeDataString(addressId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // No content is sent with this DELETE.
            string _requestContent = null;
            var _result = new HttpOperationResponse<IList<Models.DeliveryAddressInfo>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Unlike most deletes here, this one parses a list, the addresses left afterwards.
            _result.Body = Deserialize<IList<Models.DeliveryAddressInfo>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// GETs upsell recommendations for the cart in the path as a list of UpSellItem.
        /// </summary>
        public async Task<HttpOperationResponse<IList<Models.UpSellItem>>> GetRecommendationsWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // cartId is required.
            if (cartId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "cartId");
            }
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cartId", cartId);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "GetRecommendations", tracingParameters);
            }
            // The route sits under recommendation, apart from the other cart routes.
            var _route = Routes[nameof(GetRecommendationsWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            // The cart id is escaped into the path.
            _url = _url.Replace("{cartId}", System.Uri.EscapeDataString(cartId));
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            var _result = new HttpOperationResponse<IList<Models.UpSellItem>>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as a list of UpSellItem.
            _result.Body = Deserialize<IList<Models.UpSellItem>>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs required SignInParameters and parses an AuthenticationResult.
        /// </summary>
        public async Task<HttpOperationResponse<Models.AuthenticationResult>> SignInWithHttpMessagesAsync(Models.SignInParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null body is rejected before tracing.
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
                // When tracing is on, the sign-in model object is passed to the tracer as it is.
                tracingParameters.Add("body", body);
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SignIn", tracingParameters);
            }
            var _route = Routes[nameof(SignInWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders; all credentials travel in the body, never in the URL.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The credentials model is serialized as JSON.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.AuthenticationResult>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as AuthenticationResult, shared by every sign-in variant.
            _result.Body = Deserialize<Models.AuthenticationResult>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs required SignInSocialParameters and parses an AuthenticationResult.
        /// </summary>
        public async Task<HttpOperationResponse<Models.AuthenticationResult>> SignInSocialWithHttpMessagesAsync(Models.SignInSocialParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null body is rejected.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SignInSocial", tracingParameters);
            }
            var _route = Routes[nameof(SignInSocialWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The social sign-in model is the whole input.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.AuthenticationResult>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // The result type is the same as for a plain sign-in.
            _result.Body = Deserialize<Models.AuthenticationResult>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs required SignInSocialCommonParameters and parses an AuthenticationResult.
        /// </summary>
        public async Task<HttpOperationResponse<Models.AuthenticationResult>> CompleteSignInSocialWithHttpMessagesAsync(Models.SignInSocialCommonParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null body is rejected.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "CompleteSignInSocial", tracingParameters);
            }
            var _route = Routes[nameof(CompleteSignInSocialWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // Serialized with null properties left out.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.AuthenticationResult>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as AuthenticationResult.
            _result.Body = Deserialize<Models.AuthenticationResult>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs with no body or parameters and parses an AuthenticationResult.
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
                // Only the cancellation token is traced.
                ServiceClientTracing.Enter(_invocationId, this, "SignInGuest", tracingParameters);
            }
            var _route = Routes[nameof(SignInGuestWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // No content is attached to this POST.
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.AuthenticationResult>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // An empty body would give a null AuthenticationResult.
            _result.Body = Deserialize<Models.AuthenticationResult>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs required SignUpParameters and parses an AuthenticationResult.
        /// </summary>
        public async Task<HttpOperationResponse<Models.AuthenticationResult>> SignUpWithHttpMessagesAsync(Models.SignUpParameters body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null body is rejected.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "SignUp", tracingParameters);
            }
            var _route = Routes[nameof(SignUpWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The sign-up model is serialized as JSON.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            var _result = new HttpOperationResponse<Models.AuthenticationResult>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed with the same type as sign-in.
            _result.Body = Deserialize<Models.AuthenticationResult>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs with no body or parameters and parses an AuthenticationResult.
        /// </summary>
        public async Task<HttpOperationResponse<Models.AuthenticationResult>> RefreshWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            bool _shouldTrace = ServiceClientTracing.IsEnabled;
            string _invocationId = null;
            if (_shouldTrace)
            {
                _invocationId = ServiceClientTracing.NextInvocationId.ToString();
                Dictionary<string, object> tracingParameters = new Dictionary<string, object>();
                tracingParameters.Add("cancellationToken", cancellationToken);
                // Only the cancellation token is traced.
                ServiceClientTracing.Enter(_invocationId, this, "Refresh", tracingParameters);
            }
            var _route = Routes[nameof(RefreshWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            // The request has no body and no parameters; only headers tell one Refresh call from
            // another.
            string _requestContent = null;
            var _result = new HttpOperationResponse<Models.AuthenticationResult>();
            var (_httpResponse, _responseContent) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            // Parsed as AuthenticationResult.
            _result.Body = Deserialize<Models.AuthenticationResult>(_httpRequest, _httpResponse, _responseContent);
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs with no body or parameters; the result has no parsed body.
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
                // Only the cancellation token is traced.
                ServiceClientTracing.Enter(_invocationId, this, "Logout", tracingParameters);
            }
            var _route = Routes[nameof(LogoutWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders or query.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            // Non-generic result.
            var _result = new HttpOperationResponse();
            // Any response text is discarded.
            var (_httpResponse, _) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }

        /// <summary>
        /// POSTs a required ForgotPassword model; the result has no parsed body.
        /// </summary>
        public async Task<HttpOperationResponse> ForgotPasswordMethodWithHttpMessagesAsync(Models.ForgotPassword body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null body is rejected.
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
                tracingParameters.Add("cancellationToken", cancellationToken);
                ServiceClientTracing.Enter(_invocationId, this, "ForgotPasswordMethod", tracingParameters);
            }
            var _route = Routes[nameof(ForgotPasswordMethodWithHttpMessagesAsync)];
            string url = BaseUri.AbsoluteUri;
            // No placeholders.
            string _url = new System.Uri(new System.Uri(url + (url.EndsWith("/") ? "" : "/")), _route.Path).ToString();
            HttpRequestMessage _httpRequest = new HttpRequestMessage();
            _httpRequest.Method = new HttpMethod(_route.Method);
            _httpRequest.RequestUri = new System.Uri(_url);
            string _requestContent = null;
            if (body != null)
            {
                // The model is serialized as JSON.
                _requestContent = SafeJsonConvert.SerializeObject(body, SerializationSettings);
                _httpRequest.Content = new StringContent(_requestContent, System.Text.Encoding.UTF8);
                _httpRequest.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json; charset=utf-8");
            }
            // Non-generic result; success means only a 200 status.
            var _result = new HttpOperationResponse();
            // The response body is read by SendAsync but not parsed.
            var (_httpResponse, _) = await SendAsync(_httpRequest, _requestContent, customHeaders, _shouldTrace, _invocationId, cancellationToken).ConfigureAwait(false);
            _result.Request = _httpRequest;
            _result.Response = _httpResponse;
            if (_shouldTrace)
            {
                ServiceClientTracing.Exit(_invocationId, _result);
            }
            return _result;
        }
    }
}
