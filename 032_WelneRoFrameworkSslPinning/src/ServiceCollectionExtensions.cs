/*
 * Wires an SSL pinning service into the container and later starts it. The default path turns a
 * caller-supplied remote config storage factory into a SslPinningService and passes it to the
 * custom path. The custom path registers one singleton for both ISslPinningService and
 * ISslPinningServiceStartup. After the provider is built, StartSslPinningDependencies must be
 * called so that the service follows remote config activations. Until then, it keeps the configs
 * it read when it was created.
 */
using System;

using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;

using WelneRo.Framework.RemoteConfig;

namespace WelneRo.Framework.SslPinning
{
  public static class ServiceCollectionExtensions
  {
    public static void RegisterDefaultSslPinningDependencies(
      this IServiceCollection serviceCollection, 
      Func<IServiceProvider, IRemoteConfigReadOnlyStorage> remoteConfigReadOnlyStorageProvider)
    {
      if (serviceCollection == null)
        throw new ArgumentNullException(nameof(serviceCollection));

      if (remoteConfigReadOnlyStorageProvider == null)
        throw new ArgumentNullException(nameof(remoteConfigReadOnlyStorageProvider));
      
      // The factory runs only when the container first resolves the service. NotNull applies to
      // the storage the caller's factory returns.
      serviceCollection.RegisterCustomSslPinningDependencies(serviceProvider => {
        var remoteConfigReadOnlyStorage = remoteConfigReadOnlyStorageProvider.Invoke(serviceProvider).NotNull();

        return new SslPinningService(remoteConfigReadOnlyStorage);
      });
    }

    /// <summary>
    /// The generic constraint requires a custom service to implement both interfaces, because one
    /// registration serves both.
    /// </summary>
    public static void RegisterCustomSslPinningDependencies<TSslPinningService>(
      this IServiceCollection serviceCollection, 
      Func<IServiceProvider, TSslPinningService> sslPinningServiceProvider)
      where TSslPinningService: ISslPinningService, ISslPinningServiceStartup
    {
      if (serviceCollection == null)
        throw new ArgumentNullException(nameof(serviceCollection));
      
      if (sslPinningServiceProvider == null)
        throw new ArgumentNullException(nameof(sslPinningServiceProvider));

      // A single Add call with singleton reuse registers the one factory under both interfaces.
      // NotNull applies to the result of the caller's factory.
      serviceCollection.Add<ISslPinningService, ISslPinningServiceStartup, TSslPinningService>(serviceProvider => {
        var sslPinningService = sslPinningServiceProvider.Invoke(serviceProvider).NotNull();

        return sslPinningService;
      }, reuse: Reuse.Singleton);
    }
    
    public static void StartSslPinningDependencies(
      this IServiceProvider serviceProvider)
    {
      if (serviceProvider == null)
        throw new ArgumentNullException(nameof(serviceProvider));
      
      var sslPinningServiceStartup = 
        serviceProvider.GetRequiredService<ISslPinningServiceStartup>();
      
      // This resolves the registered singleton through its startup interface and subscribes it to
      // activation events.
      sslPinningServiceStartup.Start();
    }
  }
}
