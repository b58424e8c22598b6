/*
 * Sends notification preference updates through a platform invoker and returns the resulting
 * UserProfile. The request is checked with NotNull before anything runs. The call, an error
 * callback that only logs, and the caller's token are then handed to InvokeAsync, which comes from
 * BaseService. Connectivity, error handling and logging come from the dependencies passed to the
 * base constructor.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Base;
using WelneRo.Framework.Core.Services.User.Models;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.User
{
    public class NotificationPreferencesService : BaseService, INotificationPreferencesService
    {
        public NotificationPreferencesService(
            IConnectivityService connectivityService,
            IErrorResponseHandler errorHandler,
            ILoggerFactory loggerFactory,
            INotificationPreferencesPlatformInvoker platformInvoker)
            : base(connectivityService, errorHandler, loggerFactory)
        {
            PlatformInvoker = platformInvoker;
        }

        protected INotificationPreferencesPlatformInvoker PlatformInvoker { get; }

        public Task<UserProfile> UpdateNotificationPreferences(
            UpdateNotificationPreferencesRequest request,
            CancellationToken cancellationToken = default)
        {
            // The error callback captures this text, and FormatForLog combines it with the
            // exception's details.
            var logInfoMessage = "Failed to update notification preferences";

            request.NotNull();

            return InvokeAsync(
                ct => PlatformInvoker.CallUpdateNotificationPreferences(request, ct),
                ex => Logger.LogError(ex, ex.FormatForLog(logInfoMessage)),
                cancellationToken);
        }
    }
}
