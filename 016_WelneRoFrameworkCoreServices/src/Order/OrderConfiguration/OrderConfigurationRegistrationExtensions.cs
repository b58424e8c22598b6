/*
 * Registers the order configuration container as a singleton behind IOrderConfigurationContainer,
 * built by a factory that resolves IUserContextContainer from the same ioc, and returns that ioc
 * for chaining.
 */
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.UserContext;

namespace WelneRo.Framework.Core.Services.Order.OrderConfiguration
{
   public static class OrderConfigurationRegistrationExtensions
   {
      public static ISimpleIoc RegisterOrderConfigurationModule(this ISimpleIoc ioc)
      {
         ioc.Register<IOrderConfigurationContainer>(
            () => new OrderConfigurationContainer(ioc.Get<IUserContextContainer>()),
            Reuse.Singleton);

         return ioc;
      }
   }
}
