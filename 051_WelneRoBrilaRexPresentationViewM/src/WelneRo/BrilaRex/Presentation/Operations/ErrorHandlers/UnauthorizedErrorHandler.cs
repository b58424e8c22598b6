/*
 * Navigates to the unauthorized screen when the exception is an UnauthorizedResponseException and
 * marks it handled. Other exceptions pass through untouched. The work is synchronous, so it
 * returns an already completed task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.Operations.ErrorHandlers
{
    public class UnauthorizedErrorHandler : IErrorHandler
    {
        public Task HandleAsync(OperationContext context, OperationError<Exception> error, CancellationToken cancellationToken)
        {
            var authenticationService = context.DependencyProvider.Get<IAuthenticationService>();
            var navigationService = context.DependencyProvider.Get<INavigationService>();
            // Only this exact exception type, or a subclass of it, triggers the navigation.
            if (error.Exception is UnauthorizedResponseException)
            {
                navigationService.NavigateToUnauthorized();
                error.Handled = true;
            }
            return Task.CompletedTask;
        }
    }
}
