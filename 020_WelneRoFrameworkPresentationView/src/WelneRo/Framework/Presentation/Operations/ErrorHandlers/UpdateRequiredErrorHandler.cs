/*
 * When the top-level exception is an UpdateRequiredException or a subclass of it, navigates
 * through INavigationService and marks the error handled. No alert is shown, and other errors pass
 * through.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Update;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Operations.ErrorHandlers
{
    /// <summary>
    /// Opens the update-required screen when the app version is no longer supported.
    /// </summary>
    public class UpdateRequiredErrorHandler : IErrorHandler
    {
        public Task HandleAsync(OperationContext context, OperationError<Exception> error, CancellationToken cancellationToken)
        {
            if (error.Exception is UpdateRequiredException)
            {
                context.DependencyProvider.Get<INavigationService>().NavigateToUpdateRequired();
                error.Handled = true;
            }

            // All the work is synchronous, so an already completed task is returned.
            return Task.CompletedTask;
        }
    }
}
