using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.FreedomPay.Command;
using WelneRo.Framework.Core.Services.FreedomPay.Models;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    /// <summary>
    /// Represents command that performs billing accounts request in the payment provider system.
    /// </summary>
    public interface IGetPaymentMethodsCommand
    {
        /// <summary>
        /// Invokes billing accounts request via specified in payment provider system.
        /// </summary>
        /// <param name="request">Request parameters.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of BillingAccounts.</returns>
        Task<BillingAccounts> InvokeAsync(GetPaymentMethodsRequest request, CancellationToken cancellationToken = default);
        
        /// <summary>
        /// Invoke the command for getting payment methods with a digital pay support to show.
        /// </summary>
        Task<string> InvokeDigitalPayAsync(GetPaymentMethodsRequest request, CancellationToken cancellationToken = default);
    }
}
