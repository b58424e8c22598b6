/*
 * Container registrations for the user service, the short profile service and its store, and the
 * commands built on them. The short profile service depends on IUserService, so
 * ConfigureUserService must run before the short profile service or its commands are first
 * resolved. The ConfigureUserService overloads that take a platform invoker only build the default
 * UserService. They hand it to the factory-based overload, which does the actual registration.
 */
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.Core.Services.User.Commands;
using WelneRo.Framework.User.Profile;
using WelneRo.Framework.User.Session;
using Microsoft.Extensions.Logging;
using System;
using Reuse = FlexiMvvm.Ioc.Reuse;

namespace WelneRo.Framework.Core.Services.User
{
    public static class UserServiceContainerExtensions
    {
        /// <summary>
        /// Registers IUserShortProfileService together with the referral code and QR code commands.
        /// </summary>
        public static ISimpleIoc ConfigureUserShortProfileService(this ISimpleIoc ioc)
        {
            // Registered before the service they use; this works because each lambda resolves
            // IUserShortProfileService only when the command is created.
            ioc.Register<IGetReferralCodeCommand>(
               () => new GetReferralCodeCommand(ioc.Get<IUserShortProfileService>()),
               Reuse.Scoped);

            ioc.Register<IGetUserAsQrCodeCommand>(
               () => new GetUserAsQrCodeCommand(ioc.Get<IUserShortProfileService>()),
               Reuse.Scoped);

            // Every listed dependency, including IErrorResponseHandler and ILoggerFactory, must be
            // registered by the time this lambda first runs, since each is looked up only then.
            ioc.Register<IUserShortProfileService>(
               () => new UserShortProfileService(
                    ioc.Get<IUserService>(),
                    ioc.Get<IUserShortProfileContainer>(),
                    ioc.Get<IUserContextContainer>(),
                    ioc.Get<IErrorResponseHandler>(),
                    ioc.Get<ILoggerFactory>()),
               Reuse.Scoped);

            // Returns the container so calls can be chained.
            return ioc;
        }

        /// <summary>
        /// Registers the store through the IServiceCollection API instead of ISimpleIoc; it takes
        /// its IUserContextContainer from the same provider.
        /// </summary>
        public static void ConfigureUserShortProfileContainer(this IServiceCollection serviceCollection)
        {
            serviceCollection.Add<IUserShortProfileContainer, UserShortProfileContainer>(
                serviceProvider =>
                new UserShortProfileContainer(serviceProvider.GetRequiredService<IUserContextContainer>()),
                Reuse.Scoped);
        }

        public static ISimpleIoc ConfigureUserService(this ISimpleIoc ioc, Func<ISimpleIoc, IUserService> userService)
        {
            // The caller's factory receives the container itself, so it can resolve its own
            // dependencies when the service is created.
            ioc.Register<IUserService>(() => userService(ioc),
                Reuse.Scoped);

            // The reset-password command resolves whatever IUserService this overload registered.
            ioc.Register<IResetPasswordCommand>(() =>
                 new ResetPasswordCommand(ioc.Get<IUserService>()),
                Reuse.Scoped);

            return ioc;
        }

        /// <summary>
        /// Configures IUserService with default UserService implementation.
        /// <para/>
        /// You MUST have an ErrorResponseHandler registered to use this method!
        /// </summary>
        /// <param name="ioc"></param>
        /// <param name="platformInvoker">Invoker for platform-specific code</param>
        public static ISimpleIoc ConfigureUserService(
            this ISimpleIoc ioc,
            Func<ISimpleIoc, IUserServicePlatformInvoker> platformInvoker)
        {
            // The lambda returns a UserService, so this call binds to the factory overload above;
            // the invoker factory is called with the same container.
            ioc.ConfigureUserService(
                c => new UserService(
                        c.Get<IConnectivityService>(),
                        platformInvoker(c),
                        c.Get<ISessionInfoContainer>(),
                        c.Get<IErrorResponseHandler>(),
                        c.Get<ILoggerFactory>()));

            return ioc;
        }

        /// <summary>
        /// Configures IUserService with default UserService implementation.
        /// </summary>
        /// <param name="ioc"></param>
        /// <param name="platformInvoker">Invoker for platform-specific code</param>
        /// <param name="errorResponseHandler">Error response handler</param>
        public static ISimpleIoc ConfigureUserService(
            this ISimpleIoc ioc,
            Func<ISimpleIoc, IUserServicePlatformInvoker> platformInvoker,
            Func<ISimpleIoc, IErrorResponseHandler> errorResponseHandler)
        {
            // Same as the overload above, except the error handler comes from the caller's factory
            // rather than the container. UserService then needs no IErrorResponseHandler
            // registration, though the short profile service still resolves one from the
            // container.
            ioc.ConfigureUserService(
                c => new UserService(
                        c.Get<IConnectivityService>(),
                        platformInvoker(c),
                        c.Get<ISessionInfoContainer>(),
                        errorResponseHandler(c),
                        c.Get<ILoggerFactory>()));

            return ioc;
        }
    }
}
