/*
 * Declares an asynchronous, cancellable lookup of a gift card balance for one billing account,
 * returning a billing balance model.
 */
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.OloPayment.Command
{
    public interface IRetrieveGiftCardBalanceByUserCommand
    {
        Task<BillingBalanceModel> InvokeAsync(long billingAccountId, CancellationToken cancellationToken = default);

    }
}
