/*
 * Registers the combo bundle module in the IoC container. The container and the service are
 * singletons, so all commands resolved from this ioc share one bundle state, while the three
 * commands are transient. Dependencies are looked up inside the factory lambdas, so the
 * connectivity service, logger factory and ordering state service must be registered by the time
 * those factories run. The ioc is returned so calls can be chained.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.ComboBundle.Commands;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.RetrieveComboBundle;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.ComboBundle
{
    /// <summary>
    /// Extension-methods to register ComboProduct module.
    /// </summary>
    public static class ComboBundleRegistrationExtensions
    {
        /// <summary>
        /// Extension method to register ComboProduct module.
        /// </summary>
        /// <param name="createComboBundlePlatformInvoker">Combo bundle create platform invoker.</param>
        /// <param name="retrieveComboBundlePlatformInvoker">Combo bundle retrieve platform invoker.</param>
        public static ISimpleIoc RegisterComboBundleModule(
            this ISimpleIoc ioc, 
            Func<ISimpleIoc, ICreateComboBundleInvoker> createComboBundlePlatformInvoker, 
            Func<ISimpleIoc, IRetrieveComboBundleInvoker> retrieveComboBundlePlatformInvoker)
        {
            ioc.Register<IComboBundleContainer>(() => new ComboBundleContainer(), Reuse.Singleton);
            ioc.Register<IComboBundleService>(() => new ComboBundleService(
                createComboBundlePlatformInvoker.Invoke(ioc),
                retrieveComboBundlePlatformInvoker.Invoke(ioc),
                ioc.Get<IComboBundleContainer>(),
				ioc.Get<Services.Connectivity.IConnectivityService>(),
                new ComboBundleErrorResponseHandler(),
                ioc.Get<ILoggerFactory>()
                ), Reuse.Singleton);

            ioc.Register<ICreateComboBundleCommand>(() => new CreateComboBundleCommand(
                ioc.Get<IComboBundleService>(),
                ioc.Get<Order.OrderingState.IOrderingStateService>(),
                ioc.Get<IComboBundleContainer>()
            ), Reuse.Transient);

            // This command needs only the shared container, because it edits the stored state
            // without a service call.
            ioc.Register<IAddProductToComboBundleCommand>(() => new AddProductToComboBundleCommand(
                ioc.Get<IComboBundleContainer>()), Reuse.Transient);

            ioc.Register<IRetrieveComboBundleCommand>(() => new RetrieveComboBundleCommand(
                ioc.Get<IComboBundleService>(),
                ioc.Get<Order.OrderingState.IOrderingStateService>(),
                ioc.Get<IComboBundleContainer>()
            ), Reuse.Transient);

            return ioc;
        }
    }
}
