/*
 * Single client giving one API object per area: rewards, ordering, curbside, locations, products,
 * menu, delivery and combo bundles. The combo bundle registration builds its invokers from it.
 */
using WelneRo.Framework.Client.Services.Platform;

namespace WelneRo.Framework.Client.Services
{
    public interface IFrameworkClient
    {
        IRewardsMobileApi RewardsService { get; }

        IOrderingMobileApi OrderingService { get; }

        ICurbsideMobileApi CurbsideService { get; }

        ILocationsMobileApi LocationsService { get; }

        IProductMobileApi ProductService { get; }

        IMenuMobileApi MenuService { get; }

        IDeliveryMobileApi DeliveryService { get; }

        IComboBundleMobileApi ComboBundleMobileApi { get; }

    }
}
