/*
 * Handles any exception without checking its type: it logs the error through a logger created from
 * the context's ILoggerFactory, then shows a generic alert rather than the exception's message. It
 * never sets Handled, so it fits at the end of a chain, where CompositeErrorHandler marks the
 * error handled after the loop.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.BrilaRex.Common.Resources;
using Microsoft.Extensions.Logging;

namespace WelneRo.BrilaRex.Presentation.Operations.ErrorHandlers
{
    public class LastChanceErrorHandler : IErrorHandler
    {
        public async Task HandleAsync(OperationContext context, OperationError<Exception> error, CancellationToken cancellationToken)
        {
            var userInteractionService = context.DependencyProvider.Get<IUserInteractionService>();
            var loggerFactory = context.DependencyProvider.Get<ILoggerFactory>();
            var logger = loggerFactory.CreateLogger<LastChanceErrorHandler>();
            var exception = error.Exception;
            // Logging happens before the alert is awaited, so the error is recorded even while the
            // dialog is still waiting for the user.
            logger.LogError(exception, exception.FormatForLog("unhandled operation error"));
            await userInteractionService.ShowAlertAsync(Strings.UserError_Dialog_Title, Strings.UserError_Dialog_Message_Generic, Strings.UserError_Dialog_Action_Ok);
        }
    }
}
