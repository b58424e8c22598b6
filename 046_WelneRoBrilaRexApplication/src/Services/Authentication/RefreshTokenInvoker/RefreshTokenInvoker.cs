/*
 * Performs the platform token refresh call and registers the component that does it.
 * RefreshTokenInvoker asks the platform service to refresh, logs a warning when a non-guest result
 * lacks user data, and returns the result either way. RefreshTokenInvokerExtensions registers a
 * factory that builds the invoker on its own platform client, assembled from the configured
 * platform URL, a session handler and the handler chain named "refresh".
 */
using FlexiMvvm;
using FlexiMvvm.Ioc;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.Http.HandlersChainBuilder;
using WelneRo.Framework.Core.Services.Authentication.TokenRefresh;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Network.Http;
using WelneRo.BrilaRex.Platform.Client.Services;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using AuthenticationResult = WelneRo.BrilaRex.Platform.Client.Services.Platform.Models.AuthenticationResult;

namespace WelneRo.BrilaRex.Application.Services.Authentication.RefreshTokenInvoker
{
    public class RefreshTokenInvoker : IRefreshTokenInvoker
    {
        private readonly IPlatformClient _platformClient;
        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<RefreshTokenInvoker>();

        public RefreshTokenInvoker(IPlatformClient platformClient)
        {
            _platformClient = platformClient;
        }

        public async Task<IAuthenticationResult> InvokeRefreshTokenAsync()
        {
            AuthenticationResult? authenticationResult = await _platformClient.PlatformService.RefreshAsync();
            // A guest result is not expected to have a user, so only a non-guest result without
            // one is logged; the result is still returned to the caller.
            if (!authenticationResult.IsGuest && authenticationResult.User == null)
            {
                _logger.LogWarning("Authorization result does not contain user info.");
            }
            
            return authenticationResult;
        }
    }

    public static class RefreshTokenInvokerExtensions
    {
        public static void RegisterRefreshTokenInvoker(this ISimpleIoc ioc)
        {
            // Configuration, handlers and the client are looked up inside the delegate, so none of
            // them is resolved while this registration method runs.
            ioc.Register<IRefreshTokenInvoker>(
                () =>
                {
                    string platformApiUrl = ioc.Get<IEnvironmentConfig>().PlatformConfig.Url;
                    var platformTokenRefreshHandler = ioc.Get<IHttpHandlersChainBuilder>().GetHandler("refresh");
                    var platformSessionHandler = ioc.Get<INativeHttpClientHandlerFactory>().CreateForPlatformSession();
                    
                    return new RefreshTokenInvoker(ClientBuilder.Create(new Uri(platformApiUrl), platformSessionHandler, platformTokenRefreshHandler));
                });
        }
    }
}
