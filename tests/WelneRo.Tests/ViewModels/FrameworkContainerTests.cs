using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Presentation.Bootstrappers;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout;
using Xunit;

namespace WelneRo.Tests.ViewModels
{
    /// <summary>
    /// The framework's container as the platform presentation bootstrapper builds it (platform,
    /// infrastructure, application and presentation layers); the test registers only what the app's
    /// start adds before it (logging) and the app's ordering navigation.
    /// </summary>
    public class FrameworkContainerTests
    {
        [Fact]
        public void The_bootstrapped_container_builds_the_checkout_screen_on_the_app_navigation()
        {
            var services = new ServiceCollection();
            var ioc = new SimpleIoc(services);
            var config = new BootstrapperConfig();
            config.SetServiceCollection(services);
            config.SetSimpleIoc(ioc);
            ioc.Register<ILoggerFactory>(() => NullLoggerFactory.Instance, Reuse.Singleton);
            ioc.ConfigureOrderingPresentation(_ => new WelneRo.BrilaRex.Droid.Views.Order.OrderingNavigationService());

            new PlatformPresentationBootstrapper().Register(config);

            Assert.NotNull(ioc.Get<OrderCheckoutViewModel>());
            Assert.Same(ioc.Get<IOrderingNavigationService>(), ioc.Get<IOrderingNavigationService>());
        }
    }
}
