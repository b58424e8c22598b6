/*
 * Registers the framework's platform services in a FlexiMvvm service collection as singletons:
 * preferences, version tracking, value encryption, encrypted secure storage, caching and
 * connectivity. Each service has a Default method that supplies a stock implementation and a
 * Custom method that takes a factory. Every Default method goes through its Custom counterpart, so
 * the registration call is written once per service. The factories receive the service provider,
 * so one service can be built from others. StartDefaultVersionTrackingDependencies works on the
 * built provider rather than on the collection.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Cache;
using WelneRo.Framework.Encryption;
using WelneRo.Framework.SecureStorage;
using Xamarin.Essentials;
using Xamarin.Essentials.Implementation;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework
{
    public static partial class ServiceCollectionExtensions
    {
        public static void RegisterDefaultPreferencesDependencies(this IServiceCollection serviceCollection)
        {
            if (serviceCollection == null) throw new ArgumentNullException(nameof(serviceCollection));

            serviceCollection.RegisterCustomPreferencesDependencies(serviceProvider => new PreferencesImplementation());
        }

        /// <summary>
        /// The provider's result is passed through NotNull and registered with singleton reuse.
        /// This same shape repeats in every Custom method below.
        /// </summary>
        public static void RegisterCustomPreferencesDependencies<TPreferences>(this IServiceCollection serviceCollection, Func<IServiceProvider, TPreferences> preferencesProvider)
            where TPreferences : IPreferences
        {
            if (serviceCollection == null) throw new ArgumentNullException(nameof(serviceCollection));
            if (preferencesProvider == null) throw new ArgumentNullException(nameof(preferencesProvider));

            serviceCollection.Add<IPreferences, TPreferences>(
                serviceProvider => preferencesProvider(serviceProvider).NotNull(),
                Reuse.Singleton
            );
        }

        public static void RegisterDefaultVersionTrackingDependencies(this IServiceCollection serviceCollection)
        {
            if (serviceCollection == null) throw new ArgumentNullException(nameof(serviceCollection));

            serviceCollection.RegisterCustomVersionTrackingDependencies(serviceProvider => new VersionTrackingImplementation());
        }

        /// <summary>
        /// Accepts any IVersionTracking, such as a test double; whatever is registered here is what
        /// StartDefaultVersionTrackingDependencies later resolves.
        /// </summary>
        public static void RegisterCustomVersionTrackingDependencies<TVersionTracking>(this IServiceCollection serviceCollection, Func<IServiceProvider, TVersionTracking> versionTrackingProvider)
            where TVersionTracking : IVersionTracking
        {
            if (serviceCollection == null) throw new ArgumentNullException(nameof(serviceCollection));
            if (versionTrackingProvider == null) throw new ArgumentNullException(nameof(versionTrackingProvider));

            serviceCollection.Add<IVersionTracking, TVersionTracking>(
                serviceProvider => versionTrackingProvider(serviceProvider).NotNull(),
                Reuse.Singleton);
        }

        /// <summary>
        /// Resolves the registered IVersionTracking and calls Track on it. It can only run after
        /// the provider is built and a version-tracking registration exists, since
        /// GetRequiredService is used.
        /// </summary>
        public static void StartDefaultVersionTrackingDependencies(this IServiceProvider serviceProvider)
        {
            if (serviceProvider == null) throw new ArgumentNullException(nameof(serviceProvider));

            serviceProvider.GetRequiredService<IVersionTracking>().Track();
        }

        public static void RegisterDefaultValueEncryptorDependencies(this IServiceCollection serviceCollection)
        {
            if (serviceCollection == null) throw new ArgumentNullException(nameof(serviceCollection));

            // ValueEncryptor takes no dependencies, so the factory ignores the provider it is
            // given.
            serviceCollection.RegisterCustomValueEncryptorDependencies(serviceProvider => new ValueEncryptor());
        }

        /// <summary>
        /// A custom encryptor registered here reaches the default secure storage and cache only if
        /// their factory arguments resolve IValueEncryptor from the provider.
        /// </summary>
        public static void RegisterCustomValueEncryptorDependencies<TValueEncryptor>(this IServiceCollection serviceCollection, Func<IServiceProvider, TValueEncryptor> valueEncryptorProvider)
            where TValueEncryptor : IValueEncryptor
        {
            if (serviceCollection == null) throw new ArgumentNullException(nameof(serviceCollection));
            if (valueEncryptorProvider == null) throw new ArgumentNullException(nameof(valueEncryptorProvider));

            serviceCollection.Add<IValueEncryptor, TValueEncryptor>(
                serviceProvider => valueEncryptorProvider(serviceProvider).NotNull(),
                Reuse.Singleton);
        }

        /// <summary>
        /// The encryptor and version tracking come from caller-supplied factories rather than being
        /// resolved here, so the caller chooses whether to pass registered services or other
        /// instances.
        /// </summary>
        public static void RegisterDefaultSecureStorageDependencies(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, IValueEncryptor> valueEncryptorProvider,
            Func<IServiceProvider, IVersionTracking> versionTrackingProvider)
        {
            if (serviceCollection == null) throw new ArgumentNullException(nameof(serviceCollection));
            if (valueEncryptorProvider == null) throw new ArgumentNullException(nameof(valueEncryptorProvider));
            if (versionTrackingProvider == null) throw new ArgumentNullException(nameof(versionTrackingProvider));

            // The platform SecureStorageImplementation is created inside the wrapper, so only the
            // encrypting layer is reachable through the registration; its constructor may clear
            // the store on first launch when the container builds it.
            serviceCollection.RegisterCustomSecureStorageDependencies(
                serviceProvider => new EncryptedSecureStorage(
                    new SecureStorageImplementation(),
                    valueEncryptorProvider(serviceProvider).NotNull(),
                    versionTrackingProvider(serviceProvider).NotNull()
                )
            );
        }

        /// <summary>
        /// The constraint requires one type that implements both interfaces, and a single factory
        /// registers it under ISecureStorage and IEncryptionKeyProvider, so a request for either
        /// interface is served by this registration.
        /// </summary>
        public static void RegisterCustomSecureStorageDependencies<TSecureStorage>(this IServiceCollection serviceCollection, Func<IServiceProvider, TSecureStorage> secureStorageProvider)
            where TSecureStorage : ISecureStorage, IEncryptionKeyProvider
        {
            if (serviceCollection == null) throw new ArgumentNullException(nameof(serviceCollection));
            if (secureStorageProvider == null) throw new ArgumentNullException(nameof(secureStorageProvider));

            serviceCollection.Add<ISecureStorage, IEncryptionKeyProvider, TSecureStorage>(
                serviceProvider => secureStorageProvider(serviceProvider).NotNull(),
                Reuse.Singleton);
        }

        /// <summary>
        /// Unlike the other Default methods, this one takes arguments, because CacheFactory needs
        /// an application id and encryption services.
        /// </summary>
        public static void RegisterDefaultCacheDependencies(
            this IServiceCollection serviceCollection,
            string applicationId,
            Func<IServiceProvider, IValueEncryptor> valueEncryptorProvider,
            Func<IServiceProvider, IEncryptionKeyProvider> encryptionKeyProviderProvider)
        {
            if (serviceCollection == null) throw new ArgumentNullException(nameof(serviceCollection));
            if (applicationId == null) throw new ArgumentNullException(nameof(applicationId));
            // An empty application id is rejected as well as a null one; the null check comes
            // first, so null gives ArgumentNullException rather than ArgumentException.
            if (string.IsNullOrEmpty(applicationId)) throw new ArgumentException("Value cannot be null or empty.", nameof(applicationId));
            if (valueEncryptorProvider == null) throw new ArgumentNullException(nameof(valueEncryptorProvider));
            if (encryptionKeyProviderProvider == null) throw new ArgumentNullException(nameof(encryptionKeyProviderProvider));

            // CacheFactory receives the id plus the encryptor and key provider built by the given
            // factories, each passed through NotNull.
            serviceCollection.RegisterCustomCacheDependencies(serviceProvider => new CacheFactory(
                applicationId,
                valueEncryptorProvider(serviceProvider).NotNull(),
                encryptionKeyProviderProvider(serviceProvider).NotNull()
            ));
        }

        public static void RegisterCustomCacheDependencies<TCacheFactory>(this IServiceCollection serviceCollection, Func<IServiceProvider, TCacheFactory> cacheFactoryProvider)
            where TCacheFactory : ICacheFactory
        {
            if (serviceCollection == null) throw new ArgumentNullException(nameof(serviceCollection));
            if (cacheFactoryProvider == null) throw new ArgumentNullException(nameof(cacheFactoryProvider));

            serviceCollection.Add<ICacheFactory, TCacheFactory>(
                serviceProvider => cacheFactoryProvider(serviceProvider).NotNull(),
                Reuse.Singleton);
        }

        public static void RegisterDefaultConnectivityDependencies(this IServiceCollection serviceCollection)
        {
            if (serviceCollection == null) throw new ArgumentNullException(nameof(serviceCollection));

            serviceCollection.RegisterCustomConnectivityDependencies(serviceProvider => new ConnectivityImplementation());
        }

        /// <summary>
        /// Same pattern as the other pairs: Default supplies ConnectivityImplementation, and this
        /// method registers any IConnectivity factory as a singleton.
        /// </summary>
        public static void RegisterCustomConnectivityDependencies<TConnectivity>(this IServiceCollection serviceCollection, Func<IServiceProvider, TConnectivity> connectivityProvider)
            where TConnectivity : IConnectivity
        {
            if (serviceCollection == null) throw new ArgumentNullException(nameof(serviceCollection));
            if (connectivityProvider == null) throw new ArgumentNullException(nameof(connectivityProvider));

            serviceCollection.Add<IConnectivity, TConnectivity>(
                serviceProvider => connectivityProvider(serviceProvider).NotNull(),
                Reuse.Singleton);
        }
    }
}
