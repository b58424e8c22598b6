using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Presentation.Bootstrappers;
using WelneRo.Framework.Presentation.Views.Locations;
using Xunit;

namespace WelneRo.Tests.ViewModels
{
    /// <summary>
    /// The framework's container as the platform presentation bootstrapper builds it (platform,
    /// infrastructure, application and presentation layers, then its own platform overrides).
    /// </summary>
    public class FrameworkContainerTests
    {
        [Fact]
        public void The_bootstrapped_container_hands_out_one_android_locations_navigation()
        {
            var services = new ServiceCollection();
            var ioc = new SimpleIoc(services);
            var config = new BootstrapperConfig();
            config.SetServiceCollection(services);
            config.SetSimpleIoc(ioc);

            new PlatformPresentationBootstrapper().Register(config);

            var navigation = ioc.Get<ILocationsNavigationService>();
            Assert.IsType<LocationsNavigationService>(navigation);
            Assert.Same(navigation, ioc.Get<ILocationsNavigationService>());
        }
    }
}
