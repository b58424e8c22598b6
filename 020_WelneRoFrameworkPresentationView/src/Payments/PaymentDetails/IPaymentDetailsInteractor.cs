/*
 * Declares the asynchronous payment details operations: loading billing accounts, setting a
 * default method, deleting one and reading a gift card balance, each cancellable by token.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.OloPayment.Models;
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;

namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    public interface IPaymentDetailsInteractor
    {
        Task<BillingAccounts> GetPaymentMethodsAsync(
            CancellationToken cancellationToken);

        Task<bool> ApplyDefaultPaymentMethodAsync(
            ApplyDefaultPaymentMethodParameters parameters,
            CancellationToken cancellationToken);

        Task<bool> DeletePaymentMethodAsync(
            DeletePaymentMethodParameters parameters,
            CancellationToken cancellationToken);

        /// <summary>
        /// Takes a numeric billing account id rather than a parameters object, unlike the two calls
        /// above.
        /// </summary>
        Task<BillingBalanceModel> RetrieveGiftCardBalanceByUserAsync(
            long billingAccountId,
            CancellationToken cancellationToken);
    }
}
