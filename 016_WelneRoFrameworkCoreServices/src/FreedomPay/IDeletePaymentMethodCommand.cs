using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.FreedomPay.Command;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    /// <summary>
    /// Represents command that performs billing account requisites deletion in the payment provider system.
    /// </summary>
    public interface IDeletePaymentMethodCommand
    {
        /// <summary>
        /// Invokes billing account requisites deletion via specified in payment provider system.
        /// </summary>
        /// <param name="request">Request parameters.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of DeletePaymentMethodResponse.</returns>
        Task<Command.DeletePaymentMethodResponse> InvokeAsync(DeletePaymentMethodRequest request, CancellationToken cancellationToken = default);
    }
}
