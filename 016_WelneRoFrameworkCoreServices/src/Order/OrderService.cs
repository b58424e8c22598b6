/*
 * Groups twelve order-related services behind one facade with one accessor per service. Each
 * accessor returns the service given to the constructor or throws NotSupportedException when that
 * service is null. A null constructor argument therefore marks a feature as unavailable, and the
 * failure surfaces only when a caller asks for that feature. No other logic runs here.
 */
using System;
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
    public class OrderService : IOrderService
    {
        /// <summary>
        /// Arguments are not checked; any of them may be null and is stored as is. The registration
        /// code passes them positionally in this order.
        /// </summary>
        public OrderService(IOrderRetrievalService orderRetrievalService,
                            IOrderProductsModificationService productModificationService,
                            IOrderAdditionalInformationModificationService additionalInformationModificationService,
                            IOrderCreationService orderCreationService,
                            IOrderPickupTimeService orderPickupTimeService,
                            IOrderTransferService orderTransferService,
                            IOrderRewardsService orderRewardsService,
                            IOrderCouponService orderCouponService,
                            IOrderHistoryService orderHistoryService,
                            IOrderUpsellService upSellService, 
                            IFavoriteProductsService favoriteProductsService,
                            IOrderTipsService orderTipsService)
        {
            OrderRetrievalService = orderRetrievalService;
            ProductModificationService = productModificationService;
            AdditionalInformationService = additionalInformationModificationService;
            CreationService = orderCreationService;
            OrderPickupTimeService = orderPickupTimeService;
            OrderTransferService = orderTransferService;
            OrderRewardsService = orderRewardsService;
            OrderCouponService = orderCouponService;
            OrderHistoryService = orderHistoryService;
            UpSellService = upSellService;
            FavoriteProductsService = favoriteProductsService;
            OrderTipsService = orderTipsService;
        }

        /// <summary>
        /// All twelve properties are get-only and set only in the constructor, so each accessor's
        /// null check gives the same outcome on every call. Subclasses can read them directly,
        /// bypassing the check.
        /// </summary>
        protected IOrderRetrievalService OrderRetrievalService { get; }

        protected IOrderProductsModificationService ProductModificationService { get; }

        protected IOrderAdditionalInformationModificationService AdditionalInformationService { get; }

        protected IOrderCreationService CreationService { get; }

        protected IOrderPickupTimeService OrderPickupTimeService { get; }

        protected IOrderTransferService OrderTransferService { get; }

        protected IOrderRewardsService OrderRewardsService { get; }

        protected IOrderCouponService OrderCouponService { get; }

        protected IOrderHistoryService OrderHistoryService { get; }
        
        protected IOrderUpsellService UpSellService { get; }

        protected IFavoriteProductsService FavoriteProductsService { get; }

        protected IOrderTipsService OrderTipsService { get; }

        /// <summary>
        /// Like every accessor below, it checks on each call rather than at construction, so a
        /// missing creation service does not prevent building the facade.
        /// </summary>
        public IOrderCreationService Create()
        {
            if (CreationService == null)
            {
                throw new NotSupportedException("Order creation is not supported.");
            }

            return CreationService;
        }

        /// <summary>
        /// Throws only when the retrieval service was passed as null; otherwise returns the same
        /// instance each time.
        /// </summary>
        public IOrderRetrievalService Retrieve()
        {
            if (OrderRetrievalService == null)
            {
                throw new NotSupportedException("Order retrieval is not supported.");
            }

            return OrderRetrievalService;
        }

        /// <summary>
        /// Callers that modify order products receive this single shared instance, with no
        /// wrapping.
        /// </summary>
        public IOrderProductsModificationService Products()
        {
            if (ProductModificationService == null)
            {
                throw new NotSupportedException("Order products modification is not supported.");
            }

            return ProductModificationService;
        }

        /// <summary>
        /// Returns the service given as the third constructor argument, stored in
        /// AdditionalInformationService.
        /// </summary>
        public IOrderAdditionalInformationModificationService AdditionalInfo()
        {
            if (AdditionalInformationService == null)
            {
                throw new NotSupportedException("Order additional information modification is not supported.");
            }

            return AdditionalInformationService;
        }
        
        /// <summary>
        /// The error message speaks of modification, but the returned service is the whole
        /// pickup-time service.
        /// </summary>
        public IOrderPickupTimeService PickupTime()
        {
            if (OrderPickupTimeService == null)
            {
                throw new NotSupportedException("Order pickup time modification is not supported.");
            }

            return OrderPickupTimeService;
        }
        
        /// <summary>
        /// The exception text says "Basket transfer" for the order transfer service; callers that
        /// match on messages should expect that wording.
        /// </summary>
        public IOrderTransferService OrderTransfer()
        {
            if (OrderTransferService == null)
            {
                throw new NotSupportedException("Basket transfer is not supported.");
            }

            return OrderTransferService;
        }
        
        /// <summary>
        /// Throws NotSupportedException when the rewards service is null.
        /// </summary>
        public IOrderRewardsService OrderRewards()
        {
            if (OrderRewardsService == null)
            {
                throw new NotSupportedException("Order rewards are not supported.");
            }

            return OrderRewardsService;
        }
        
        /// <summary>
        /// Throws NotSupportedException when the coupon service is null.
        /// </summary>
        public IOrderCouponService OrderCoupon()
        {
            if (OrderCouponService == null)
            {
                throw new NotSupportedException("Order coupons are not supported.");
            }

            return OrderCouponService;
        }

        /// <summary>
        /// Throws NotSupportedException when the history service is null.
        /// </summary>
        public IOrderHistoryService OrderHistory()
        {
            if (OrderHistoryService == null)
            {
                throw new NotSupportedException("Order history is not supported.");
            }

            return OrderHistoryService;
        }

        /// <summary>
        /// Returns the upsell service, passed tenth to the constructor.
        /// </summary>
        public IOrderUpsellService UpSell()
        {
            if (UpSellService == null)
            {
                throw new NotSupportedException("Order up sell is not supported.");
            }

            return UpSellService;
        }

        /// <summary>
        /// Returns the favorite products service from the menu namespace, although the accessor and
        /// message speak of orders.
        /// </summary>
        public IFavoriteProductsService FavoriteOrders()
        {
            if (FavoriteProductsService == null)
            {
                throw new NotSupportedException("Favorite orders is not supported.");
            }

            return FavoriteProductsService;
        }

        /// <summary>
        /// Throws NotSupportedException when the tips service is null.
        /// </summary>
        public IOrderTipsService Tips()
        {
            if (OrderTipsService == null)
            {
                throw new NotSupportedException("Tips are not supported.");
            }

            return OrderTipsService;
        }
    }
}
