/*
 * Turns exceptions that implement IUserFriendlyException into an alert that shows the exception's
 * own message, then marks the error handled. Any other exception is left unhandled for the next
 * handler in a chain.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.Operations.ErrorHandlers
{
    public class DomainErrorHandler : IErrorHandler
    {
        public async Task HandleAsync(OperationContext context, OperationError<Exception> error, CancellationToken cancellationToken)
        {
            // The service is resolved before the type check, so it is fetched for every error.
            var userInteractionService = context.DependencyProvider.Get<IUserInteractionService>();
            if (error.Exception is IUserFriendlyException userFriendlyException)
            {
                await userInteractionService.ShowAlertAsync(Strings.UserError_Dialog_Title, userFriendlyException.Message, Strings.UserError_Dialog_Action_Ok);
                // Setting this stops a CompositeErrorHandler from calling the handlers after this
                // one.
                error.Handled = true;
            }
        }
    }
}
