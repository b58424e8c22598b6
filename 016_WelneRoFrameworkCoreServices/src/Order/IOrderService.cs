/*
 * Facade over order features, where each method returns a narrower service interface. These cover
 * creation, retrieval, product and additional-info changes, pickup time, transfer, rewards,
 * coupons, history, upsells, favorites and tips.
 */
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using WelneRo.Framework.Core.Services.Order.OrderCoupon;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.OrderHistory;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Core.Services.Order.OrderPickupTime;
using WelneRo.Framework.Core.Services.Order.OrderReward;
using WelneRo.Framework.Core.Services.Order.OrderRetrieval;
using WelneRo.Framework.Core.Services.Order.OrderTips;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;
using WelneRo.Framework.Core.Services.Order.OrderUpsell;

namespace WelneRo.Framework.Core.Services.Order
{
    public interface IOrderService
    {
        IOrderCreationService Create();

        IOrderRetrievalService Retrieve();

        IOrderProductsModificationService Products();

        IOrderAdditionalInformationModificationService AdditionalInfo();

        IOrderPickupTimeService PickupTime();

        IOrderTransferService OrderTransfer();

        IOrderRewardsService OrderRewards();

        IOrderCouponService OrderCoupon();

        IOrderHistoryService OrderHistory();

        IOrderUpsellService UpSell();

        /// <summary>
        /// Interfaces named IFavoriteProductsService exist in both Menu and Menu.FavoriteProducts;
        /// this file imports only Menu.FavoriteProducts.
        /// </summary>
        IFavoriteProductsService FavoriteOrders();

        IOrderTipsService Tips();
    }
}
