/*
 * Shows the message of any exception that implements IUserFriendlyException in an alert, then
 * marks the error handled. Other errors pass through untouched.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Operations.ErrorHandlers
{
    public class DomainErrorHandler : IErrorHandler
    {
        public async Task HandleAsync(OperationContext context, OperationError<System.Exception> error, CancellationToken cancellationToken)
        {
            var interaction = context.DependencyProvider.Get<IUserInteractionService>();

            // Only the top-level exception is tested. Unlike the connectivity handler, this one
            // does not search inner exceptions.
            if (error.Exception is IUserFriendlyException fe)
            {
                await interaction.ShowAlertAsync(
                    Strings.UserError_Dialog_Title,
                    fe.Message,
                    Strings.UserError_Dialog_Action_Ok
                );

                error.Handled = true;
            }
        }
    }
}
