/*
 * Groups eight mobile API services behind one IFrameworkClient object. The constructor receives
 * each service, and a read-only property exposes it unchanged, so callers reach rewards, ordering,
 * curbside, locations, products, menu, delivery and combo bundles through a single instance.
 */
using WelneRo.Framework.Client.Services;
using WelneRo.Framework.Client.Services.Platform;

namespace WelneRo.Mitenex.Platform.Client.Services
{
    /// <summary>
    /// Represent WelneRo.Framework and WelneRo.Mitenex services.
    /// </summary>
    public class FrameworkClient : IFrameworkClient
    {
        /// <summary>
        /// No argument is checked for null. A null service is stored as it is and only shows up
        /// when its property is read and used.
        /// </summary>
        public FrameworkClient(IRewardsMobileApi rewardsService, IOrderingMobileApi orderingService, ICurbsideMobileApi curbsideMobileApi, ILocationsMobileApi locationsMobileApi, IProductMobileApi productService, IMenuMobileApi menuMobileApi, IDeliveryMobileApi deliveryMobileApi, IComboBundleMobileApi comboBundleMobileApi)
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
        public IComboBundleMobileApi ComboBundleMobileApi { get; }
    }
}
