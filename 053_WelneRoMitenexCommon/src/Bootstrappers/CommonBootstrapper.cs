/*
 * Sets up localization and external links at startup. After the base registration, it takes the
 * remote config storage from the container. Four framework string classes get this app's Strings
 * manager as their preferred resources. That app manager, and the ExternalLinks class, each get a
 * resource manager backed by the remote config storage.
 */
using FlexiMvvm.Bootstrappers;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Localization;
using WelneRo.Framework.RemoteConfig;
using WelneRo.Mitenex.Common.ExternalLinks;

namespace WelneRo.Mitenex.Common.Bootstrappers
{
    public sealed class CommonBootstrapper : BootstrapperBase
    {
        public override void Register(BootstrapperConfig config)
        {
            base.Register(config);
            var simpleIoc = config.GetSimpleIoc();
            SetupResources(simpleIoc.Get<IRemoteConfigReadOnlyStorage>());
            SetupExternalLinks(simpleIoc);
        }

        private static void SetupResources(IRemoteConfigReadOnlyStorage remoteConfigStorage)
        {
            var remoteConfigResourceManager = new RemoteConfigResourceManager(remoteConfigStorage);
            
            // Each framework string class is given this app's Strings manager. The remote config
            // manager is set on that Strings manager last, in a separate step.
            WelneRo.Framework.Resources.Strings.WrapWithPreferredResources(
                Resources.Strings.ResourceManager);

            WelneRo.Framework.Localization.Strings.WrapWithPreferredResources(
                Resources.Strings.ResourceManager);

            WelneRo.Framework.Ordering.Resources.Strings.WrapWithPreferredResources(
                Resources.Strings.ResourceManager);
            
            WelneRo.Framework.Locations.Localization.LocationsStrings.WrapWithPreferredResources(
                Resources.Strings.ResourceManager);

            Resources.Strings.WrapWithPreferredResources(remoteConfigResourceManager);
        }

        private void SetupExternalLinks(FlexiMvvm.Ioc.ISimpleIoc simpleIoc)
        {
            // ExternalLinks gets its own remote config manager, which builds prefixed key names,
            // rather than the one the Strings manager uses.
            ExternalLinks.ExternalLinks.WrapWithPreferredResources(
                new ExternalLinksRemoteConfigResourceManager(simpleIoc.Get<IRemoteConfigReadOnlyStorage>()));
        }
    }
}
