/*
 * Makes one of the signed-in user's billing accounts the default. It reads the user's id from the
 * short profile service and the provider name and token from the provider service, then passes
 * them with the request's billing account id to the payment service. The injected services are
 * only read, so one instance can serve repeated calls.
 */
using FlexiMvvm;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.FreedomPay.Exceptions;
using WelneRo.Framework.Core.Services.User;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.FreedomPay.Command
{
    public class ApplyDefaultPaymentMethodCommand : IApplyDefaultPaymentMethodCommand
    {
        private readonly IPaymentService _paymentService;
        private readonly IPaymentProviderService _paymentProviderInformationService;
        private readonly IUserShortProfileService _userShortProfileService;

        public ApplyDefaultPaymentMethodCommand(IPaymentService paymentService, IPaymentProviderService paymentProviderInformationService, IUserShortProfileService userShortProfileService)
        {
            _paymentService = paymentService;
            _paymentProviderInformationService = paymentProviderInformationService;
            _userShortProfileService = userShortProfileService;
        }

        /// <inheritdoc />
        public async Task<ApplyDefaultPaymentMethodRespone> InvokeAsync(ApplyDefaultPaymentMethodRequest request, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Checks the request for null before any service is called.
            request.NotNull();

            var userProfile = await _userShortProfileService.GetShortProfileAsync().ConfigureAwait(continueOnCapturedContext: false);

            var userId = userProfile.Id.ToString();
            // A null, empty or whitespace id string stops the command with a
            // NotFoundPaymentException before any payment call is made.
            if (string.IsNullOrWhiteSpace(userId))
            {
                throw new NotFoundPaymentException(Strings.Exception_PaymentMethods_UserNotFound);
            }

            // The profile fetch takes no token, so a cancel during it is only seen here, before
            // the provider lookup.
            cancellationToken.ThrowIfCancellationRequested();
            var paymentProviderInformation = await _paymentProviderInformationService.GetInformationAsync().ConfigureAwait(continueOnCapturedContext: false);

            cancellationToken.ThrowIfCancellationRequested();
            await _paymentService.ChangeDefaultBillingAccountAsync(request.BillingAccountId, userId, paymentProviderInformation.PaymentProvider, paymentProviderInformation.Token, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);

            // The only return path, so reaching it means the payment service call finished without
            // throwing.
            return new ApplyDefaultPaymentMethodRespone(true);
        }
    }
}
