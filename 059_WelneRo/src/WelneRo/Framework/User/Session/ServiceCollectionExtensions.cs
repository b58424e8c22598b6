/*
 * Registers the session service as a singleton and exposes the same object under a second
 * interface, ISessionServiceStartup, by resolving ISessionService and casting it.
 * StartSessionDependencies resolves that startup interface and calls Start. The registration must
 * come first and the container must be built before the start call, because the start call
 * resolves from the built provider.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.User.Profile;
using WelneRo.Framework.User.Session;

namespace WelneRo.Framework.User
{
    public static partial class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the default <see cref="ISessionService"/> over the app's session info and
        /// short profile containers, as a single instance.
        /// </summary>
        public static void RegisterDefaultSessionDependencies(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, ISessionInfoContainer> sessionInfoContainerProvider,
            Func<IServiceProvider, IUserShortProfileContainer> userShortProfileContainerProvider)
        {
            if (serviceCollection == null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            if (sessionInfoContainerProvider == null)
            {
                throw new ArgumentNullException(nameof(sessionInfoContainerProvider));
            }

            if (userShortProfileContainerProvider == null)
            {
                throw new ArgumentNullException(nameof(userShortProfileContainerProvider));
            }

            serviceCollection.Add<ISessionService>(
                serviceProvider => new SessionService(
                    sessionInfoContainerProvider(serviceProvider).NotNull(),
                    userShortProfileContainerProvider(serviceProvider).NotNull()),
                Reuse.Singleton);
            // The explicit cast throws InvalidCastException unless the object built for
            // ISessionService also implements ISessionServiceStartup. Because ISessionService is a
            // singleton, both interfaces resolve to one object, so Start runs on the very session
            // service the app uses.
            serviceCollection.Add<ISessionServiceStartup>(
                serviceProvider => (ISessionServiceStartup)serviceProvider.GetRequiredService<ISessionService>(),
                Reuse.Singleton);
        }

        /// <summary>
        /// Call after the container is built, once, during app startup.
        /// </summary>
        public static void StartSessionDependencies(this IServiceProvider serviceProvider)
        {
            if (serviceProvider == null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }

            // If nothing has resolved the session service yet, this resolve also creates it,
            // calling both container providers.
            serviceProvider.GetRequiredService<ISessionServiceStartup>().Start();
        }
    }
}
