/*
 * Registers loyalty history in the FlexiMvvm container: the service as a singleton built from a
 * factory, and the command that wraps it. The second method supplies that factory itself, building
 * a LoyaltyHistoryService from container-resolved dependencies and a caller-provided invoker.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using Microsoft.Extensions.DependencyInjection;

namespace WelneRo.Framework.Core.Services.Rewards.LoyaltyHistory
{
    public static class LoyaltyHistoryServiceContainerExtensions
    {
        public static ISimpleIoc ConfigureLoyaltyHistory(this ISimpleIoc ioc, Func<IServiceProvider, ILoyaltyHistoryService> loyaltyHistoryService)
        {
            // The container itself is passed to the factory as the service provider, so the
            // factory can resolve the service's dependencies from it.
            ioc.Register(() => loyaltyHistoryService(ioc), Reuse.Singleton);

            ioc.Register<IGetLoyaltyHistoryCommand>(() => new GetLoyaltyHistoryCommand(ioc.Get<ILoyaltyHistoryService>()));

            return ioc;
        }

        public static ISimpleIoc ConfigureLoyaltyHistoryUsingCustomInvoker(this ISimpleIoc ioc, Func<IServiceProvider, ILoyaltyHistoryRetrievalInvoker> frameworkInvoker)
        {
            ioc.ConfigureLoyaltyHistory(
            c => new LoyaltyHistoryService(
                c.GetRequiredService<Connectivity.IConnectivityService>(),
                c.GetRequiredService<WelneRo.Framework.Core.ErrorResponseHandler.IErrorResponseHandler>(),
                c.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>(),
                frameworkInvoker(c)));
            return ioc;
        }
    }
}
