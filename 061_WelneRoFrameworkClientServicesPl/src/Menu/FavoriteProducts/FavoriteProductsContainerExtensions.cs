/*
 * Registers FavoriteProductFrameworkInvoker as the favorite-products invoker in the IoC container.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;

namespace WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts
{
    public static class FavoriteProductsContainerExtensions
    {
        public static ISimpleIoc ConfigureFavoriteProductsUsingDefaultInvoker(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // The client factory runs inside the invoker factory with the same service provider,
            // so the client is resolved only when that factory runs.
            ioc.ConfigureFavoriteProductsUsingCustomInvoker(r => new FavoriteProductFrameworkInvoker(client(r)));

            return ioc;
        }
    }
}
