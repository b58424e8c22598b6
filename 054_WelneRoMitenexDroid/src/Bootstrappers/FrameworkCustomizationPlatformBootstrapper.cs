using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using WelneRo.Framework;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.CallToActions;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Ordering;
using WelneRo.Framework.RemoteConfig;
using WelneRo.Framework.User;

namespace WelneRo.Mitenex.Droid.Bootstrappers
{
    /// <summary>
    /// Android registrations for the shared framework. Register only adds factories to the container.
    /// </summary>
    public sealed class FrameworkCustomizationPlatformBootstrapper : BootstrapperBase
    {
        public override void Register(BootstrapperConfig config)
        {
            base.Register(config);

            var serviceCollection = config.GetServiceCollection();

            serviceCollection.RegisterDefaultActivityProviderPlatformDependencies();
            serviceCollection.RegisterDefaultCallToActionsPlatformDependencies();
            serviceCollection.RegisterDefaultDeepLinksPlatformDependencies();
            serviceCollection.RegisterDefaultOrderingPlatformDependencies();
            serviceCollection.RegisterDefaultRemoteConfigPlatformDependencies();
            serviceCollection.RegisterDefaultUserTrackingPlatformDependencies(serviceProvider => serviceProvider.GetRequiredService<IUserTrackingService>());
        }
    }
}
