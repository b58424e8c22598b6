using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Network.Http;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.Network
{
    /// <summary>
    /// Servie collection extensions for easy registration of network dependencies.
    /// </summary>
    public static partial class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers default network dependencies.
        /// </summary>
        /// <param name="serviceCollection">The service collection.</param>
        /// <param name="deviceInfoProvider">A provider of an IDeviceInfo.</param>
        /// <param name="appInfoProvider">A provider of an IAppInfo.</param>
        /// <param name="environmentConfigProvider">A provider of an IEnvironmentConfig.</param>
        /// <exception cref="ArgumentNullException"><paramref name="serviceCollection"/> is <c>null</c> -or-
        /// <paramref name="deviceInfoProvider"/> is <c>null</c> -or-
        /// <paramref name="appInfoProvider"/> is <c>null</c> -or-
        /// <paramref name="environmentConfigProvider"/> is <c>null</c>.</exception>
        public static void RegisterDefaultNetworkDependencies(this IServiceCollection serviceCollection,
            Func<IServiceProvider, IDeviceInfo> deviceInfoProvider, Func<IServiceProvider, IAppInfo> appInfoProvider,
            Func<IServiceProvider, IEnvironmentConfig> environmentConfigProvider)
        {
            // All four arguments are checked up front so a missing provider fails at startup
            // registration instead of on the first network call.
            if (serviceCollection is null)
                throw new ArgumentNullException(nameof(serviceCollection));
            if (deviceInfoProvider == null)
                throw new ArgumentNullException(nameof(deviceInfoProvider));
            if (appInfoProvider == null)
                throw new ArgumentNullException(nameof(appInfoProvider));
            if (environmentConfigProvider == null)
                throw new ArgumentNullException(nameof(environmentConfigProvider));

            // The three providers run only when the HTTP client provider is first resolved, not
            // here, so a null result surfaces then through NotNull rather than at registration.
            RegisterCustomNetworkDependencies<HttpClientProvider>(serviceCollection, serviceProvider =>
                new HttpClientProvider(
                    serviceProvider.GetRequiredService<INativeHttpClientHandlerFactory>(),
                    deviceInfoProvider(serviceProvider).NotNull(nameof(RegisterDefaultNetworkDependencies)),
                    appInfoProvider(serviceProvider).NotNull(nameof(RegisterDefaultNetworkDependencies)),
                    environmentConfigProvider(serviceProvider).NotNull(nameof(RegisterDefaultNetworkDependencies))));
        }

        /// <summary>
        /// Registers custom network dependencies.
        /// </summary>
        /// <typeparam name="THttpClientProvider">The type of the HTTP client provider.</typeparam>
        /// <param name="serviceCollection">The service collection.</param>
        /// <param name="httpClientProviderProvider">A provider for an <see cref="IHttpClientProvider"/>.</param>
        /// <exception cref="ArgumentNullException"><paramref name="serviceCollection"/> is <c>null</c> -or-
        /// <paramref name="httpClientProviderProvider"/> is <c>null</c>.</exception>
        public static void RegisterCustomNetworkDependencies<THttpClientProvider>(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, THttpClientProvider> httpClientProviderProvider) where THttpClientProvider :
            IHttpClientProvider
        {
            if (serviceCollection is null)
                throw new ArgumentNullException(nameof(serviceCollection));
            if (httpClientProviderProvider == null)
                throw new ArgumentNullException(nameof(httpClientProviderProvider));

            // Registered as a singleton so every consumer shares one provider and therefore one
            // set of lazily built clients and handlers; a per-resolve lifetime would build new
            // clients and handlers each time.
            serviceCollection.Add<IHttpClientProvider, THttpClientProvider>(serviceProvider =>
                httpClientProviderProvider(serviceProvider).NotNull(nameof(RegisterCustomNetworkDependencies)),
                reuse: Reuse.Singleton);
        }
    }
}
