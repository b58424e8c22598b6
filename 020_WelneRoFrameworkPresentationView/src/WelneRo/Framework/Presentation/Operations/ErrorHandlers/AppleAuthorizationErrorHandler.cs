/*
 * An error handler that does nothing: it never sets Handled, so a composite chain moves on to its
 * next handler.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;

namespace WelneRo.Framework.Presentation.Operations.ErrorHandlers
{
    public class AppleAuthorizationErrorHandler : IErrorHandler
    {
        public async Task HandleAsync(OperationContext context, OperationError<System.Exception> error,
            CancellationToken cancellationToken)
        {
        }
    }
}
