/*
 * Registers the health check service as a singleton over a client taken from the supplied provider
 * when the service is first resolved.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.ApiClient.Platform.HealthCheck;

namespace WelneRo.Framework.HealthCheck
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the default <see cref="IHealthCheckService"/> over the supplied health check
        /// client, as a single instance.
        /// </summary>
        public static void RegisterDefaultHealthCheckDependencies(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, IHealthCheckClient> healthCheckClientProvider)
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            // The client is checked with NotNull inside the factory, so a provider that returns
            // null fails at resolve time, not at registration.
            serviceCollection.Add<IHealthCheckService>(
                serviceProvider => new HealthCheckService(healthCheckClientProvider(serviceProvider).NotNull()),
                Reuse.Singleton);
        }
    }
}
