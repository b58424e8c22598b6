/*
 * Sets up delivery addresses in the container. Callers supply six factories for the platform
 * invokers, which are registered as singletons. A singleton DeliveryService is then registered
 * that pulls those invokers, plus the connectivity, user and logger services, out of the same
 * container. Six transient command wrappers are registered over that service last. The shorter
 * ConfigureDeliveryUsingCustomInvokers overload only fills in a DeliveryErrorResponseHandler
 * factory and defers to the longer one, and every method returns the container it was given so
 * calls can be chained.
 */
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.User;
using FlexiMvvm.Ioc;
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics.CodeAnalysis;

namespace WelneRo.Framework.Core.Services.Delivery
{
    [ExcludeFromCodeCoverage]
    public static class DeliveryContainerExtensions
    {
        /// <summary>
        /// Configure IOC with defaults in order to use invokers` defaults that implementing via api client.
        /// </summary>
        /// <param name="ioc">Container.</param>
        /// <param name="createDeliveryAddressInvoker">Create adress invoker.</param>
        /// <param name="deleteDeliveryAddressInvoker">Delete address invoker.</param>
        /// <param name="updateDeliveryAddressInvoker">Update address invoker.</param>
        /// <param name="getDeliveryAddressInvoker">Getting address by id invoker.</param>
        /// <param name="getDeliveryAddressesInvoker">Getting adresses invoker.</param>
        /// <param name="searchByDeliveryAddressesInvoker">Search by address invoker.</param>
        /// <returns>IOC.</returns>
        public static ISimpleIoc ConfigureDeliveryUsingCustomInvokers(
            this ISimpleIoc ioc,
            Func<IServiceProvider, ICreateDeliveryAddressInvoker> createDeliveryAddressInvoker,
            Func<IServiceProvider, IDeleteDeliveryAddressInvoker> deleteDeliveryAddressInvoker,
            Func<IServiceProvider, IUpdateDeliveryAddressInvoker> updateDeliveryAddressInvoker,
            Func<IServiceProvider, IGetDeliveryAddressByIdInvoker> getDeliveryAddressInvoker,
            Func<IServiceProvider, IGetDeliveryAddressesInvoker> getDeliveryAddressesInvoker,
            Func<IServiceProvider, ISearchByDeliveryAddressInvoker> searchByDeliveryAddressesInvoker)
        {
            // Delegates to the seven-argument overload. The added error handler factory ignores
            // its provider argument and builds a new DeliveryErrorResponseHandler each time it is
            // called.
            ioc.ConfigureDeliveryUsingCustomInvokers(
                createDeliveryAddressInvoker,
                deleteDeliveryAddressInvoker,
                updateDeliveryAddressInvoker,
                getDeliveryAddressInvoker,
                getDeliveryAddressesInvoker,
                searchByDeliveryAddressesInvoker,
                (c) => new DeliveryErrorResponseHandler());

            return ioc;
        }

        /// <summary>
        /// Configure IOC with defaults in order to use invokers` defaults that implementing via api client.
        /// </summary>
        /// <param name="ioc">Container.</param>
        /// <param name="createDeliveryAddressInvoker">Create adress invoker.</param>
        /// <param name="deleteDeliveryAddressInvoker">Delete address invoker.</param>
        /// <param name="updateDeliveryAddressInvoker">Update address invoker.</param>
        /// <param name="getDeliveryAddressInvoker">Getting address by id invoker.</param>
        /// <param name="getDeliveryAddressesInvoker">Getting adresses invoker.</param>
        /// <param name="searchByDeliveryAddressesInvoker">Search by address invoker.</param>
        /// <param name="errorResponseHandler">Handler for error.</param>
        /// <returns>IOC.</returns>
        public static ISimpleIoc ConfigureDeliveryUsingCustomInvokers(
            this ISimpleIoc ioc,
            Func<IServiceProvider, ICreateDeliveryAddressInvoker> createDeliveryAddressInvoker,
            Func<IServiceProvider, IDeleteDeliveryAddressInvoker> deleteDeliveryAddressInvoker,
            Func<IServiceProvider, IUpdateDeliveryAddressInvoker> updateDeliveryAddressInvoker,
            Func<IServiceProvider, IGetDeliveryAddressByIdInvoker> getDeliveryAddressInvoker,
            Func<IServiceProvider, IGetDeliveryAddressesInvoker> getDeliveryAddressesInvoker,
            Func<IServiceProvider, ISearchByDeliveryAddressInvoker> searchByDeliveryAddressesInvoker,
            Func<IServiceProvider, IErrorResponseHandler> errorResponseHandler)
        {
            // The invokers are registered first because the DeliveryService factory below resolves
            // them by interface. Each caller factory later receives the container itself as its
            // IServiceProvider, so it can resolve its own dependencies from there.
            ioc.RegisterCreateDeliveryAddressInvoker(createDeliveryAddressInvoker);
            ioc.RegisterDeleteDeliveryAddressInvoker(deleteDeliveryAddressInvoker);
            ioc.RegisterUpdateDeliveryAddressInvoker(updateDeliveryAddressInvoker);
            ioc.RegisterGetDeliveryAddressInvoker(getDeliveryAddressInvoker);
            ioc.RegisterGetDeliveryAddressesInvoker(getDeliveryAddressesInvoker);
            ioc.RegisterSearchByDeliveryAddressInvoker(searchByDeliveryAddressesInvoker);

            // The invokers and the connectivity, user and logger services are resolved each time
            // this factory is called, so all of them must be registered in the container by then.
            // The error handler factory is also invoked once per call of this factory, with the
            // container as its provider.
            ioc.ConfigureDeliveryService(
                (container) => new DeliveryService(
                    ioc.Get<ICreateDeliveryAddressInvoker>(),
                    ioc.Get<IDeleteDeliveryAddressInvoker>(),
                    ioc.Get<IUpdateDeliveryAddressInvoker>(),
                    ioc.Get<IGetDeliveryAddressByIdInvoker>(),
                    ioc.Get<IGetDeliveryAddressesInvoker>(),
                    ioc.Get<ISearchByDeliveryAddressInvoker>(),
                    ioc.Get<IConnectivityService>(),
                    errorResponseHandler(ioc),
                    ioc.Get<IUserService>(),
                    ioc.Get<ILoggerFactory>()));

            return ioc;
        }

