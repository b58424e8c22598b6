/*
 * Registers the ordering-state services and their commands in the container. The mode container
 * and the state service are singletons, while the commands use the default reuse and resolve these
 * shared instances when they are created.
 */
using FlexiMvvm.Ioc;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    public static class OrderingStateRegistrationExtensions
    {
        public static ISimpleIoc RegisterOrderingStateModule(this ISimpleIoc ioc)
        {
            // Must stay a singleton: the subject and subscriptions belong to each instance, so a
            // second instance would not see values that SetAsync pushes through the first.
            ioc.Register<IDefaultOrderModeContainer>(() => new DefaultOrderModeContainer(ioc.Get<WelneRo.Framework.FeatureToggles.IFeatureTogglesService>(), ioc.Get<WelneRo.Framework.Core.Services.UserContext.IUserContextContainer>()), Reuse.Singleton);
            
            ioc.Register<IOrderingStateService>(() => new OrderingStateService(
                ioc.Get<IOrderRepository>(),
                ioc.Get<IDefaultOrderModeContainer>(),
                ioc.Get<WelneRo.Framework.Core.Services.Locations.ILocationService>()), Reuse.Singleton);
            
            ioc.Register<ISetDefaultOrderModeCommand>(() => new SetDefaultOrderModeCommand(ioc.Get<IDefaultOrderModeContainer>()));
            
            ioc.Register<IGetDefaultOrderModeStreamCommand>(() => new GetDefaultOrderModeStreamCommand(ioc.Get<IDefaultOrderModeContainer>()));
            
            ioc.Register<IGetOrderingStateCommand>(() => new GetOrderingStateCommand(ioc.Get<IOrderingStateService>()));
            
            ioc.Register<ICleanUpOrderStateCommand>(() => new CleanUpOrderStateCommand(ioc.Get<IOrderingStateService>()));
            
            return ioc;
        }
    }
}
