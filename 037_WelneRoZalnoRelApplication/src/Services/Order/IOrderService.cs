using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Ordering.Upsells;
using WelneRo.ZalnoRel.Application.Domain.RecentOrders;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Application.Services.Payment;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Order
{
    /// <summary>
    /// Methods which related to working with order
    /// </summary>
    public interface IOrderService
    {
        /// <summary>
        /// Rised when order was changed
        /// </summary>
        event EventHandler<OrderChangedEventArgs>? OnOrderChanged;

        /// <summary>
        /// Transfers the cart from the user's current location to another restaurant.
        /// </summary>
        /// <param name="restaurantId">The id of the restaurant to transfer the cart to.</param>
        /// <param name="mode">The HandoffMode of the cart preferred by user.</param>
        /// <param name="addressInfo">The USPS-validated address for the delivery address, if relevant.</param>
        Task<TransferCartResult> TransferToAnotherLocationAsync(long restaurantId, WelneRo.Framework.Ordering.HandoffMode mode, AddressInfo? addressInfo);

        /// <summary>
        /// Gets the current order
        /// </summary>
        /// <param name="forceLocationRefresh">If there is not yet a location associated with the order, setting this flag will force it to GetCurrentAsync</param>
        /// <return>Order model</return>
        Task<OrderModel> GetCurrentOrderAsync(bool forceLocationRefresh = false);

        /// <summary>
        /// Gets order associated with current cart
        /// </summary>
        /// <param name="validate">Determine whether validation must be applied</param>
        /// <returns>Order model</returns>
        Task<OrderModel> GetOrderAsync(bool validate = false);

        /// <summary>
        /// <see cref="IOrderService.GetCheckoutOrderAsync(bool, bool, bool)"/>
        /// <param name="isNeedTipValues">Determine whether tip predefined values must be copied</param>
        /// </summary>
        Task<CheckoutOrderModel> GetCheckoutOrderAsync(
            bool createCartIfMissing = false,
            bool validateRequired = false,
            bool isNeedTipValues = false
        );

        /// <summary>
        /// Add item to order
        /// </summary>
        /// <param name="addUpdateProduct">Item that will be added to order</param>
        /// <returns>Order model</returns>
        Task<OrderModel> AddToOrderAsync(AddUpdateProduct addUpdateProduct);

        /// <summary>
        /// Updates the item in the order
        /// </summary>
        /// <param name="addUpdateProduct">Item that will be added to order</param>
        /// <param name="orderProductId">Id of the order product to delete.</param>
        Task UpdateProductInOrderAsync(AddUpdateProduct addUpdateProduct, long orderProductId);

        /// <summary>
        /// Deletes the item from the order
        /// </summary>
        /// <param name="orderProductId">Id of the order product to delete.</param>
        Task DeleteProductFromOrderAsync(long orderProductId);

        /// <summary>
        /// Submits order
        /// </summary>
        /// <param name="paymentInfo">Payment info associated with order being submitted</param>
        /// <returns>Submit order result</returns>
        Task<SubmitOrderResult> SubmitOrderAsync(PaymentInfo paymentInfo);

        /// <summary>
        /// Submits the order with multiple payments
        /// </summary>
        /// <param name="paymentInfo">Payment info associated with order being submitted</param>
        /// <returns>Submit order result</returns>
        Task<SubmitOrderResult> SubmitOrderWithMultiplePaymentsAsync(PaymentInfo paymentInfo);

        /// <summary>
        /// Sets special instructions
        /// </summary>
        /// <param name="specialInstructions">Special instructions</param>
        Task SetSpecialInstructionsAsync(string specialInstructions);

        /// <summary>
        /// Applies reward or offer
        /// Find the correct couponCode for a given reward or offer id
        /// </summary>
        /// <param name="id">Unique id of a reward or an offer</param>
        /// <param name="cartId">Cart Id</param>
        /// <param name="cancellationToken"><see cref="CancellationToken"/></param>
        /// <returns>Checkout order</returns>
        Task<CheckoutOrderModel> ApplyRewardOrOfferAsync(string id, string cartId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Removes applied applied rewards from the order
        /// </summary>
        /// <returns>Checkout order</returns>
        Task<CheckoutOrderModel> RemoveRewardAsync();

        /// <summary>
        /// Applies coupon code
        /// </summary>
        /// <param name="couponCode">Coupon code</param>
        /// <returns>Checkout order</returns>
        Task<CheckoutOrderModel> ApplyPromoCodeAsync(string couponCode);

        /// <summary>
        /// Removes coupon code from the order
        /// </summary>
        /// <returns>Checkout order</returns>
        Task<CheckoutOrderModel> RemovePromoCodeAsync();

        /// <summary>
        /// Sets pickup time to the order
        /// </summary>
        /// <param name="demandedWhen">Demanded when time</param>
        Task SetPickupTimeAsync(string? demandedWhen);

        /// <summary>
        /// Set no time of the order.
        /// Empty string indicates ASAP order
        /// </summary>
        Task SetPickupTimeAsapAsync();

        /// <summary>
        /// Get order location Id. If something went wrong returned the default value
        /// </summary>
        Task<long?> GetOrderLocationIdOrDefaultAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Clears order
        /// </summary>
        Task ClearDataAsync();

        /// <summary>
        /// Gets a list of recent orders done by the current user
        /// </summary>
        /// <returns>
        /// Returns the most recent distinct order for each restaurant,
        /// ordered with the most recent order first.
        /// </returns>
        Task<IReadOnlyCollection<RecentOrder>> GetRecentOrdersAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Creates a new cart from recent order
        /// </summary>
        /// <param name="recentOrder">Selected recent order to create a new cart from</param>
        /// <returns>Checkout order</returns>
        Task<CheckoutOrderModel> CreateFromRecentOrderAsync(RecentOrder recentOrder);

        /// <summary>
        /// Set tip info to the order
        /// </summary>
        /// <param name="tipInfo">Tip info</param>
        /// <param name="cancellationToken"><see cref="System.Threading.CancellationToken"/></param>
        /// <returns>Checkout order</returns>
        Task<CheckoutOrderModel> SetTipAsync(TipInfo tipInfo, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get tips
        /// </summary>
        /// <param name="cancellationToken"><see cref="System.Threading.CancellationToken"/></param>
        Task<TipsModel?> GetTipsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Set delivery instructions to the order
        /// </summary>
        /// <param name="deliveryInstructions">Delivery instructions</param>
        Task SetDeliveryInstructionsAsync(string deliveryInstructions);

        /// <summary>
        /// Adds upsell
        /// </summary>
        /// <param name="item">Item to be added</param>
        /// <returns>Order model</returns>
        Task<OrderModel> AddUpsellAsync(UpsellItem item);

        /// <summary>
        /// Gets upsells
        /// </summary>
        /// <param name="cancellationToken"><see cref="CancellationToken"/></param>
        /// <returns>Upsell Items</returns>
        Task<IReadOnlyCollection<UpsellItem>> GetUpsellsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Checks if upsells are already shown
        /// </summary>
        /// <returns>True if upsells are already shown, false otherwise</returns>
        Task<bool> AreUpsellsAlreadyShownAsync();

        /// <summary>
        /// Mark upsell as already shown
        /// </summary>
        /// <param name="shown">Shown status</param>
        Task MarkUpsellsAsAlreadyShownAsync(bool shown);

        /// <summary>
        /// Sets the user pickup time wanted
        /// </summary>
        /// <param name="timeWanted">Time wanted by user</param>
        Task SetUserPickupTimeWantedAsync(UserPickupTimeWanted timeWanted);

        /// <summary>
        /// Gets the user pickup time wanted
        /// </summary>
        /// <returns>Time wanted by user</returns>
        Task<UserPickupTimeWanted> GetUserPickupTimeWantedAsync();
    }
}
