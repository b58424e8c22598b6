using System;
using FlexiMvvm.Ioc;

using WelneRo.Framework.Client.Services.Platform.Curbside.Invokers;
using WelneRo.Framework.Core.Services.Curbside;

namespace WelneRo.Framework.Client.Services.Platform.Curbside
{
    /// <summary>
    /// Extensions for ioc container to work with Curbside.
    /// </summary>
    public static class CurbsideContainerExtensions
    {
        /// <summary>
        /// Configure <see cref="CurbsideContainerExtensions"/> for services using default invokers.
        /// </summary>
        /// <param name="ioc">The <see cref="ISimpleIoc"/> container.</param>
        /// <param name="client">The API client.</param>
        /// <returns>The same <see cref="ISimpleIoc"/> container.</returns>
        public static ISimpleIoc ConfigureCurbsideUsingDefaultInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // The order is get, add, then remove, and it must match
            // ConfigureCurbsideUsingCustomInvokers. Each factory resolves the client on its own.
            ioc.ConfigureCurbsideUsingCustomInvokers(
                                    r => new GetCarsFrameworkInvoker(client(r)),
                                    x => new AddCarFrameworkInvoker(client(x)),
                                    s => new RemoveCarFrameworkInvoker(client(s)));
            return ioc;
        }
    }
}
