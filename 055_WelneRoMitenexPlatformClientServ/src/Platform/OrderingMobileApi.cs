/*
 * Implements the framework ordering service on top of the Mitenex mobile API client, covering cart
 * building, checkout, rewards, upsells and order follow-up. Each framework request model is
 * converted to its platform counterpart through ToPlatform, whose generic arguments name the
 * platform types for the root object and any nested parts. One client call is then awaited and its
 * result returned under the framework interface. The using aliases choose between the framework
 * and platform type wherever both namespaces define the same name. Cart and order ids pass through
 * unchanged, and the class keeps no state besides the client reference.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Ordering;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderHistory;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Mitenex.Platform.Client.Services.Platform.Models;
using Microsoft.Rest;
using ApplyCartCoupon = WelneRo.Framework.Core.Services.Order.Models.ApplyCartCoupon;
using ArrivalNotification = WelneRo.Framework.Core.Services.Order.Models.ArrivalNotification;
using CartTransfer = WelneRo.Framework.Core.Services.Order.Models.CartTransfer;
using DeliveryInfo = WelneRo.Framework.Core.Services.Order.Models.DeliveryInfo;
using SetTips = WelneRo.Framework.Core.Services.Order.Models.SetTips;
using TimeWantedParameters = WelneRo.Framework.Core.Services.Order.Models.TimeWantedParameters;
using AddSpecialInstruction = WelneRo.Framework.Core.Services.Order.Models.AddSpecialInstruction;
using WelneRo.Framework.Core.Services.Order.OrderUpSell;
using CurbsideInfo = WelneRo.Mitenex.Platform.Client.Services.Platform.Models.CurbsideInfo;
using DispatchInfo = WelneRo.Mitenex.Platform.Client.Services.Platform.Models.DispatchInfo;
using TableSideInfo = WelneRo.Mitenex.Platform.Client.Services.Platform.Models.TableSideInfo;
using DeliveryAddress = WelneRo.Mitenex.Platform.Client.Services.Platform.Models.DeliveryAddress;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform
{
    public class OrderingMobileApi : IOrderingMobileApi
    {
        /// <summary>
        /// Taken from the platform client's PlatformService once in the constructor and used by
        /// every forwarding method.
        /// </summary>
        private readonly IMitenexMobileAPI _mobileApi;

        public OrderingMobileApi(IPlatformClient platformClient)
        {
            _mobileApi = platformClient.PlatformService;
        }

        public async Task<ICart> CreateCartMethodAsync(CreateCartRequest value, CancellationToken cancellationToken = default)
        {
            // The generic list gives the platform cart-creation model, then the platform types for
            // the nested delivery, curbside, car, dispatch, table-side and address parts;
            // TransferCartAsync and SetDeliveryInfoAsync use the same nested list.
            return await _mobileApi.CreateCartMethodAsync(value.ToPlatform<CreateCart, Models.DeliveryInfo, CurbsideInfo, CartCar, DispatchInfo, TableSideInfo, DeliveryAddress>(), cancellationToken).ConfigureAwait(false);
        }

        public async Task<ICart> CartApplyCouponAsync(string requestOrderId, ApplyCartCoupon value, CancellationToken cancellationToken = default)
        {
            // Only the coupon payload is converted; the order id goes to the platform as a
            // separate argument.
            return await _mobileApi.CartApplyCouponAsync(requestOrderId, value.ToPlatform<Models.ApplyCartCoupon>(), cancellationToken).ConfigureAwait(false);
        }

        public async Task<ICart> RemoveCouponAsync(string requestOrderId, CancellationToken cancellationToken = default)
        {
            return await _mobileApi.RemoveCouponAsync(requestOrderId, cancellationToken).ConfigureAwait(false);
        }

        public async Task<ICart> ApplySpecialInstructionsAsync(string requestOrderId, AddSpecialInstruction value, CancellationToken cancellationToken = default)
        {
            throw new System.NotSupportedException();
        }

        public async Task<ICart> AddProductToCartAsync(string requestOrderId, AddProductRequest value, CancellationToken cancellationToken = default)
        {
            return await _mobileApi.AddProductToCartAsync(requestOrderId, value.ToPlatform<Models.AddUpdateProduct>(), cancellationToken).ConfigureAwait(false);
        }

        public async Task<ICart> UpdateProductInCartAsync(string requestOrderId, long requestOrderProductId, AddUpdateProductRequest value, CancellationToken cancellationToken = default)
        {
            // The update reuses the platform AddUpdateProduct model that AddProductToCartAsync
            // also converts to, and the cart product id picks the line to change.
            return await _mobileApi.UpdateProductInCartAsync(requestOrderId, requestOrderProductId, value.ToPlatform<Models.AddUpdateProduct>(), cancellationToken).ConfigureAwait(false);
        }

        public async Task<ICart> DeleteProductFromCartAsync(string requestOrderId, long requestProductId, CancellationToken cancellationToken = default)
        {
            return await _mobileApi.DeleteProductFromCartAsync(requestOrderId, requestProductId, cancellationToken).ConfigureAwait(false);
        }

        public async Task<ICart> SetTimeWantedAsync(string requestOrderId, TimeWantedParameters value, CancellationToken cancellationToken = default)
        {
            return await _mobileApi.SetTimeWantedAsync(requestOrderId, value.ToPlatform<Models.TimeWantedParameters>(), cancellationToken).ConfigureAwait(false);
        }

        public async Task<ICart> RemoveTimeWantedAsync(string requestOrderId, CancellationToken cancellationToken = default)
        {
            return await _mobileApi.RemoveTimeWantedAsync(requestOrderId, cancellationToken).ConfigureAwait(false);
        }

        public async Task<ICart> GetCartAsync(string requestOrderId, bool validate, CancellationToken cancellationToken = default)
        {
            return await _mobileApi.GetCartAsync(requestOrderId, validate, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// This overload forwards to the header-taking overload with no custom headers; validate is
        /// true when omitted.
        /// </summary>
        public async Task<ICheckoutInfo> GetCheckoutInfoAsync(string cartId, bool? validate = true, CancellationToken cancellationToken = default(CancellationToken))
            => await GetCheckoutInfoAsync(cartId, validate, null, cancellationToken).ConfigureAwait(false);

        public async Task<ICheckoutInfo> GetCheckoutInfoAsync(string cartId, bool? validate, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The WithHttpMessages call lets extra request headers be sent. Only the response body
            // is returned, so response headers are dropped.
            var result = await _mobileApi.GetCheckoutInfoWithHttpMessagesAsync(cartId, validate, customHeaders, cancellationToken).ConfigureAwait(false);
            return result.Body;
        }

        /// <inheritdoc />
        public Task<IList<ICartReward>> GetRewardsAsync(string requestOrderId, CancellationToken cancellationToken = default)
        {
            return Task.FromResult<IList<ICartReward>>(null);
        }

        /// <inheritdoc />
        public async Task<ICheckoutInfo> RemoveRewardAsync(string requestOrderId, string requestRewardId, CancellationToken cancellationToken = default)
        {
            // Removing or applying a reward returns the updated checkout info rather than the
            // cart.
            return await _mobileApi.RemoveRewardAsync(requestOrderId, requestRewardId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<ICheckoutInfo> ApplyRewardAsync(string requestOrderId, string requestRewardId, CancellationToken cancellationToken = default)
        {
            return await _mobileApi.ApplyRewardAsync(requestOrderId, requestRewardId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<ICartTransferResult> TransferCartAsync(string requestOrderId, CartTransfer value, CancellationToken cancellationToken = default)
        {
            // The transfer payload is converted with the same nested delivery type list as cart
            // creation, rooted at the platform CartTransfer model.
            return await _mobileApi.TransferCartAsync(requestOrderId, value.ToPlatform<Models.CartTransfer, Models.DeliveryInfo, CurbsideInfo, CartCar, DispatchInfo, TableSideInfo, DeliveryAddress>(), cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<ICartRebuildResult> RebuildCartAsync(string cartId, CancellationToken cancellationToken = default)
        {
            return await _mobileApi.RebuildCartAsync(cartId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<IOrder>> GetUserRecentOrdersAsync(CancellationToken cancellationToken = default)
        {
            var result = await _mobileApi.GetUserRecentOrdersAsync(cancellationToken).ConfigureAwait(false);
            // The platform sequence is copied into a list to satisfy the read-only collection
            // return type.
            return result.ToList();
        }

        /// <inheritdoc />
        public async Task<ICartFromOrderResult> CreateCartFromOrderMethodAsync(CreateCartFromOrderRequest value, CancellationToken cancellationToken = default)
        {
            return await _mobileApi.CreateCartFromOrderMethodAsync(value.ToPlatform<Models.CreateCartFromOrder>(), cancellationToken).ConfigureAwait(false);
        }

        public async Task<IReadOnlyCollection<IUpsellItem>> GetUpsellsAsync(string orderId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            var result = await _mobileApi.GetRecommendationsWithHttpMessagesAsync(orderId, customHeaders, cancellationToken).ConfigureAwait(false);
            // Custom headers go through to the recommendations endpoint, and the body sequence is
            // copied into a list.
            return result.Body.ToList();
        }

        /// <inheritdoc />
        public async Task<ICheckoutInfo> AddUpSellsAsync(string requestOrderId, AddUpSellRequest value, CancellationToken cancellationToken = default)
        {
            // Upsell items are mapped by hand rather than through ToPlatform. Each item's
            // ProductId and Quantity become a platform AddUpSellItem in the same order, so two
            // requested items yield an Items list of two.
            var items = value.AddUpSellItems.Select(item => new Models.AddUpSellItem(item.ProductId, item.Quantity)).ToList();
            // The mapped items are wrapped in a new AddUpSells payload, and the refreshed checkout
            // info is returned.
            return await _mobileApi.AddUpSellsMethodAsync(requestOrderId, new AddUpSells { Items = items }, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<ICart> SetDeliveryInfoAsync(string cartId, DeliveryInfo deliveryInfo, CancellationToken cancellationToken = default)
        {
            // Here the delivery info is the root, so the generic list starts at the platform
            // DeliveryInfo and has no enclosing request type.
            return await _mobileApi.SetDeliveryInfoAsync(cartId, deliveryInfo.ToPlatform<Models.DeliveryInfo, CurbsideInfo, CartCar, DispatchInfo, TableSideInfo, DeliveryAddress>(), cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<ICart> SetTipsAsync(string cartId, SetTips value, CancellationToken cancellationToken = default)
        {
            // The SetTips parameter is the framework model, per the using alias, and is converted
            // to the platform Models.SetTips before the call.
            return await _mobileApi.SetTipsMethodAsync(cartId, value.ToPlatform<Models.SetTips>(), cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<ITipsConfig> GetTipsConfigAsync(CancellationToken cancellationToken = default)
        {
            return await _mobileApi.GetTipsConfigAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<IOrder> SubmitArrivalNotificationAsync(string orderId, ArrivalNotification notification, CancellationToken cancellationToken = default)
        {
            // The arrival notice is converted to the platform model, and the order returned by the
            // platform is passed back.
            return await _mobileApi.SubmitArrivalNotificationAsync(orderId, notification.ToPlatform<Models.ArrivalNotification>(), cancellationToken).ConfigureAwait(false);
        }
    }
}
