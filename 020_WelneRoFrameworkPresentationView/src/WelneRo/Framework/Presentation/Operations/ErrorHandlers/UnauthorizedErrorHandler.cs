/*
 * Tests only the top-level exception with is, so subclasses of UnauthorizedResponseException match
 * but the same exception wrapped as an inner one does not. Any non-matching error is left
 * untouched for later handlers.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Localization;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Presentation.Views.Account;

namespace WelneRo.Framework.Presentation.Operations.ErrorHandlers
{
    /// <summary>
    /// Opens the unauthorized screen when the session is no longer authorized.
    /// </summary>
    public class UnauthorizedErrorHandler : IErrorHandler
    {
        public Task HandleAsync(OperationContext context, OperationError<Exception> error, CancellationToken cancellationToken)
        {
            if (error.Exception is UnauthorizedResponseException)
            {
                context.DependencyProvider.Get<IAccountNavigationService>().NavigateToUnauthorized();
                error.Handled = true;
            }

            // The method is not async: navigation is called synchronously and an already completed
            // task is returned.
            return Task.CompletedTask;
        }
    }
}
