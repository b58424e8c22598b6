/*
 * Asynchronous cart and order calls: creating carts, editing coupons, products, times, tips and
 * delivery info, checkout info, rewards, upsells, transfer, rebuild and order history. Most edits
 * take a string order or cart id and return the updated ICart. Reward application and upsell
 * additions return ICheckoutInfo instead.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderHistory;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Core.Services.Order.OrderUpSell;

namespace WelneRo.Framework.Client.Services.Platform
{
    public interface IOrderingMobileApi
    {
        /// <summary>
        /// Only create, recent orders, create-from-order and tips config take no cart or order id.
        /// </summary>
        Task<ICart> CreateCartMethodAsync(CreateCartRequest value, CancellationToken cancellationToken = default(CancellationToken));
        Task<ICart> CartApplyCouponAsync(string requestOrderId, ApplyCartCoupon value, CancellationToken cancellationToken = default(CancellationToken));
        Task<ICart> RemoveCouponAsync(string requestOrderId, CancellationToken cancellationToken = default(CancellationToken));
        Task<ICart> ApplySpecialInstructionsAsync(string requestOrderId, AddSpecialInstruction value, CancellationToken cancellationToken = default(CancellationToken));
        Task<ICart> AddProductToCartAsync(string requestOrderId, AddProductRequest value, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Takes both the cart id and a numeric product entry id; its body type is
        /// AddUpdateProductRequest, not AddProductRequest.
        /// </summary>
        Task<ICart> UpdateProductInCartAsync(string requestOrderId, long requestOrderProductId, AddUpdateProductRequest value, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// The product to delete is identified by a long id.
        /// </summary>
        Task<ICart> DeleteProductFromCartAsync(string requestOrderId, long requestProductId, CancellationToken cancellationToken = default(CancellationToken));
        Task<ICart> SetTimeWantedAsync(string requestOrderId, TimeWantedParameters value, CancellationToken cancellationToken = default(CancellationToken));
        Task<ICart> RemoveTimeWantedAsync(string requestOrderId, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Here validate is a required bool, while GetCheckoutInfoAsync takes a nullable validate
        /// that defaults to true.
        /// </summary>
        Task<ICart> GetCartAsync(string requestOrderId, bool validate, CancellationToken cancellationToken = default(CancellationToken));
        Task<ICheckoutInfo> GetCheckoutInfoAsync(string cartId, bool? validate = true, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Returns a mutable IList, unlike the read-only collections elsewhere.
        /// </summary>
        Task<IList<ICartReward>> GetRewardsAsync(string requestOrderId, CancellationToken cancellationToken = default(CancellationToken));
        Task<ICheckoutInfo> RemoveRewardAsync(string requestOrderId, string requestRewardId, CancellationToken cancellationToken = default(CancellationToken));
        Task<ICheckoutInfo> ApplyRewardAsync(string requestOrderId, string requestRewardId, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Transfer, rebuild and create-from-order return their own result types rather than ICart.
        /// </summary>
        Task<ICartTransferResult> TransferCartAsync(string requestOrderId, CartTransfer value, CancellationToken cancellationToken = default(CancellationToken));
        Task<ICartRebuildResult> RebuildCartAsync(string cartId, CancellationToken cancellationToken = default(CancellationToken));
        Task<IReadOnlyCollection<IOrder>> GetUserRecentOrdersAsync(CancellationToken cancellationToken = default(CancellationToken));
        Task<ICartFromOrderResult> CreateCartFromOrderMethodAsync(CreateCartFromOrderRequest value, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// customHeaders comes before the token, so a caller passing only a CancellationToken must
        /// name that argument, since it cannot bind to the dictionary.
        /// </summary>
        Task<IReadOnlyCollection<IUpsellItem>> GetUpsellsAsync(string orderId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
        Task<ICheckoutInfo> AddUpSellsAsync(string requestOrderId, AddUpSellRequest value, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Delivery info and tips take a cartId and return the updated ICart.
        /// </summary>
        Task<ICart> SetDeliveryInfoAsync(string cartId, DeliveryInfo deliveryInfo, CancellationToken cancellationToken = default(CancellationToken));
        Task<ICart> SetTipsAsync(string cartId, SetTips value, CancellationToken cancellationToken = default(CancellationToken));
        Task<ITipsConfig> GetTipsConfigAsync(CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Takes an order id rather than a cart id and returns the IOrder.
        /// </summary>
        Task<IOrder> SubmitArrivalNotificationAsync(string orderId, ArrivalNotification notification, CancellationToken cancellationToken = default(CancellationToken));
    }
}
