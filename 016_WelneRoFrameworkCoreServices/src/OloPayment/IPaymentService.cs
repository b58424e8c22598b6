/*
 * Payment operations: submit an order with one provider token or with multiple payments, and list
 * or delete billing accounts or change the default one. It also lists billing schemes for a
 * basket, and reads gift card balances from either a stored account or a card number and PIN.
 */
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.OloPayment
{
    public interface IPaymentService
    {
        /// <summary>
        /// The single-payment submit needs the user id, provider name and token alongside
        /// PaymentInfo, while the multiple-payment variant takes PaymentInfo alone.
        /// </summary>
        Task<SubmitOrderResponse> SubmitOrderAsync(
            PaymentInfo paymentInfo,
            string userId,
            string paymentProvider,
            string paymentToken,
            CancellationToken cancellationToken = default);

        Task<SubmitOrderResponse> SubmitOrderWithMultiplePaymentsAsync(
            PaymentInfo paymentInfo,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// basketId is optional here, unlike in GetBillingSchemesAsync, where it is required.
        /// </summary>
        Task<IReadOnlyCollection<BillingAccountModel>> GetBillingAccountsAsync(
            string userId,
            string paymentProvider,
            string paymentProviderToken,
            string basketId = null,
            CancellationToken cancellationToken = default);

        Task DeleteBillingAccountAsync(
            long billingAccountId,
            string userId,
            string paymentProvider,
            string paymentProviderToken,
            CancellationToken cancellationToken = default);

        Task ChangeDefaultBillingAccountAsync(
            long billingAccountId,
            string userId,
            string paymentProvider,
            string paymentProviderToken,
            CancellationToken cancellationToken = default);

        Task<IReadOnlyCollection<BillingSchemeModel>> GetBillingSchemesAsync(
            string basketId,
            CancellationToken cancellationToken = default);

        Task<BillingBalanceModel> RetrieveGiftCardBalanceByUserAsync(
            long billingAccountId,
            string userId,
            string paymentProvider,
            string paymentProviderToken,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// The basket variant identifies the card by number, pin and billing scheme rather than by
        /// a stored billing account id.
        /// </summary>
        Task<BillingBalanceModel> RetrieveGiftCardBalanceByBasketAsync(
            string cardNumber,
            string pin,
            string basketId,
            long billingSchemeId,
            CancellationToken cancellationToken = default);
    }
}
