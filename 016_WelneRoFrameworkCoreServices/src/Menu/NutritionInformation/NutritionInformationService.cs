/*
 * Gets nutrition information from a platform-specific invoker. The call runs through the inherited
 * BaseService.InvokeAsync, along with an error callback that logs the exception with a fixed
 * message and this method's name. The invoker is fixed at construction. The connectivity service,
 * error handler and logger factory are passed on to the base class.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Menu.NutritionInformation
{
    public class NutritionInformationService : WelneRo.Framework.Core.Services.Base.BaseService, NutritionInformation.INutritionInformationService
    {
        public NutritionInformationService(
            IConnectivityService connectivityService,
            IErrorResponseHandler errorHandler,
            ILoggerFactory loggerFactory,
            INutritioinInformationFrameworkInvoker nutritioinInformationFrameworkInvoker)
            : base(connectivityService, errorHandler, loggerFactory)
        {
            PlatformInvoker = nutritioinInformationFrameworkInvoker.NotNull();
        }

        protected INutritioinInformationFrameworkInvoker PlatformInvoker { get; }

        public async Task<IReadOnlyCollection<NutritionalInfo>> GetNutritionInformationAsync(GetNutritionInformationRequest requestModel, CancellationToken cancellationToken = default)
        {
            var logInfoMessage = $"Failed to get nutrition information";
            // The lambda's own token argument is not used; the invoker receives this method's
            // cancellationToken.
            return await InvokeAsync(token => PlatformInvoker.GetNutritioinInformation(requestModel, cancellationToken),
                                        ex => Logger.LogError(ex, ex.FormatForLog(logInfoMessage, nameof(GetNutritionInformationAsync))),
                                        cancellationToken).ConfigureAwait(false);
        }
    }
}
