/*
 * Registers IRefreshTokenInvoker with a factory that builds a dedicated Platform client from the
 * configured URL, a platform-session HTTP handler and the handler chain named refresh.
 */
using System.Net.Http;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.Http.HandlersChainBuilder;
using WelneRo.Framework.Core.Services.Authentication.TokenRefresh;
using WelneRo.Framework.Network.Http;
using WelneRo.Mitenex.Platform.Client.Services;

namespace WelneRo.Mitenex.Application.Services.Authentication.RefreshTokenInvoker
{
    public static class RefreshTokenInvokerExtensions
    {
        public static void RegisterRefreshTokenInvoker(this ISimpleIoc ioc)
        {
            // Dependencies are resolved inside the factory, so they need to be registered only
            // before the first resolution of IRefreshTokenInvoker, not before this call.
            ioc.Register<IRefreshTokenInvoker>(() =>
            {
                var endpoint = ioc.Get<IEnvironmentConfig>().PlatformConfig.Url;
                var refreshHandler = ioc.Get<IHttpHandlersChainBuilder>().GetHandler("refresh");
                var sessionHttpHandler = ioc.Get<INativeHttpClientHandlerFactory>().CreateForPlatformSession();

                // new Uri throws if the configured URL is null or malformed.
                var platformClient = ClientBuilder.Create(new System.Uri(endpoint), sessionHttpHandler, refreshHandler);
                return new RefreshTokenInvoker(platformClient);
            }, Reuse.Lazy);
        }
    }
}
