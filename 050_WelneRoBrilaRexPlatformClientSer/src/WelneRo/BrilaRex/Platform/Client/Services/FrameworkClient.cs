/*
 * Groups eight mobile API services behind one IFrameworkClient object. Each service is exposed as
 * a get-only property that is set once in the constructor. The constructor stores the arguments
 * without null checks, so a missing service shows up only when its property is used.
 */
using WelneRo.Framework.Client.Services;
using WelneRo.Framework.Client.Services.Platform;

namespace WelneRo.BrilaRex.Platform.Client.Services
{
    public class FrameworkClient : IFrameworkClient
    {
        /// <summary>
        /// Several parameters are named after their interfaces but stored under Service names, for
        /// example curbsideMobileApi into CurbsideService and menuMobileApi into MenuService.
        /// </summary>
        public FrameworkClient(IRewardsMobileApi rewardsService,
                               IOrderingMobileApi orderingService,
                               ICurbsideMobileApi curbsideMobileApi,
                               ILocationsMobileApi locationsMobileApi,
                               IProductMobileApi productService,
                               IMenuMobileApi menuMobileApi,
                               IDeliveryMobileApi deliveryMobileApi,
                               IComboBundleMobileApi comboBundleMobileApi)
        {
            RewardsService = rewardsService;
            OrderingService = orderingService;
            CurbsideService = curbsideMobileApi;
            LocationsService = locationsMobileApi;
            ProductService = productService;
            MenuService = menuMobileApi;
            DeliveryService = deliveryMobileApi;
            ComboBundleMobileApi = comboBundleMobileApi;
        }

        public IRewardsMobileApi RewardsService { get; }

        public IOrderingMobileApi OrderingService { get; }

        public ICurbsideMobileApi CurbsideService { get; }

        public ILocationsMobileApi LocationsService { get; }

        public IProductMobileApi ProductService { get; }

        public IMenuMobileApi MenuService { get; }

        public IDeliveryMobileApi DeliveryService { get; }

        /// <summary>
        /// Unlike the other properties, this one keeps the interface-style name rather than a
        /// Service suffix.
        /// </summary>
        public IComboBundleMobileApi ComboBundleMobileApi { get; }

    }
}
