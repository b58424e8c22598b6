/*
 * Command that fetches payment methods for a request and returns them as a BillingAccounts model
 * from OloPayment.Models.
 */
using WelneRo.Framework.Core.Services.OloPayment.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.OloPayment.Command
{
    public interface IGetPaymentMethodsCommand
    {
        Task<BillingAccounts> InvokeAsync(GetPaymentMethodsRequest request, CancellationToken cancellationToken = default);
    }
}
