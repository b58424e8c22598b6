/*
 * Passes the provider from the collection to DeepLinksServiceProvider, which releases deep-link
 * handlers waiting for IDeepLinksService. Until this runs,
 * FrameworkDynamicLinksHandler.TryHandleAsync keeps waiting.
 */
using System;

using FlexiMvvm.DependencyInjection;

namespace WelneRo.Framework.DeepLinks
{
    public static partial class ServiceCollectionExtensions
    {
        public static void RegisterDefaultDeepLinksPlatformDependencies(
            this IServiceCollection serviceCollection
        )
        {
            if (serviceCollection == null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            DeepLinksServiceProvider.SetServiceProvider(serviceCollection.GetServiceProvider());
        }
    }
}
