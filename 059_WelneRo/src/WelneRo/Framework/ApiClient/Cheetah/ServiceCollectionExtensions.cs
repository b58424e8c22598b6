/*
 * Registers the stock push notifications service by handing a factory to
 * RegisterCustomPushNotificationsDependencies. Every provider delegate is checked for null before
 * registering, so a missing delegate fails at registration rather than when the service is first
 * built. When the factory runs, it calls each provider with the service provider and checks each
 * result with NotNull. It then builds the service from the session service, version tracking, a
 * token storage over secure storage, and a PushNotificationsRepository over the two clients.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using WelneRo.Framework.ApiClient.Platform.PushNotifications;
using WelneRo.Framework.PushNotifications;
using WelneRo.Framework.User.Session;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.ApiClient.Cheetah
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the stock push notifications service: tokens kept in the supplied secure
        /// storage, sent and marked as read through the two clients.
        /// </summary>
        public static void RegisterDefaultPushNotificationsDependencies(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, IPushNotificationsClient> platformPushNotificationsClientProvider,
            Func<IServiceProvider, PushNotifications.PushNotificationsClient> cheetahPushNotificationsClientProvider,
            Func<IServiceProvider, ISessionService> sessionServiceProvider,
            Func<IServiceProvider, ISecureStorage> secureStorageProvider,
            Func<IServiceProvider, IVersionTracking> versionTrackingProvider)
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            if (platformPushNotificationsClientProvider is null)
            {
                throw new ArgumentNullException(nameof(platformPushNotificationsClientProvider));
            }

            if (cheetahPushNotificationsClientProvider is null)
            {
                throw new ArgumentNullException(nameof(cheetahPushNotificationsClientProvider));
            }

            if (sessionServiceProvider is null)
            {
                throw new ArgumentNullException(nameof(sessionServiceProvider));
            }

            if (secureStorageProvider is null)
            {
                throw new ArgumentNullException(nameof(secureStorageProvider));
            }

            if (versionTrackingProvider is null)
            {
                throw new ArgumentNullException(nameof(versionTrackingProvider));
            }

            // Each run of this factory builds a new token storage and a new repository. A provider
            // that returns null fails through NotNull when the factory runs, not here at
            // registration.
            serviceCollection.RegisterCustomPushNotificationsDependencies(serviceProvider =>
                new PushNotificationsService(
                    sessionServiceProvider(serviceProvider).NotNull(),
                    versionTrackingProvider(serviceProvider).NotNull(),
                    new PushNotificationTokenStorage(secureStorageProvider(serviceProvider).NotNull()),
                    new PushNotificationsRepository(
                        platformPushNotificationsClientProvider(serviceProvider).NotNull(),
                        cheetahPushNotificationsClientProvider(serviceProvider).NotNull())));
        }
    }
}
