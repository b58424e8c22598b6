/*
 * Declares the asynchronous contract for the orders client, with one method per remote cart or
 * order operation. Each method returns an HttpOperationResponse whose Body is the parsed model and
 * whose Request and Response are the raw HTTP messages. Every method ends with an optional
 * customHeaders map, merged into the outgoing request, and a CancellationToken. OrdersServiceAPI
 * implements it by looking up the operation's route, filling the path and query from the
 * arguments, sending through its HttpClient and parsing a 200 reply with DeserializationSettings.
 * The interface extends IDisposable, so whoever holds an instance decides when its HTTP pipeline
 * is released.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService
{
    /// <summary>
    /// Client for the platform's orders service; each operation's method and path are in
    /// OrdersServiceAPI.Routes.
    /// </summary>
    public interface IOrdersServiceAPI : IDisposable
    {
        /// <summary>
        /// Read again on every call to build the request URL, so assigning it affects only later
        /// requests. It must be absolute, because the implementation reads its AbsoluteUri.
        /// </summary>
        Uri BaseUri { get; set; }
        /// <summary>
        /// Get-only, but it returns the same object every call uses. Changing a member, such as a
        /// converter, changes how every later body, path value and query value is written.
        /// </summary>
        JsonSerializerSettings SerializationSettings { get; }
        /// <summary>
        /// Also shared by every call; it turns each 200 response body into the declared model type.
        /// </summary>
        JsonSerializerSettings DeserializationSettings { get; }

        /// <summary>
        /// validate and includeUpsells default to true and false and are always sent as query
        /// values. Passing null for either leaves that parameter out of the URL.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> GetCartWithHttpMessagesAsync(string cartId, bool? validate = true, bool? includeUpsells = false, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// The body is the only input and is required; a null body is rejected before any request
        /// is built.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> CreateCartMethodWithHttpMessagesAsync(Models.CreateCart body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> CreateCartFromOrderMethodWithHttpMessagesAsync(Models.CreateCartFromOrder body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> AddProductToCartWithHttpMessagesAsync(string cartId, Models.AddUpdateProduct body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// cartProductId is a long that fills a path segment, so it always has a value; cartId and
        /// body are required.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> UpdateProductInCartWithHttpMessagesAsync(string cartId, long cartProductId, Models.AddUpdateProduct body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// No body is sent; both ids travel in the path.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> DeleteProductFromCartWithHttpMessagesAsync(string cartId, long cartProductId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns a CartValidationResult rather than the cart itself.
        /// </summary>
        Task<HttpOperationResponse<Models.CartValidationResult>> ValidateCartWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.CartTransferResult>> TransferCartWithHttpMessagesAsync(string cartId, Models.CartTransfer body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> AddUpSellsWithHttpMessagesAsync(string cartId, Models.AddUpsells body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// body is a plain string, not a model. It is sent as a JSON string literal, quotes
        /// included.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> SetPickUpTimeWithHttpMessagesAsync(string cartId, string body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> RemovePickUpTimeWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> ApplyCouponMethodWithHttpMessagesAsync(string cartId, Models.ApplyCoupon body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> RemoveCouponWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.CartLoyaltyInfo>> GetRewardsWithHttpMessagesAsync(string cartId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// rewardId fills a path segment alongside cartId, so both are required and both are
        /// escaped.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> ApplyRewardWithHttpMessagesAsync(string cartId, string rewardId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> RemoveRewardWithHttpMessagesAsync(string cartId, string rewardId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> ApplySpecialInstructionsWithHttpMessagesAsync(string cartId, Models.AddSpecialInstruction body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> SetHandoffInfoWithHttpMessagesAsync(string cartId, Models.HandoffInfo body, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// body is optional here. When it is null, the request goes out with no content at all.
        /// </summary>
        Task<HttpOperationResponse<Models.Cart>> SetDeliveryAddressMethodWithHttpMessagesAsync(string cartId, Models.SetDeliveryAddress body = default(Models.SetDeliveryAddress), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> SetDeliveryModeMethodWithHttpMessagesAsync(string cartId, Models.SetDeliveryMode body = default(Models.SetDeliveryMode), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes no identifying argument; apart from custom headers, every caller sends the same
        /// request.
        /// </summary>
        Task<HttpOperationResponse<Models.TipsConfig>> GetTipsConfigWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Cart>> SetTipsMethodWithHttpMessagesAsync(string cartId, Models.SetTips body = default(Models.SetTips), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Both amounts are doubles placed in the path rather than the query string, so neither can
        /// be left out.
        /// </summary>
        Task<HttpOperationResponse<Models.EstimateLoyaltyPointsResponse>> EstimateLoyaltyPointsWithHttpMessagesAsync(double subtotalAmount, double receiptAmount, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Order>> GetOrderByIdWithHttpMessagesAsync(string orderId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns a list and takes no identifying argument beyond custom headers and whatever the
        /// HttpClient pipeline adds.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.Order>>> GetUserRecentOrdersWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns a list of delivery statuses for one order; orderId is required.
        /// </summary>
        Task<HttpOperationResponse<IList<Models.DeliveryStatus>>> GetDeliveryStatusWithHttpMessagesAsync(string orderId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
