/*
 * Registers this module at bootstrap by layering resource managers over remote configuration.
 * After the base registration, it resolves the read-only remote config storage from the container
 * and passes it to the string setup and the external-link setup, so that storage must already be
 * registered when Register runs.
 */
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.RemoteConfig;
using WelneRo.BrilaRex.Common.ExternalLinks;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Common.Bootstrappers
{
    public sealed class CommonBootstrapper:BootstrapperBase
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
            var remoteConfigResourceManager = new WelneRo.Framework.Localization.RemoteConfigResourceManager(remoteConfigStorage);
            // Four framework string sets get this module's Strings manager as their preferred
            // source. The module's own Strings then gets the remote-config manager in the last
            // step.
            WelneRo.Framework.Resources.Strings.WrapWithPreferredResources(Strings.ResourceManager);
            WelneRo.Framework.Localization.Strings.WrapWithPreferredResources(Strings.ResourceManager);
            WelneRo.Framework.Ordering.Resources.Strings.WrapWithPreferredResources(Strings.ResourceManager);
            WelneRo.Framework.Locations.Localization.LocationsStrings.WrapWithPreferredResources(Strings.ResourceManager);
            Strings.WrapWithPreferredResources(remoteConfigResourceManager);
       }

        private void SetupExternalLinks(ISimpleIoc simpleIoc)
        {
            ExternalLinks.ExternalLinks.WrapWithPreferredResources(
                new ExternalLinksRemoteConfigResourceManager(simpleIoc.Get<IRemoteConfigReadOnlyStorage>()));
        }
    }
}
