/*
 * Deletes one of the signed-in user's billing accounts. It gets the user id from the short profile
 * service and the provider name and token from the provider service, then hands them with the
 * request's billing account id to the payment service. The steps match the apply-default command
 * except for the final payment call.
 */
using FlexiMvvm;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.FreedomPay.Exceptions;
using WelneRo.Framework.Core.Services.User;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.FreedomPay.Command
{
    /// <inheritdoc />
    public class DeletePaymentMethodCommand : IDeletePaymentMethodCommand
    {
        private readonly IPaymentService _paymentService;
        private readonly IPaymentProviderService _paymentProviderInformationService;
        private readonly IUserShortProfileService _userShortProfileService;

        public DeletePaymentMethodCommand(IPaymentService paymentService, IPaymentProviderService paymentProviderInformationService, IUserShortProfileService userShortProfileService)
        {
            _paymentService = paymentService;
            _paymentProviderInformationService = paymentProviderInformationService;
            _userShortProfileService = userShortProfileService;
        }

        /// <inheritdoc />
        public async Task<DeletePaymentMethodResponse> InvokeAsync(DeletePaymentMethodRequest request, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Checks the request for null before any service is called.
            request.NotNull();

            var userProfile = await _userShortProfileService.GetShortProfileAsync().ConfigureAwait(continueOnCapturedContext: false);

            var userId = userProfile.Id.ToString();
            // An id string that is null, empty or whitespace ends the call with a
            // NotFoundPaymentException, so no delete is sent.
            if (string.IsNullOrWhiteSpace(userId))
            {
                throw new NotFoundPaymentException(Strings.Exception_PaymentMethods_UserNotFound);
            }

            cancellationToken.ThrowIfCancellationRequested();
            var paymentProviderInformation = await _paymentProviderInformationService.GetInformationAsync().ConfigureAwait(continueOnCapturedContext: false);

            // Cancellation is checked before each of the two later awaits; the token is also
            // passed into the delete call itself.
            cancellationToken.ThrowIfCancellationRequested();
            await _paymentService.DeleteBillingAccountAsync(request.BillingAccountId, userId, paymentProviderInformation.PaymentProvider, paymentProviderInformation.Token, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);

            // Reached only when the delete call did not throw.
            return new DeletePaymentMethodResponse(true);
        }
    }
}
