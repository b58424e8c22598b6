/*
 * Registers both default rewards invokers, one for balance retrieval and one for redemption, in a
 * single call, with each invoker built from the client factory.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Client.Services;
using WelneRo.Framework.Client.Services.Platform.Rewards.Invokers;
using WelneRo.Framework.Client.Services.Platform.Rewards.Invokers.RewardRedeem;
using WelneRo.Framework.Core.Services.Rewards.RewardRedeem;

namespace WelneRo.Framework.Core.Services.Rewards
{
    public static partial class RewardsServiceContainerExtensions
    {
        public static ISimpleIoc ConfigureRewardsUsingDefaultInvokers(this ISimpleIoc ioc, Func<IServiceProvider, IFrameworkClient> client)
        {
            // The arguments are positional: the balance-retrieval factory comes first and the
            // redemption factory second. Each factory calls client separately when it runs.
            ioc.ConfigureRewardsUsingCustomInvokers(
                _ => new LoyaltyBalanceRetrievalFrameworkInvoker(client(_)),
                _ => new RewardRedeemFrameworkInvoker(client(_)));

            return ioc;
        }
    }
}
