using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Rewards;
using WelneRo.Framework.Core.Services.Rewards.LoyaltyHistory;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Invokers.LoyaltyHistory
{
    /// <summary>
    /// Represents an extensions class for registering Loyalty History MVP services.
    /// </summary>
    public static class LoyaltyHistoryContainerExtensions
    {
        /// <summary>
        /// Registers Loyalty History Retrieval service in the IoC container with the default Loyalty History invokers.
        /// </summary>
        /// <param name="ioc">The IoC container.</param>
        /// <param name="client">A function to get a framework client.</param>
        public static ISimpleIoc ConfigureLoyaltyHistoryUsingDefaultInvoker(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // Registers the loyalty history invoker with the supplied client factory; the client
            // is resolved only when the invoker is constructed.
            ioc.ConfigureLoyaltyHistoryUsingCustomInvoker(_ => 
                new LoyaltyHistoryRetrievalInvoker(client(_)));

            return ioc;
        }
    }
}