        /// <summary>
        /// Registers the platform factory for creating addresses. The five Register methods below
        /// follow the same pattern for delete, update, get-by-id, get-all and search.
        /// </summary>
        public static ISimpleIoc RegisterCreateDeliveryAddressInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, ICreateDeliveryAddressInvoker> platformInvoker)
        {
            // The service type is inferred from the factory's return type, so the invoker is
            // registered under its interface, which is what ioc.Get looks up in the
            // DeliveryService factory. The wrapper lambda passes the container in as the factory's
            // IServiceProvider.
            ioc.Register(
                () => platformInvoker(ioc),
                Reuse.Singleton);

            return ioc;
        }

        /// <summary>
        /// Same pattern as the create registration, keyed by IDeleteDeliveryAddressInvoker, which
        /// DeliveryService calls with just an address id.
        /// </summary>
        public static ISimpleIoc RegisterDeleteDeliveryAddressInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IDeleteDeliveryAddressInvoker> platformInvoker)
        {
            ioc.Register(
                () => platformInvoker(ioc),
                Reuse.Singleton);

            return ioc;
        }

        /// <summary>
        /// Same pattern, keyed by IUpdateDeliveryAddressInvoker. DeliveryService passes this
        /// invoker the id and the new address data as separate arguments.
        /// </summary>
        public static ISimpleIoc RegisterUpdateDeliveryAddressInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IUpdateDeliveryAddressInvoker> platformInvoker)
        {
            ioc.Register(
                () => platformInvoker(ioc),
                Reuse.Singleton);

            return ioc;
        }

        /// <summary>
        /// Registers under IGetDeliveryAddressByIdInvoker even though the method name drops ById.
        /// DeliveryService resolves it by that interface.
        /// </summary>
        public static ISimpleIoc RegisterGetDeliveryAddressInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IGetDeliveryAddressByIdInvoker> platformInvoker)
        {
            ioc.Register(
                () => platformInvoker(ioc),
                Reuse.Singleton);

            return ioc;
        }

        /// <summary>
        /// Same pattern, keyed by IGetDeliveryAddressesInvoker, which lists the current user's
        /// addresses and takes no request object.
        /// </summary>
        public static ISimpleIoc RegisterGetDeliveryAddressesInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IGetDeliveryAddressesInvoker> platformInvoker)
        {
            ioc.Register(
                () => platformInvoker(ioc),
                Reuse.Singleton);

            return ioc;
        }

        /// <summary>
        /// Search invoker, which DeliveryService uses for paged location lookups by address. Search
        /// is the only delivery operation here that does not require a logged-in user.
        /// </summary>
        public static ISimpleIoc RegisterSearchByDeliveryAddressInvoker(
            this ISimpleIoc ioc,
            Func<IServiceProvider, ISearchByDeliveryAddressInvoker> platformInvoker)
        {
            ioc.Register(
                () => platformInvoker(ioc),
                Reuse.Singleton);

            return ioc;
        }

        /// <summary>
        /// Configure delivery service and delivery address commands.
        /// </summary>
        /// <param name="ioc">Container.</param>
        /// <param name="deliveryService">IDeliveryService factory.</param>
        /// <returns>Container.</returns>
        public static ISimpleIoc ConfigureDeliveryService(
            this ISimpleIoc ioc,
            Func<IServiceProvider, IDeliveryService> deliveryService)
        {
            // Registered under IDeliveryService, inferred from the factory type, with Singleton
            // reuse, so each command below is handed the same shared service instance.
            ioc.Register(
                () => deliveryService(ioc),
                Reuse.Singleton);

            // Commands are transient, so each resolve constructs a new wrapper. Each wrapper
            // resolves IDeliveryService at that moment and therefore receives the shared
            // singleton.
            ioc.Register<ICreateDeliveryAddressCommand>(
                () => new CreateDeliveryAddressCommand(ioc.Get<IDeliveryService>()),
                Reuse.Transient);

            ioc.Register<IDeleteDeliveryAddressCommand>(
                () => new DeleteDeliveryAddressCommand(ioc.Get<IDeliveryService>()),
                Reuse.Transient);

            ioc.Register<IUpdateDeliveryAddressCommand>(
                () => new UpdateDeliveryAddressCommand(ioc.Get<IDeliveryService>()),
                Reuse.Transient);

            ioc.Register<IGetDeliveryAddressCommand>(
                () => new GetDeliveryAddressCommand(ioc.Get<IDeliveryService>()),
                Reuse.Transient);

            ioc.Register<IGetDeliveryAddressesCommand>(
                () => new GetDeliveryAddressesCommand(ioc.Get<IDeliveryService>()),
                Reuse.Transient);

            ioc.Register<ISearchByDeliveryAddressCommand>(
                () => new SearchByDeliveryAddressCommand(ioc.Get<IDeliveryService>()),
                Reuse.Transient);

            return ioc;
        }
    }
}
