/*
 * Shows an alert for connectivity failures and SSL peer-verification failures, found either in the
 * exception itself or in its inner exceptions. It marks only those errors as handled.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Connectivity;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Operations.ErrorHandlers
{
    public sealed class ConnectivityErrorHandler : IErrorHandler
    {
        public async Task HandleAsync(OperationContext context, OperationError<System.Exception> error, CancellationToken cancellationToken)
        {
            string message = string.Empty;
            // The connectivity type is searched first, so if both types occur in the chain, the
            // connectivity message is the one shown.
            if (error.Exception.TryGetSelfOrInnerOfType(out ConnectivityException connectivityException))
            {
                message = connectivityException.Message;
            }
            else if (error.Exception.TryGetSelfOrInnerOfType(out SslPeerUnverifiedException sslPeerUnverifiedException))
            {
                message = sslPeerUnverifiedException.Message;
            }

            // A matching exception whose message is blank is left unhandled, so later handlers
            // still receive it.
            if (!string.IsNullOrWhiteSpace(message))
            {
                await context.DependencyProvider.Get<IUserInteractionService>().ShowAlertAsync(
                    Strings.UserError_Dialog_Title,
                    message,
                    Strings.UserError_Dialog_Action_Ok
                );

                error.Handled = true;
            }
        }
    }
}
