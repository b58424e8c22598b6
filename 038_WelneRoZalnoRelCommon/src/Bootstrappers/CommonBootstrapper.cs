using System;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Localization;
using WelneRo.Framework.RemoteConfig;
using WelneRo.ZalnoRel.Common.Resources;
using Strings = WelneRo.ZalnoRel.Common.Resources.Strings;

namespace WelneRo.ZalnoRel.Common.Bootstrappers {

  /// <summary>
  /// Runs at startup to layer the resource managers, so that remote configuration texts are read
  /// before the bundled ones.
  /// </summary>
  public sealed class CommonBootstrapper : BootstrapperBase {

    public override void Register(BootstrapperConfig config) {
      if (config is null) {
        throw new ArgumentNullException(nameof(config));
      }

      // A null config fails fast above; the storage itself is resolved from the container and must
      // already be registered.
      SetupResources(config.GetSimpleIoc().Get<IRemoteConfigReadOnlyStorage>());
    }

    private static void SetupResources(IRemoteConfigReadOnlyStorage remoteConfigStorage) {
      // This wrapper is built once, and the Strings layer keeps it for the rest of the app's run.
      var remoteConfigResourceManager = new RemoteConfigResourceManager(remoteConfigStorage);

      // Resource file dependencies must be in the order of most referenced --> least referenced.
      // This ensures that any nested resources will reference the correct resource manager

      // Rank 2
      WelneRo.Framework.Ordering.Resources.Strings.WrapWithPreferredResources(Strings.ResourceManager);

      // Rank 1
      Strings.WrapWithPreferredResources(remoteConfigResourceManager);
    }
  }
}
