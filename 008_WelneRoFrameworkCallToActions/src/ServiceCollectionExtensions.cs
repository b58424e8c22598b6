/*
 * Registers DeepLinkResolverAdapter as the singleton IDeepLinkResolver, so every resolve shares
 * one instance that holds no state; a null service collection throws ArgumentNullException.
 */
using System;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;

namespace WelneRo.Framework.CallToActions;

public static partial class ServiceCollectionExtensions
{
    public static void RegisterDefaultCallToActionsPlatformDependencies(
        this IServiceCollection serviceCollection)
    {
        if (serviceCollection is null)
        {
            throw new ArgumentNullException(nameof(serviceCollection));
        }

        serviceCollection.Add<IDeepLinkResolver, DeepLinkResolverAdapter>(
            _ => new DeepLinkResolverAdapter(),
            Reuse.Singleton);
    }
}
