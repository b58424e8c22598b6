/*
 * Command that deletes a payment method given in a request and returns a
 * DeletePaymentMethodResponse.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.OloPayment.Command
{
    public interface IDeletePaymentMethodCommand
    {
        Task<DeletePaymentMethodResponse> InvokeAsync(DeletePaymentMethodRequest request, CancellationToken cancellationToken = default);
    }
}
