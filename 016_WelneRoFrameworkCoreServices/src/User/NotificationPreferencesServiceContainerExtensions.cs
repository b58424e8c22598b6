/*
 * Registers the notification preference service and its commands in the FlexiMvvm container as
 * singletons. One overload takes a factory for the whole service and also registers the get and
 * update commands, which are built on IUserService. The other takes only a platform invoker
 * factory. It builds NotificationPreferencesService from the connectivity service, error handler
 * and logger factory resolved from the container, then delegates to the first overload.
 */
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.User.Commands;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.User
{
    public static class NotificationPreferencesServiceContainerExtensions
    {
        public static ISimpleIoc ConfigureNotificationPreferences(
            this ISimpleIoc ioc,
            System.Func<System.IServiceProvider, INotificationPreferencesService> serviceProvider)
        {
            // The container itself is passed to the factory as its IServiceProvider. The
            // registered type is inferred from the factory's return type,
            // INotificationPreferencesService.
            ioc.Register(
                () => serviceProvider.Invoke(ioc),
                Reuse.Singleton);

            ioc.Register<IGetNotificationPreferencesCommand>(
                () => new GetNotificationPreferencesCommand(ioc.Get<IUserService>()),
                Reuse.Singleton);

            // The update command resolves INotificationPreferencesService from the container, so
            // it receives the singleton registered above.
            ioc.Register<IUpdateNotificationPreferencesCommand>(
                () => new UpdateNotificationPreferencesCommand(
                    ioc.Get<IUserService>(),
                    ioc.Get<INotificationPreferencesService>()),
                Reuse.Singleton);

            return ioc;
        }

        public static ISimpleIoc ConfigureNotificationPreferences(
            this ISimpleIoc ioc,
            System.Func<System.IServiceProvider, INotificationPreferencesPlatformInvoker> platformInvoker)
        {
            ioc.ConfigureNotificationPreferences(c =>
                new NotificationPreferencesService(
                    c.GetRequiredService<WelneRo.Framework.Core.Services.Connectivity.IConnectivityService>(),
                    c.GetRequiredService<WelneRo.Framework.Core.ErrorResponseHandler.IErrorResponseHandler>(),
                    c.GetRequiredService<ILoggerFactory>(),
                    platformInvoker.Invoke(c)));

            return ioc;
        }
    }
}
