namespace WelneRo.Framework.Core.Services.Rewards.RewardRedeem
{
    using System;

    using FlexiMvvm.Ioc;

    using WelneRo.Framework.Core.ErrorResponseHandler;
    using WelneRo.Framework.Core.Services.Connectivity;
    using WelneRo.Framework.Core.Services.Rewards.Commands;

    using Microsoft.Extensions.Logging;

    /// <summary>
    /// Registers the Reward Redeem Service with dependency container.
    /// </summary>
    public static class RewardRedeemServiceContainerExtensions
    {
        /// <summary>
        /// Configures the reward redeem service.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="rewardRedeemService">The reward redeem service.</param>
        public static ISimpleIoc ConfigureRewardRedeemService(this ISimpleIoc ioc,
            Func<ISimpleIoc, IRewardRedeemService> rewardRedeemService)
        {
            // Registering the commands before the service works because each factory resolves
            // IRewardRedeemService only when first requested. As singletons, the commands hold the
            // singleton service for the container's lifetime.
            ioc.Register<IGetRedemptionCommand>(() => new GetRedemptionCommand(
                ioc.Get<IRewardRedeemService>()), Reuse.Singleton);
            ioc.Register<IGetRedemptionByBankedCurrencyCommand>(() => new GetRedemptionByBankedCurrencyCommand(
                ioc.Get<IRewardRedeemService>()), Reuse.Singleton);
            // A single call wires the service and both commands. Calling it again re-registers all
            // three.
            ioc.Register<IRewardRedeemService>(() => rewardRedeemService(ioc), Reuse.Singleton);

            return ioc;
        }

        /// <summary>
        /// Configures the reward redeem service.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="platformInvoker">The platform invoker.</param>
        public static ISimpleIoc ConfigureRewardRedeemService(this ISimpleIoc ioc, Func<ISimpleIoc, IRewardRedeemPlatformInvoker> platformInvoker)
        {
            // The error handler is resolved from the container, so an IErrorResponseHandler must
            // be registered before the service is first resolved.
            return ioc.ConfigureRewardRedeemService(container => new RewardRedeemService(
                container.Get<IConnectivityService>(),
                container.Get<IErrorResponseHandler>(),
                platformInvoker(container),
                container.Get<ILoggerFactory>()));
        }

        /// <summary>
        /// Configures the reward redeem service.
        /// </summary>
        /// <param name="ioc">The ioc.</param>
        /// <param name="platformInvoker">The platform invoker.</param>
        /// <param name="errorResponseHandler">The error response handler.</param>
        public static ISimpleIoc ConfigureRewardRedeemService(this ISimpleIoc ioc, Func<ISimpleIoc, IRewardRedeemPlatformInvoker> platformInvoker, Func<ISimpleIoc, IErrorResponseHandler> errorResponseHandler)
        {
            // Use this overload to supply a handler without registering one in the container.
            return ioc.ConfigureRewardRedeemService(container => new RewardRedeemService(
                container.Get<IConnectivityService>(),
                errorResponseHandler(container),
                platformInvoker(container),
                container.Get<ILoggerFactory>()));
        }
    }
}
