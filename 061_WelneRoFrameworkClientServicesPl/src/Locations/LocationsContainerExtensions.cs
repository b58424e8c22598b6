using System;

using FlexiMvvm.Ioc;

using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    /// <summary>
    /// Extensions for ioc container to work with locations.
    /// </summary>
    public static class LocationsContainerExtensions
    {
        /// <summary>
        /// Configure <see cref="LocationContainerExtensions"/> for services using default invokers.
        /// </summary>
        /// <param name="ioc">The <see cref="ISimpleIoc"/> container.</param>
        /// <param name="client">The API client.</param>
        /// <returns>The same <see cref="ISimpleIoc"/> container.</returns>
        public static ISimpleIoc ConfigureLocationsUsingDefaultInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // Each factory resolves the client through the service provider when the invoker is
            // created, so both invokers use whatever client the delegate returns at that moment.
            ioc.ConfigureLocationsUsingCustomInvokers(
                r => new LocationsFrameworkInvoker(client(r)),
                x => new DefaultLocationFrameworkInvoker(client(x)));

            return ioc;
        }
    }
}
