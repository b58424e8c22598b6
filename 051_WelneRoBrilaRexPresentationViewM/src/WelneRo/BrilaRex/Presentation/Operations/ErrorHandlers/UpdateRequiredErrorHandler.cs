/*
 * Navigates to the update-application screen for an UpdateRequiredException and marks it handled.
 * Any other exception is left for later handlers. Nothing is awaited, so a completed task is
 * returned.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.Core.Services.Update;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.Operations.ErrorHandlers
{
    public class UpdateRequiredErrorHandler : IErrorHandler
    {
        public Task HandleAsync(OperationContext context, OperationError<Exception> error, CancellationToken cancellationToken)
        {
            var navigationService = context.DependencyProvider.Get<INavigationService>();
            if (error.Exception is UpdateRequiredException)
            {
                navigationService.NavigateToUpdateApplication();
                error.Handled = true;
            }
            return Task.CompletedTask;
        }
    }
}
