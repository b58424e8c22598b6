/*
 * Declares billing account and payment method operations. Changing the default account and
 * deleting an account both resolve to no value. Each identifies the account by a long id plus a
 * user id, a provider name and a provider token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.FreedomPay.Command;
using WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    public interface IPaymentService
    {
        Task ChangeDefaultBillingAccountAsync(
            long billingAccountId, string userId, string paymentProvider, string paymentProviderToken, CancellationToken cancellationToken = default);
        
        Task DeleteBillingAccountAsync(
            long billingAccountId, string userId, string paymentProvider, string paymentProviderToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Shares GetPaymentMethodsRequest with GetDigitalFreedomPayAsync, but resolves to
        /// BillingSchemeModel items instead of a string.
        /// </summary>
        Task<IReadOnlyCollection<BillingSchemeModel>> GetFreedomPayForCardPaymentAsync(
            GetPaymentMethodsRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets payment method with a digital pay support.
        /// </summary>
        Task<string> GetDigitalFreedomPayAsync(GetPaymentMethodsRequest request, CancellationToken cancellationToken = default);
    }
}
