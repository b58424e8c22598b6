/*
 * Handles invalid order time errors in two ways. One overload takes a failed operation's
 * InvalidOrderTimeException with a cancellation token, and the other takes no arguments and
 * returns a bool.
 */
using System.Threading;
using System.Threading.Tasks;

using FlexiMvvm.Operations;

using WelneRo.Framework.Core.Services.Order;

namespace WelneRo.Framework.Presentation.Views.Ordering
{
    public interface IInvalidOrderTimeInteractor : IInteractor
    {
        Task HandleInvalidOrderTimeErrorAsync(
            OperationError<InvalidOrderTimeException> error,
            CancellationToken cancellationToken);

        Task<bool> HandleInvalidOrderTimeErrorAsync();
    }
}
