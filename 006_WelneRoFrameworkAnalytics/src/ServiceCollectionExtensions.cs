/*
 * Registers the analytics session provider as a singleton in the FlexiMvvm container. Every
 * resolution then shares one session and its expiry.
 */
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Analytics.Session;
using System;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.Analytics
{
    public static class ServiceCollectionExtensions
    {
        public static void RegisterDefaultAnalyticsDependencies(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, IPreferences> preferencesServiceProvider)
        {
            // A null collection throws before anything is registered.
            if (serviceCollection == null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            serviceCollection.Add<IAnalyticsSessionProvider, AnalyticsSessionProvider>(
                (serviceProvider) =>
                {
                    // Built with the provider's default 30-minute lifetime.
                    return new AnalyticsSessionProvider();
                }, Reuse.Singleton);
        }
    }
}
