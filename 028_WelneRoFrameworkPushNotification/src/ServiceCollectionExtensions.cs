/*
 * Registers one push notification service instance under both its messaging and startup
 * interfaces, and later starts it from the built provider. Registration must happen before the
 * container is built. Start is then called once through the startup interface, which subscribes
 * that same instance to session changes.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;

namespace WelneRo.Framework.PushNotifications
{
    public static partial class ServiceCollectionExtensions
    {
        /// <summary>
        /// One singleton serves both interfaces, so the messaging callbacks and the startup share
        /// its state.
        /// </summary>
        public static void RegisterCustomPushNotificationsDependencies<TPushNotificationsService>(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, TPushNotificationsService> pushNotificationsServiceProvider)
            where TPushNotificationsService : IPushNotificationsService, IPushNotificationsServiceStartup
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            if (pushNotificationsServiceProvider is null)
            {
                throw new ArgumentNullException(nameof(pushNotificationsServiceProvider));
            }

            // The factory runs once because of Reuse.Singleton; both interfaces resolve to that
            // single instance, so state set through one is seen through the other.
            serviceCollection.Add<IPushNotificationsService, IPushNotificationsServiceStartup, TPushNotificationsService>(
                serviceProvider => pushNotificationsServiceProvider(serviceProvider).NotNull(),
                Reuse.Singleton);
        }

        /// <summary>
        /// Call after the container is built.
        /// </summary>
        public static void StartDefaultPushNotificationsDependencies(this IServiceProvider serviceProvider)
        {
            if (serviceProvider is null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }

            // Resolving the startup interface creates the singleton if nothing has requested it
            // yet.
            serviceProvider.GetRequiredService<IPushNotificationsServiceStartup>().Start();
        }
    }
}
