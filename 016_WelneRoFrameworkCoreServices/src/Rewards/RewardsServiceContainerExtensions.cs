namespace WelneRo.Framework.Core.Services.Rewards
{
    using System;

    using FlexiMvvm.Ioc;

    using WelneRo.Framework.Core.ErrorResponseHandler;
    using WelneRo.Framework.Core.Services.Rewards.Commands;
    using WelneRo.Framework.Core.Services.Rewards.ErrorResponseHandler;
    using WelneRo.Framework.Core.Services.Rewards.RewardRedeem;
    using WelneRo.Framework.Core.Services.User;
    using WelneRo.Framework.Core.Services.UserContext;

    using Microsoft.Extensions.Logging;

    /// <summary>
    /// Registers the Rewards Service with dependency container.
    /// </summary>
    public static partial class RewardsServiceContainerExtensions
    {
        /// <summary>
        /// Configures the rewards with custom invokers.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="loyaltyBalancePlatformInvoker">The loyalty balance platform invoker.</param>
        /// <param name="rewardRedeemPlatformInvoker">The reward redeem platform invoker.</param>
        public static ISimpleIoc ConfigureRewardsUsingCustomInvokers(this ISimpleIoc ioc,
                Func<IServiceProvider, ILoyaltyBalanceRetrievalPlatformInvoker> loyaltyBalancePlatformInvoker,
                Func<IServiceProvider, IRewardRedeemPlatformInvoker> rewardRedeemPlatformInvoker)
        {
            // The service factory below resolves the balance invoker from ioc, so it must be
            // registered before IRewardsService is first resolved.
            RegisterLoyaltyBalanceRetrievalInvoker(ioc, loyaltyBalancePlatformInvoker);
            RegisterRewardRedeemInvoker(ioc, rewardRedeemPlatformInvoker);

            // This overload always builds a new LoyaltyBalanceErrorResponseHandler instead of
            // resolving one. An IErrorResponseHandler registered in the container is not used
            // here; the overload below supplies a custom one.
            ConfigureRewardsService(ioc, container => new RewardsService(
                    ioc.Get<ILoyaltyBalanceRetrievalPlatformInvoker>(),
                    ioc.Get<ILoyaltyBalanceContainer>(),
                    new LoyaltyBalanceErrorResponseHandler(),
                    ioc.Get<ILoggerFactory>(),
                    ioc.Get<IUserService>()
                )
            );

            return ioc;
        }

        /// <summary>
        /// Configures the rewards with custom invokers.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="loyaltyBalancePlatformInvoker">The loyalty balance platform invoker.</param>
        /// <param name="rewardRedeemPlatformInvoker">The reward redeem platform invoker.</param>
        /// <param name="loyaltyBalanceErrorResponseHandler">The loyalty balance error response handler.</param>
        public static ISimpleIoc ConfigureRewardsUsingCustomInvokers(this ISimpleIoc ioc,
                Func<IServiceProvider, ILoyaltyBalanceRetrievalPlatformInvoker> loyaltyBalancePlatformInvoker,
                Func<IServiceProvider, IRewardRedeemPlatformInvoker> rewardRedeemPlatformInvoker,
                Func<IServiceProvider, IErrorResponseHandler> loyaltyBalanceErrorResponseHandler)
        {
            RegisterLoyaltyBalanceRetrievalInvoker(ioc, loyaltyBalancePlatformInvoker);
            RegisterRewardRedeemInvoker(ioc, rewardRedeemPlatformInvoker);

            // The handler factory is invoked when the singleton service is first built, so it runs
            // once.
            ConfigureRewardsService(ioc, container => new RewardsService(
                    ioc.Get<ILoyaltyBalanceRetrievalPlatformInvoker>(),
                    ioc.Get<ILoyaltyBalanceContainer>(),
                    loyaltyBalanceErrorResponseHandler(ioc),
                    ioc.Get<ILoggerFactory>(),
                    ioc.Get<IUserService>()
                )
            );

            return ioc;
        }

        /// <summary>
        /// Registers the loyalty balance retrieval invoker.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="platformInvoker">The platform invoker.</param>
        public static ISimpleIoc RegisterLoyaltyBalanceRetrievalInvoker(this ISimpleIoc ioc,
                Func<IServiceProvider, ILoyaltyBalanceRetrievalPlatformInvoker> platformInvoker)
        {
            // As a singleton, the factory runs once on first resolution and every later request
            // gets the same invoker. The factory receives ioc as its IServiceProvider.
            ioc.Register<ILoyaltyBalanceRetrievalPlatformInvoker>(() => platformInvoker(ioc), Reuse.Singleton);

            return ioc;
        }

        /// <summary>
        /// Registers the reward redeem invoker.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="platformInvoker">The platform invoker.</param>
        public static ISimpleIoc RegisterRewardRedeemInvoker(this ISimpleIoc ioc,
                Func<IServiceProvider, IRewardRedeemPlatformInvoker> platformInvoker)
        {
            // Same single-instance rule as the balance invoker.
            ioc.Register<IRewardRedeemPlatformInvoker>(() => platformInvoker(ioc), Reuse.Singleton);

            return ioc;
        }

        /// <summary>
        /// Configures the rewards service.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="rewardsService">The rewards service.</param>
        public static ISimpleIoc ConfigureRewardsService(this ISimpleIoc ioc,
                Func<IServiceProvider, IRewardsService> rewardsService)
        {
            // The service is a singleton, so the invoker, balance container and handler it
            // captures live as long as the container.
            ioc.Register<IRewardsService>(() => rewardsService(ioc), Reuse.Singleton);
            // Transient: each resolve builds a new command. All of them share the singleton
            // rewards service and balance container.
            ioc.Register<IGetLoyaltyBalanceChangedCommand>(() => new GetLoyaltyBalanceChangedCommand(
                        ioc.Get<IUserContextContainer>(),
                        ioc.Get<ILoyaltyBalanceContainer>(),
                        ioc.Get<IRewardsService>()
                    ), Reuse.Transient);

            return ioc;
        }
    }
}
