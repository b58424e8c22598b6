/*
 * Registers handler factories on the container's shared chain builder: platform authentication
 * adds three handlers each under the "authentication" and "refresh" scopes, and telemetry adds one
 * generic handler. Services are resolved from the container inside each factory, so each build of
 * a chain resolves them again.
 */
using System;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Authentication.HttpHandlers.PlatformAuthentication;
using WelneRo.Framework.Core.Services.Authentication.HttpHandlers.UserAuthentication;
using WelneRo.Framework.Core.Services.Diagnostics.Telemetry.HttpHandlers;
using WelneRo.Framework.Infrastructure.DeviceInfo;
using WelneRo.Framework.User.Session;

namespace WelneRo.Framework.Core.Http.HandlersChainBuilder
{
    public static class HttpHandlersChainBuilderIocExtensions
    {
        public const string AuthenticationHandlersKey = "authentication";
        public const string RefreshHandlersKey = "refresh";

        /// <summary>
        /// The builder must already be registered in the container. Registration order sets chain
        /// order; with AddTelemetry also called, GetHandler("authentication") yields
        /// TelemetryHandler, AuthenticationHandler, TokenRefreshHandler, then
        /// PlatformAuthenticationHandler, since generic normal handlers come before scoped ones.
        /// </summary>
        public static ISimpleIoc AddPlatformAuthentication(this ISimpleIoc container,
            Func<ISimpleIoc, PlatformAuthenticationHandlerOptions> platformAuthenticationHandlerOptions)
        {
            IHttpHandlersChainBuilder chainBuilder = container.Get<IHttpHandlersChainBuilder>();
            chainBuilder.AddNormalPriorityHandler(AuthenticationHandlersKey,
                () => new AuthenticationHandler(container.Get<ISessionInfoContainer>()));

            chainBuilder.AddNormalPriorityHandler(AuthenticationHandlersKey,
                () => new TokenRefreshHandler(container.Get<ISessionInfoContainer>(),
                    container.Get<ITokenRefreshStrategy>()));

            // The options delegate runs each time this factory runs, not once at registration.
            chainBuilder.AddNormalPriorityHandler(AuthenticationHandlersKey,
                () => new PlatformAuthenticationHandler(platformAuthenticationHandlerOptions(container)));

            chainBuilder.AddNormalPriorityHandler(RefreshHandlersKey,
                () => new PlatformTokenUpdatingHandler(container.Get<ISessionInfoContainer>()));

            chainBuilder.AddNormalPriorityHandler(RefreshHandlersKey,
                () => new PlatformAuthenticationHandler(platformAuthenticationHandlerOptions(container)));

            chainBuilder.AddNormalPriorityHandler(RefreshHandlersKey,
                () => new DeviceIdHandler(container.Get<IDeviceInfoService>()));
            return container;
        }

        public static ISimpleIoc AddTelemetry(this ISimpleIoc simpleIoc)
        {
            // Without a scope this goes under the generic key, so the handler joins every scope's
            // chain.
            simpleIoc.Get<IHttpHandlersChainBuilder>()
                .AddNormalPriorityHandler(() => new TelemetryHandler());

            return simpleIoc;
        }
    }
}
