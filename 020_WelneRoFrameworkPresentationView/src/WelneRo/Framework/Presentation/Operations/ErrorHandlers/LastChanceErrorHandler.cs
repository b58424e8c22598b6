/*
 * The catch-all step: it reports the exception to App Center Crashes, logs it as an error with a
 * formatted message, and then shows a generic error alert.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Resources;
using Microsoft.AppCenter.Crashes;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Presentation.Operations.ErrorHandlers
{
    public class LastChanceErrorHandler : IErrorHandler
    {
        public async Task HandleAsync(OperationContext context, OperationError<System.Exception> error, CancellationToken cancellationToken)
        {
            var interaction = context.DependencyProvider.Get<IUserInteractionService>();
            var createLogger = context.DependencyProvider.Get<ILoggerFactory>().CreateLogger<LastChanceErrorHandler>();
            var exception = error.Exception;
            // Reporting and logging happen before the await, so they are recorded even if showing
            // the alert throws.
            Crashes.TrackError(exception);
            createLogger.LogError(exception, exception.FormatForLog("Unhandled operation error"));

            // Handled is never set here. Inside CompositeErrorHandler the error is still marked
            // handled once the loop finishes.
            await interaction.ShowAlertAsync(
                Strings.ErrorDialog_Title,
                Strings.ErrorDialog_Message_Generic,
                Strings.ErrorDialog_Action_Ok
            );
        }
    }
}
