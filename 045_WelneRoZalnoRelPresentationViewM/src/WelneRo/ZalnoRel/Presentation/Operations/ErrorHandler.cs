/*
 * Decides how a failed operation reaches the user. An update-required error opens the update
 * screen. An unauthorized response clears the session and opens the unauthorized screen. Both of
 * these mark the error handled. A user-friendly exception shows its own message in a dialog. Any
 * other exception is reported to App Center Crashes, logged, and shown with a generic message.
 * Services are resolved from the operation context's dependency provider on every call.
 */
using System;
using WelneRo.Framework;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Operations;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.Navigation;
using FlexiMvvm.Exceptions;
using FlexiMvvm.Operations;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Presentation.Operations
{
    public class ErrorHandler : IErrorHandler
    {
        public async Task HandleAsync(
            OperationContext context,
            OperationError<Exception> error,
            CancellationToken cancellationToken
        )
        {
            var userInteractionService = context.DependencyProvider.Get<IUserInteractionService>();
            var navigationService = context.DependencyProvider.Get<INavigationService>();
            var authenticationService = context.DependencyProvider.Get<IAuthenticationService>();
            var logger = context.DependencyProvider.Get<ILoggerFactory>().CreateLogger<ErrorHandler>();
            // Checks run in this order, so an exception that matches more than one type takes the
            // first matching branch.
            if (error.Exception is UpdateException)
            {
                navigationService.NavigateToUpdateApplication();
                error.Handled = true;
                return;
            }

            if (error.Exception is UnauthorizedResponseException)
            {
                // Clearing the session is not awaited; navigation happens right away without
                // waiting for it to finish.
                authenticationService.ClearSessionAsync().FireAndForget();
                navigationService.NavigateToUnauthorized();
                error.Handled = true;
                return;
            }

            // The two dialog branches leave Handled unchanged, unlike the navigation branches
            // above.
            if (error.Exception is IUserFriendlyException userFriendlyException)
            {
                await userInteractionService.ShowErrorAsync(
                    Strings.UserError_Dialog_Tile,
                    userFriendlyException.Message,
                    Strings.UserError_Dialog_Action_Ok);
            }
            else
            {
                var exception = error.Exception;
                // Reporting and logging happen before the dialog is awaited.
                Crashes.TrackError(exception);
                logger.LogError(exception, exception.FormatForLog("unexpected operation error", memberName: "HandleAsync"));

                await userInteractionService.ShowErrorAsync(
                    Strings.UserError_Dialog_Tile,
                    Strings.UserError_Dialog_Message_Generic,
                    Strings.UserError_Dialog_Action_Ok);
            }
        }
    }
}
