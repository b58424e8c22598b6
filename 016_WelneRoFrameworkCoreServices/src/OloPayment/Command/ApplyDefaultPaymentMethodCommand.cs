/*
 * Makes one of the user's stored billing accounts their default payment method. The current user's
 * short profile supplies the user id, which must not be blank. The payment provider service then
 * supplies a provider name and token, and the payment service switches the default for the
 * requested billing account id. The steps run in this order because the final call needs both the
 * id and the provider data. The method has no path that returns false: a blank id or a
 * cancellation ends it with an exception.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.OloPayment.ErrorHandlers;
using WelneRo.Framework.Core.Services.User;

namespace WelneRo.Framework.Core.Services.OloPayment.Command
{
    public class ApplyDefaultPaymentMethodCommand : IApplyDefaultPaymentMethodCommand
    {
        private readonly IPaymentService _paymentService;
        private readonly IPaymentProviderService _paymentProviderInformationService;
        private readonly IUserShortProfileService _userShortProfileService;

        public ApplyDefaultPaymentMethodCommand(IPaymentService paymentService,
            IPaymentProviderService paymentProviderInformationService, IUserShortProfileService userShortProfileService)
        {
            _paymentService = paymentService;
            _paymentProviderInformationService = paymentProviderInformationService;
            _userShortProfileService = userShortProfileService;
        }

        public async Task<ApplyDefaultPaymentMethodRespone> InvokeAsync(
            ApplyDefaultPaymentMethodRequest request,
            CancellationToken cancellationToken = default)
        {
            request.NotNull();

            var shortProfile = await _userShortProfileService.GetShortProfileAsync().ConfigureAwait(false);

            var userId = shortProfile.Id.ToString();

            // This check runs before any provider or payment call, so a blank id never reaches the
            // payment service.
            if (string.IsNullOrWhiteSpace(userId))
            {
                throw new UserNotFoundPaymentException(Strings.Exception_PaymentMethods_UserNotFound);
            }

            // The token is checked here and again after the provider fetch, because neither the
            // profile call nor the provider call receives it.
            cancellationToken.ThrowIfCancellationRequested();

            var paymentProviderInformationTask =
                _paymentProviderInformationService.GetInformationAsync().ConfigureAwait(false);
            var paymentProviderInformation = await paymentProviderInformationTask;

            cancellationToken.ThrowIfCancellationRequested();

            // This is the only call that gets the cancellation token; the response below is built
            // only if this completes without throwing.
            await _paymentService.ChangeDefaultBillingAccountAsync(request.BillingAccountId, userId,
                paymentProviderInformation.PaymentProvider, paymentProviderInformation.Token,
                cancellationToken).ConfigureAwait(false);

            return new ApplyDefaultPaymentMethodRespone(true);
        }
    }
}
