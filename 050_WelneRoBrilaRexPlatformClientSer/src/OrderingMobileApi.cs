/*
 * Adapts the framework's cart, checkout, reward, upsell, tips and order operations to the platform
 * service held in _mobileApi. Most methods follow one pattern: a mapper converts the framework
 * request, with type arguments naming the platform model classes to build; then the matching
 * platform method is called and its result is handed back as the framework interface. A few
 * methods read the HTTP response body, copy a sequence into a list, or build the platform request
 * inline. GetRewardsAsync makes no call and yields null. Every await uses ConfigureAwait(false),
 * so continuations do not resume on the caller's synchronization context.
 */
namespace WelneRo.BrilaRex.Platform.Client.Services.Platform
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using WelneRo.Framework.Client.Services.Platform;
    using WelneRo.Framework.Client.Services.Platform.Ordering;
    using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
    using WelneRo.Framework.Core.Services.Order.Models;
    using WelneRo.Framework.Core.Services.Order.OrderHistory;
    using WelneRo.Framework.Core.Services.Order.OrderModification;
    using WelneRo.Framework.Core.Services.Order.OrderUpSell;
    using AddProductRequestMapper = WelneRo.Framework.Client.Services.Platform.Ordering.Models.AddUpdateProductRequestMapper;
    using AddUpdateProductRequestMapper = WelneRo.Framework.Client.Services.Platform.Ordering.Models.AddUpdateProductRequestMapper;
    using ApplyCartCouponMapper = WelneRo.Framework.Client.Services.Platform.Ordering.Models.ApplyCartCouponMapper;
    using ArrivalNotificationMapper = WelneRo.Framework.Client.Services.Platform.Ordering.Models.ArrivalNotificationMapper;
    using CartTransferMapper = WelneRo.Framework.Client.Services.Platform.Ordering.Models.CartTransferMapper;
    using CreateCartFromOrderMapper = WelneRo.Framework.Client.Services.Platform.Ordering.Models.CreateCartFromOrderMapper;
    using CreateCartMapper = WelneRo.Framework.Client.Services.Platform.Ordering.Models.CreateCartRequestMapper;
    using SpecialInstructionMapper = WelneRo.Framework.Client.Services.Platform.Ordering.Models.AddSpecialInstructionMapper;
    using TimeWantedParametersMapper = WelneRo.Framework.Client.Services.Platform.Ordering.Models.TimeWantedParametersMapper;
    using TipsMapper = WelneRo.Framework.Client.Services.Platform.Ordering.Models.TipsMapper;

    /// <summary>
    /// Platform-specific implementation of the brand's application for Ordering related methods.
    /// </summary>
    public class OrderingMobileApi : IOrderingMobileApi
    {
        /// <summary>
        /// Taken from the platform client once in the constructor and shared by every method; no
        /// method here replaces it.
        /// </summary>
        private readonly IBrilaRexMobileAPI _mobileApi;

        /// <summary>
        /// Initializes a new instance of the <see cref="OrderingMobileApi"/> class.
        /// </summary>
        /// <param name="platformClient">The platform client used to access the API.</param>
        public OrderingMobileApi(IPlatformClient platformClient)
        {
            this._mobileApi = platformClient.PlatformService;
        }

        /// <inheritdoc/>
        public async Task<ICart> CreateCartMethodAsync(CreateCartRequest value, CancellationToken cancellationToken = default)
        {
            // The type arguments tell the mapper which platform classes to create for the cart and
            // for its nested delivery, curbside, car, dispatch, table-side and address parts.
            // TransferCartAsync passes the same set.
            return await this._mobileApi.CreateCartMethodAsync(
                CreateCartMapper.ToPlatform<Models.CreateCart, Models.DeliveryInfo, Models.CurbsideInfo, Models.CartCar, Models.DispatchInfo, Models.TableSideInfo, Models.DeliveryAddress>(value),
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICart> CartApplyCouponAsync(string requestOrderId, ApplyCartCoupon value, CancellationToken cancellationToken = default)
        {
            // The order id is passed as a separate argument; only the coupon itself goes through
            // the mapper.
            return await this._mobileApi.CartApplyCouponAsync(requestOrderId, ApplyCartCouponMapper.ToPlatform<Models.ApplyCartCoupon>(value), cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICart> RemoveCouponAsync(string requestOrderId, CancellationToken cancellationToken = default)
        {
            return await this._mobileApi.RemoveCouponAsync(requestOrderId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICart> ApplySpecialInstructionsAsync(string requestOrderId, AddSpecialInstruction value, CancellationToken cancellationToken = default)
        {
            return await this._mobileApi.ApplySpecialInstructionsAsync(
                requestOrderId,
                SpecialInstructionMapper.ToPlatform<Models.AddSpecialInstruction>(value),
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICart> AddProductToCartAsync(string requestOrderId, AddProductRequest value, CancellationToken cancellationToken = default)
        {
            // AddProductRequestMapper and AddUpdateProductRequestMapper are aliases of the same
            // mapper type, so adding a product and updating a product both build the same platform
            // model, Models.AddUpdateProduct.
            return await this._mobileApi.AddProductToCartAsync(
                requestOrderId,
                AddProductRequestMapper.ToPlatform<Models.AddUpdateProduct>(value),
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICart> UpdateProductInCartAsync(string requestOrderId, long requestOrderProductId, AddUpdateProductRequest value, CancellationToken cancellationToken = default)
        {
            // Unlike AddProductToCartAsync, the platform call also receives requestOrderProductId
            // as its own argument, between the order id and the mapped body.
            return await this._mobileApi.UpdateProductInCartAsync(
                requestOrderId,
                requestOrderProductId,
                AddUpdateProductRequestMapper.ToPlatform<Models.AddUpdateProduct>(value),
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICart> DeleteProductFromCartAsync(string requestOrderId, long requestProductId, System.Threading.CancellationToken cancellationToken = default)
        {
            return await this._mobileApi.DeleteProductFromCartAsync(requestOrderId, requestProductId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICart> SetTimeWantedAsync(string requestOrderId, TimeWantedParameters value, CancellationToken cancellationToken = default)
        {
            return await this._mobileApi.SetTimeWantedAsync(
                requestOrderId,
                TimeWantedParametersMapper.ToPlatform<Models.TimeWantedParameters>(value),
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICart> RemoveTimeWantedAsync(string requestOrderId, CancellationToken cancellationToken = default)
        {
            // No request body is built; the platform call receives only the order id and the
            // token.
            return await this._mobileApi.RemoveTimeWantedAsync(requestOrderId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICart> GetCartAsync(string requestOrderId, bool validate, CancellationToken cancellationToken = default)
        {
            // The validate flag is forwarded as it is, without any local handling.
            return await this._mobileApi.GetCartAsync(requestOrderId, validate, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICheckoutInfo> GetCheckoutInfoAsync(string cartId, bool? validate = true, CancellationToken cancellationToken = default)
            => await GetCheckoutInfoAsync(cartId, validate, null, cancellationToken).ConfigureAwait(false);

        /// <summary>
        /// The shorter overload delegates here with null custom headers and validate defaulting to
        /// true. This form lets a caller add extra request headers, each name mapped to a list of
        /// values. Only the response body is returned; the status and headers are dropped.
        /// </summary>
        public async Task<ICheckoutInfo> GetCheckoutInfoAsync(string cartId, bool? validate, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken = default)
        {
            var response = await this._mobileApi.GetCheckoutInfoWithHttpMessagesAsync(cartId, validate, customHeaders, cancellationToken).ConfigureAwait(false);
            return response.Body;
        }

        /// <inheritdoc/>
        public Task<IList<ICartReward>> GetRewardsAsync(string requestOrderId, CancellationToken cancellationToken = default)
        {
            // No platform call is made. The task completes at once with a null list, so callers
            // get null rather than an empty collection.
            return Task.FromResult<IList<ICartReward>>(null);
        }

        /// <inheritdoc/>
        public async Task<ICheckoutInfo> RemoveRewardAsync(string requestOrderId, string requestRewardId, CancellationToken cancellationToken = default)
        {
            // Reward changes return checkout info rather than the cart that the cart-editing
            // methods above return.
            return await this._mobileApi.RemoveRewardAsync(requestOrderId, requestRewardId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICheckoutInfo> ApplyRewardAsync(string requestOrderId, string requestRewardId, CancellationToken cancellationToken = default)
        {
            return await this._mobileApi.ApplyRewardAsync(requestOrderId, requestRewardId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICartTransferResult> TransferCartAsync(string requestOrderId, CartTransfer value, CancellationToken cancellationToken = default)
        {
            // Uses the same mapper type arguments as cart creation, with Models.CartTransfer as
            // the outer type.
            return await this._mobileApi.TransferCartAsync(
                requestOrderId,
                CartTransferMapper.ToPlatform<Models.CartTransfer, Models.DeliveryInfo, Models.CurbsideInfo, Models.CartCar, Models.DispatchInfo, Models.TableSideInfo, Models.DeliveryAddress>(value),
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICartRebuildResult> RebuildCartAsync(string cartId, CancellationToken cancellationToken = default)
        {
            return await this._mobileApi.RebuildCartAsync(cartId, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<IReadOnlyCollection<IOrder>> GetUserRecentOrdersAsync(CancellationToken cancellationToken = default)
        {
            var response = await this._mobileApi.GetUserRecentOrdersAsync(cancellationToken).ConfigureAwait(false);
            // The platform's sequence is copied into a List, which satisfies IReadOnlyCollection;
            // an empty sequence gives an empty list.
            return response.ToList();
        }

        /// <inheritdoc/>
        public async Task<ICartFromOrderResult> CreateCartFromOrderMethodAsync(CreateCartFromOrderRequest value, CancellationToken cancellationToken = default)
        {
            return await this._mobileApi.CreateCartFromOrderMethodAsync(CreateCartFromOrderMapper.ToPlatform<Models.CreateCartFromOrder>(value), cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<IReadOnlyCollection<IUpsellItem>> GetUpsellsAsync(string orderId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            // Upsells are read from the platform's recommendations call. Custom headers default to
            // null, in which case no extra headers are passed.
            var response = await this._mobileApi.GetRecommendationsWithHttpMessagesAsync(orderId, customHeaders, cancellationToken).ConfigureAwait(false);
            // Only the response body is kept, copied into a list.
            return response.Body.ToList();
        }

        /// <inheritdoc/>
        public async Task<ICheckoutInfo> AddUpSellsAsync(string requestOrderId, AddUpSellRequest value, CancellationToken cancellationToken = default)
        {
            // Built inline instead of through a mapper: each framework item becomes a
            // Models.AddUpSellItem carrying only its ProductId and Quantity. For example, items
            // (product 5, quantity 1) and (product 9, quantity 3) become a two-element Items list
            // in the same order.
            var items = value.AddUpSellItems.Select(item => new Models.AddUpSellItem(item.ProductId, item.Quantity)).ToList();
            return await this._mobileApi.AddUpSellsMethodAsync(requestOrderId, new Models.AddUpSells { Items = items }, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICart> SetDeliveryInfoAsync(string cartId, WelneRo.Framework.Core.Services.Order.Models.DeliveryInfo deliveryInfo, CancellationToken cancellationToken = default)
        {
            // DeliveryInfoMapper has no alias above and is resolved through the imported
            // namespaces. Its type arguments are the nested set used for cart creation, without
            // the outer cart type.
            return await this._mobileApi.SetDeliveryInfoAsync(
                cartId,
                DeliveryInfoMapper.ToPlatform<Models.DeliveryInfo, Models.CurbsideInfo, Models.CartCar, Models.DispatchInfo, Models.TableSideInfo, Models.DeliveryAddress>(deliveryInfo),
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ICart> SetTipsAsync(string cartId, SetTips value, CancellationToken cancellationToken = default)
        {
            // The framework SetTips is mapped to the platform SetTips model, and the cart id is
            // passed separately.
            return await this._mobileApi.SetTipsMethodAsync(
                cartId,
                TipsMapper.ToPlatform<Models.SetTips>(value),
                cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<ITipsConfig> GetTipsConfigAsync(CancellationToken cancellationToken = default)
        {
            return await this._mobileApi.GetTipsConfigAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public async Task<IOrder> SubmitArrivalNotificationAsync(string orderId, WelneRo.Framework.Core.Services.Order.Models.ArrivalNotification notification, CancellationToken cancellationToken = default)
        {
            // The notification is mapped to the platform model, and the order the platform returns
            // is handed back as IOrder.
            return await this._mobileApi.SubmitArrivalNotificationAsync(
                orderId,
                ArrivalNotificationMapper.ToPlatform<Models.ArrivalNotification>(notification),
                cancellationToken).ConfigureAwait(false);
        }
    }
}
