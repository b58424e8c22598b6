using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using WelneRo.Framework.User.Session;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.PushNotifications;

public static partial class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers the stock requester and a mapping storage backed by the supplied secure storage.
    /// </summary>
    public static void RegisterDefaultPushNotificationsPlatformDependencies(
        this IServiceCollection serviceCollection,
        Func<IServiceProvider, INotificationFactory> notificationFactoryProvider,
        Func<IServiceProvider, ISecureStorage> secureStorageProvider)
    {
        if (serviceCollection is null)
        {
            throw new ArgumentNullException(nameof(serviceCollection));
        }

        if (notificationFactoryProvider is null)
        {
            throw new ArgumentNullException(nameof(notificationFactoryProvider));
        }

        if (secureStorageProvider is null)
        {
            throw new ArgumentNullException(nameof(secureStorageProvider));
        }

        // The requester and storage factories resolve their own dependencies from the container
        // when first requested.
        serviceCollection.RegisterCustomPushNotificationsPlatformDependencies(
            notificationFactoryProvider,
            serviceProvider => new PushNotificationsPermissionRequester(
                serviceProvider.GetRequiredService<IActivityProvider>(),
                serviceProvider.GetRequiredService<INotificationFactory>(),
                serviceProvider.GetRequiredService<ISessionService>()
            ),
            serviceProvider => new PushNotificationIdMappingStorage(
                secureStorageProvider(serviceProvider).NotNull()
            )
        );
    }

    /// <summary>
    /// All three services are singletons, so each provider delegate runs at most once per
    /// container.
    /// </summary>
    public static void RegisterCustomPushNotificationsPlatformDependencies
        <TNotificationFactory, TPushNotificationsPermissionRequester, TPushNotificationIdMappingStorage>(
        this IServiceCollection serviceCollection,
        Func<IServiceProvider, TNotificationFactory> notificationFactoryProvider,
        Func<IServiceProvider, TPushNotificationsPermissionRequester>
            pushNotificationsPermissionRequesterProvider,
        Func<IServiceProvider, TPushNotificationIdMappingStorage>
            pushNotificationIdMappingStorageProvider)
        where TNotificationFactory : INotificationFactory
        where TPushNotificationsPermissionRequester : IPushNotificationsPermissionRequester
        where TPushNotificationIdMappingStorage : IPushNotificationIdMappingStorage
    {
        if (serviceCollection is null)
        {
            throw new ArgumentNullException(nameof(serviceCollection));
        }

        if (notificationFactoryProvider is null)
        {
            throw new ArgumentNullException(nameof(notificationFactoryProvider));
        }

        if (pushNotificationsPermissionRequesterProvider is null)
        {
            throw new ArgumentNullException(nameof(pushNotificationsPermissionRequesterProvider));
        }

        if (pushNotificationIdMappingStorageProvider is null)
        {
            throw new ArgumentNullException(nameof(pushNotificationIdMappingStorageProvider));
        }

        // NotNull turns a null from a provider delegate into a failure at resolution time.
        serviceCollection.Add<INotificationFactory, TNotificationFactory>(
            serviceProvider => notificationFactoryProvider(serviceProvider).NotNull(),
            Reuse.Singleton);

        serviceCollection.Add<IPushNotificationsPermissionRequester, TPushNotificationsPermissionRequester>(
            serviceProvider => pushNotificationsPermissionRequesterProvider(serviceProvider).NotNull(),
            Reuse.Singleton
        );

        serviceCollection.Add<IPushNotificationIdMappingStorage, TPushNotificationIdMappingStorage>(
            serviceProvider => pushNotificationIdMappingStorageProvider(serviceProvider).NotNull(),
            Reuse.Singleton
        );

        // The static providers must receive the container only after every registration above, or
        // later lookups would miss them.
        var serviceProvider = serviceCollection.GetServiceProvider();

        // Setting these completes the tasks that messaging callbacks are waiting on; callbacks
        // that arrived earlier resume here.
        NotificationFactoryProvider.SetServiceProvider(serviceProvider);
        PushNotificationsServiceProvider.SetServiceProvider(serviceProvider);
        PushNotificationIdMappingStorageProvider.SetServiceProvider(serviceProvider);
    }
}
