using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.FreedomPay.Command;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    /// <summary>
    /// Represents command that performs default billing account change in the payment provider system.
    /// </summary>
    public interface IApplyDefaultPaymentMethodCommand
    {
        /// <summary>
        /// Invokes default billing account change via specified in payment provider system.
        /// </summary>
        /// <param name="request">Request parameters.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of ApplyDefaultPaymentMethodRespone.</returns>
        Task<Command.ApplyDefaultPaymentMethodRespone> InvokeAsync(ApplyDefaultPaymentMethodRequest request, CancellationToken cancellationToken = default);
    }
}
