/*
 * Registers the favorite-products feature in the IoC container. The container and the service are
 * shared per scope. Each command is created per resolve and gets its dependencies from the
 * container. The custom-invoker variant builds the service around a caller-supplied platform
 * invoker.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.UserContext;
using Microsoft.Extensions.DependencyInjection;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    public static class FavoriteProductsContainerExtensions
    {
        public static ISimpleIoc ConfigureFavoriteProducts(this ISimpleIoc ioc,
            Func<IServiceProvider, IFavoriteProductsService> favoriteOrdersService)
        {
            // The container itself is passed to the factory as its IServiceProvider. The
            // registered type is taken from the factory's return type, IFavoriteProductsService.
            ioc.Register(() => favoriteOrdersService(ioc), Reuse.InstancePerScope);

            ioc.Register<IFavoriteProductsContainer>(() =>
                    new FavoriteProductsContainer(ioc.Get<IUserContextContainer>(), ioc.Get<IOrderingStateService>()),
                Reuse.InstancePerScope);

            // Get favorite orders
            ioc.Register<IGetFavoriteProductsCommand>(() =>
                    new GetFavoriteProductsCommand(
                        ioc.Get<IFavoriteProductsService>(),
                        ioc.Get<IOrderingStateService>(),
                        ioc.Get<IUserService>()),
                Reuse.InstancePerResolve);

            // Get favorite orders observable
            ioc.Register<IGetFavoriteProductsObservableCommand>(
                () => new GetFavoriteProductsObservableCommand(ioc.Get<IFavoriteProductsContainer>()),
                Reuse.InstancePerResolve);

            // Add favorite order
            ioc.Register<IAddFavoriteProductCommand>(() => new AddFavoriteProductCommand(
                ioc.Get<IFavoriteProductsService>(),
                ioc.Get<IOrderingStateService>()), Reuse.InstancePerResolve);

            // Remove favorite order
            ioc.Register<IRemoveFavoriteProductCommand>(() => new RemoveFavoriteProductCommand(
                    ioc.Get<IFavoriteProductsService>(),
                    ioc.Get<IOrderingStateService>()),
                Reuse.InstancePerResolve);

            return ioc;
        }

        public static ISimpleIoc ConfigureFavoriteProductsUsingCustomInvoker(this ISimpleIoc ioc,
            Func<IServiceProvider, IFavoriteProductPlatformInvoker> platformInvoker)
        {
            // The service is built by hand here, so its dependencies come from the provider and
            // the invoker factory.
            ioc.ConfigureFavoriteProducts(c =>
            {
                var favoriteRedeemablesService = new FavoriteProductsService(
                    c.GetRequiredService<IFavoriteProductsContainer>(),
                    c.GetRequiredService<Framework.Core.Services.Connectivity.IConnectivityService>(),
                    new ErrorResponseHandler.ErrorResponseHandler(),
                    c.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>(),
                    platformInvoker(c));

                return favoriteRedeemablesService;
            });

            return ioc;
        }
    }
}
