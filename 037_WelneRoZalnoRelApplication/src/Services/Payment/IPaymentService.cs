using System.Collections.Generic;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
    /// <summary>
    /// Methods to working with Payment
    /// </summary>
    public interface IPaymentService
    {
        /// <summary>
        /// Submits order
        /// </summary>
        /// <param name="paymentInfo">Payment info</param>
        /// <returns>Submit response</returns>
        Task<SubmitOrderResponse> SubmitOrderAsync(PaymentInfo paymentInfo);

        /// <summary>
        /// Submits the order with multiple payments
        /// </summary>
        /// <param name="paymentInfo">Payment info</param>
        /// <returns>Submit response</returns>
        Task<SubmitOrderResponse> SubmitOrderWithMultiplePaymentsAsync(PaymentInfo paymentInfo);

        /// <summary>
        /// Get billing accounts
        /// </summary>
        /// <param name="userId">User Id</param>
        /// <param name="paymentProvider">Payment Provider</param>
        /// <param name="paymentProviderToken">Payment Provider Token</param>
        /// <returns><see cref="BillingAccountModel"/> collection</returns>
        Task<IReadOnlyCollection<BillingAccountModel>> GetBillingAccountsAsync(string userId, string paymentProvider, string paymentProviderToken);

        /// <summary>
        /// Delete billing account by Id
        /// </summary>
        /// <param name="billingAccountId">Billing account Id</param>
        /// <param name="userId">User Id associated with the billing account</param>
        /// <param name="paymentProvider">Payment Provider</param>
        /// <param name="paymentProviderToken">Payment Provider Token</param>
        /// <returns><see cref="Task"/></returns>
        Task DeleteBillingAccountAsync(long billingAccountId, string userId, string paymentProvider, string paymentProviderToken);

        /// <summary>
        /// Change default account for payment
        /// </summary>
        /// <param name="billingAccountId">New default billing account Id</param>
        /// <param name="userId">User Id associated with the billing account</param>
        /// <param name="paymentProvider">Payment Provider</param>
        /// <param name="paymentProviderToken">Payment Provider Token</param>
        /// <returns><see cref="Task"/></returns>
        Task ChangeDefaultBillingAccountAsync(long billingAccountId, string userId, string paymentProvider, string paymentProviderToken);

        /// <summary>
        /// Gets current billing schemes.
        /// </summary>
        /// <param name="basketId">Current Basket Id.</param>
        /// <returns>Collection of <see cref="BillingSchemeModel"/> </returns>
        Task<IReadOnlyCollection<BillingSchemeModel>> GetBillingSchemesAsync(string basketId);

        /// <summary>
        /// Retrieves Gift Card Balance By User Id.
        /// </summary>
        /// <param name="billingAccountId">Gift card account Id.</param>
        /// <param name="userId">Billing Account User Id.</param>
        /// <param name="paymentProvider">Payment Provider.</param>
        /// <param name="paymentProviderToken">Payment Provider Token.</param>
        /// <returns>Gift card balance.</returns>
        Task<BillingBalanceModel> RetrieveGiftCardBalanceByUserAsync(long billingAccountId, string userId, string paymentProvider, string paymentProviderToken);

        /// <summary>
        /// Retrieves Gift Card Balance By Basket.
        /// </summary>
        /// <param name="cardNumber">Gift card number.</param>
        /// <param name="pin">Gift card PIN.</param>
        /// <param name="basketId">Current Basket Id.</param>
        /// <param name="billingSchemeId">Billing Scheme Id.</param>
        /// <returns>Gift card balance.</returns>
        Task<BillingBalanceModel> RetrieveGiftCardBalanceByBasketAsync(string cardNumber, string pin, string basketId, long billingSchemeId);
    }
}
