/*
 * Removes a stored billing account for the current user. The user id comes from the short profile
 * and must not be blank. The provider name and token then come from the provider service. Both are
 * passed with the request's billing account id to the payment service's delete call. The order is
 * fixed because the delete needs both the id and the provider data. No path returns a false
 * result: a blank id or a cancellation ends the method with an exception.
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
    public class DeletePaymentMethodCommand : IDeletePaymentMethodCommand
    {
        private readonly IPaymentService _paymentService;
        private readonly IPaymentProviderService _paymentProviderInformationService;
        private readonly IUserShortProfileService _userShortProfileService;

        public DeletePaymentMethodCommand(IPaymentService paymentService,
            IPaymentProviderService paymentProviderInformationService, IUserShortProfileService userShortProfileService)
        {
            _paymentService = paymentService;
            _paymentProviderInformationService = paymentProviderInformationService;
            _userShortProfileService = userShortProfileService;
        }

        public async Task<DeletePaymentMethodResponse> InvokeAsync(
            DeletePaymentMethodRequest request,
            CancellationToken cancellationToken = default)
        {
            request.NotNull();

            var shortProfile = await _userShortProfileService.GetShortProfileAsync().ConfigureAwait(false);

            var userId = shortProfile.Id.ToString();

            // Stops with UserNotFoundPaymentException before any provider or payment call is made.
            if (string.IsNullOrWhiteSpace(userId))
            {
                throw new UserNotFoundPaymentException(Strings.Exception_PaymentMethods_UserNotFound);
            }

            // Cancellation is polled here and after the provider fetch, since the profile and
            // provider calls take no token.
            cancellationToken.ThrowIfCancellationRequested();

            var paymentProviderInformationTask =
                _paymentProviderInformationService.GetInformationAsync().ConfigureAwait(false);
            var paymentProviderInformation = await paymentProviderInformationTask;

            cancellationToken.ThrowIfCancellationRequested();

            // The token is forwarded only to this call; the success response below is reached only
            // if the deletion completes without throwing.
            await _paymentService.DeleteBillingAccountAsync(request.BillingAccountId, userId,
                paymentProviderInformation.PaymentProvider, paymentProviderInformation.Token,
                cancellationToken).ConfigureAwait(false);

            return new DeletePaymentMethodResponse(true);
        }
    }
}
