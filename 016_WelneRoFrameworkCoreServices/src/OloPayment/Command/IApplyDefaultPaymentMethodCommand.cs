/*
 * Command that applies a default payment method request and returns an
 * ApplyDefaultPaymentMethodRespone, with cancellation optional.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.OloPayment.Command
{
    public interface IApplyDefaultPaymentMethodCommand
    {
        Task<ApplyDefaultPaymentMethodRespone> InvokeAsync(ApplyDefaultPaymentMethodRequest request, CancellationToken cancellationToken = default);
    }
}
