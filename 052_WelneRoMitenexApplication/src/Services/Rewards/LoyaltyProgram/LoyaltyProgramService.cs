/*
 * Fetches the loyalty program from the platform, checking connectivity first and routing any
 * platform failure through the base service's error handling before rethrowing.
 */
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Base;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.Mitenex.Platform.Client.Services;
using WelneRo.Mitenex.Platform.Client.Services.Platform;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;

namespace WelneRo.Mitenex.Application.Services.Rewards.LoyaltyProgram
{
    public class LoyaltyProgramService : BaseService, ILoyaltyProgramService
    {
        private readonly IPlatformClient _platformClient;

        public LoyaltyProgramService(IPlatformClient platformClient, IConnectivityService connectivityService, IErrorResponseHandler errorHandler,
            ILoggerFactory loggerFactory)
            : base(connectivityService, errorHandler, loggerFactory)
        {
            _platformClient = platformClient;
        }

        public async Task<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.LoyaltyProgram> GetLoyaltyProgramAsync()
        {
            // Called outside the try block, so failures it raises do not pass through the error
            // handler below.
            ConnectivityService.CheckConnection();
            try
            {
                return await _platformClient.PlatformService.GetLoyaltyProgramAsync().ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                // If the handler completes, throw; rethrows the original exception with its stack
                // trace intact, so callers still see the failure.
                await HandleGetLoyaltyProgramErrorAsync(exception).ConfigureAwait(false);
                throw;
            }
        }

        /// <summary>
        /// Virtual so subclasses can change the handling. If HandleErrorAsync itself throws, that
        /// exception is logged with this method's name and passed to Rethrow in place of the
        /// original one.
        /// </summary>
        protected virtual async Task HandleGetLoyaltyProgramErrorAsync(Exception exception)
        {
            try
            {
                await HandleErrorAsync(exception).ConfigureAwait(false);
            }
            catch (Exception innerException)
            {
                Logger.LogError(innerException, innerException.FormatForLog("Failed to get loyalty program",
                    nameof(HandleGetLoyaltyProgramErrorAsync)));
                innerException.Rethrow();
            }
        }
    }
}
