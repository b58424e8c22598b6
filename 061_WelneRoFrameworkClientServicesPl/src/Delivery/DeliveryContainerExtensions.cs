using System;

using FlexiMvvm.Ioc;

using WelneRo.Framework.Core.Services.Delivery;

namespace WelneRo.Framework.Client.Services.Platform.Delivery
{
    /// <summary>
    /// Extensions for ioc container to work with delivery.
    /// </summary>
    public static class DeliveryContainerExtensions
    {
        /// <summary>
        /// Configure <see cref="DeliveryContainerExtensions"/> for services using default invokers.
        /// </summary>
        /// <param name="ioc">The <see cref="ISimpleIoc"/> container.</param>
        /// <param name="client">The API client.</param>
        /// <returns>The same <see cref="ISimpleIoc"/> container.</returns>
        public static ISimpleIoc ConfigureDeliveryUsingDefaultInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // The argument order must match the parameter order of
            // ConfigureDeliveryUsingCustomInvokers, which is create, delete, update, get by id,
            // get all, then search. Each factory calls the client delegate separately.
            ioc.ConfigureDeliveryUsingCustomInvokers(
                r => new CreateDeliveryAddressInvoker(client(r)),
                x => new DeleteDeliveryAddressInvoker(client(x)),
                s => new UpdateDeliveryAddressInvoker(client(s)),
                t => new GetDeliveryAddressByIdInvoker(client(t)),
                u => new GetDeliveryAddressesInvoker(client(u)),
                y => new SearchByDeliveryAddressInvoker(client(y)));

            return ioc;
        }
    }
}
