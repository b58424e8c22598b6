/*
 * Registers reward handling in the FlexiMvvm container. Both
 * ConfigureOrderRewardsUsingCustomInvoker overloads build an OrderRewardsService from container
 * services and hand its factory to ConfigureOrderRewardsService. That method registers the service
 * as a singleton and adds transient set-reward and remove-reward commands. Each command resolves
 * the service from the container, so every command instance shares the one service.
 */
using System;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using FlexiMvvm.Ioc;
using IContainer = FlexiMvvm.Ioc.ISimpleIoc;

namespace WelneRo.Framework.Core.Services.Order.OrderReward
{
    public static partial class OrderRewardsContainerExtensions
    {
        /// <summary>
        /// The factory receives the container itself; as a singleton it runs once, on first
        /// resolution, while each Get of a command builds a new command.
        /// </summary>
        public static IContainer ConfigureOrderRewardsService(this ISimpleIoc ioc, Func<IContainer, IOrderRewardsService> rewardService)
        {
            ioc.Register<IOrderRewardsService>(
                () => rewardService(ioc),
                Reuse.Singleton);

            //register commands
            ioc.Register<ISetRewardCommand>(
                () => new SetRewardCommand(
                    ioc.Get<IOrderRewardsService>(),
                    ioc.Get<IOrderService>(),
                    ioc.Get<IOrderingStateService>()),
                Reuse.Transient);

            ioc.Register<IRemoveRewardCommand>(
                () => new RemoveRewardCommand(
                    ioc.Get<IOrderRewardsService>(),
                    ioc.Get<IOrderService>(),
                    ioc.Get<IOrderingStateService>()),
                Reuse.Transient);

            return ioc;
        }

        /// <summary>
        /// Same as the three-argument overload, except that the error handler is a new
        /// OrderErrorResponseHandler.
        /// </summary>
        public static IContainer ConfigureOrderRewardsUsingCustomInvoker(this ISimpleIoc ioc, Func<ISimpleIoc, IOrderRewardsPlatformInvoker> platformInvoker)
        {
            ioc.ConfigureOrderRewardsService(c =>
                new OrderRewardsService(
                    ioc.Get<Services.Connectivity.IConnectivityService>(),
                    ioc.Get<Services.Order.IOrderRepository>(),
                    ioc.Get<Services.Order.ICheckoutOrderContainer>(),
                    new Services.Order.OrderErrorResponseHandler(),
                    platformInvoker(c),
					ioc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()));

            return ioc;
        }

        /// <summary>
        /// Dependencies come from ioc rather than c; these are the same container, since
        /// ConfigureOrderRewardsService passes ioc to the factory.
        /// </summary>
        public static IContainer ConfigureOrderRewardsUsingCustomInvoker(this ISimpleIoc ioc, Func<ISimpleIoc, IOrderRewardsPlatformInvoker> platformInvoker, Func<ISimpleIoc, Services.Order.IOrderErrorResponseHandler> errorResponseHandler)
        {
            ioc.ConfigureOrderRewardsService(c =>
                new OrderRewardsService(
                    ioc.Get<Services.Connectivity.IConnectivityService>(),
                    ioc.Get<Services.Order.IOrderRepository>(),
                    ioc.Get<Services.Order.ICheckoutOrderContainer>(),
                    errorResponseHandler(c),
                    platformInvoker(c),
					ioc.Get<Microsoft.Extensions.Logging.ILoggerFactory>()));

            return ioc;
        }
    }
}
