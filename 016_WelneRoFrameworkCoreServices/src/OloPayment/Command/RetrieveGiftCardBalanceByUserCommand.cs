/*
 * Looks up a gift card balance for the current session's user. It reads the session, then resolves
 * the payment provider and its token. It passes these with the billing account id to the payment
 * service. Guest sessions return null without contacting either service.
 */
using FlexiMvvm;
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using WelneRo.Framework.User.Session;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.OloPayment.Command
{
    public class RetrieveGiftCardBalanceByUserCommand : IRetrieveGiftCardBalanceByUserCommand
    {
        private readonly IPaymentService _paymentService;
        private readonly IPaymentProviderService _paymentProviderInformationService;
        private readonly ISessionService _sessionService;

        public RetrieveGiftCardBalanceByUserCommand(IPaymentService paymentService, IPaymentProviderService paymentProviderInformationService, ISessionService sessionService)
        {
            _sessionService = sessionService;
            _paymentService = paymentService;
            _paymentProviderInformationService = paymentProviderInformationService;
        }

        public async Task<BillingBalanceModel> InvokeAsync(long billingAccountId, CancellationToken cancellationToken = default)
        {
            var currentSession = (await _sessionService.GetSessionAsync()).NotNull();
            // Guests have no user id to send, so the lookup stops here and callers must handle a
            // null result.
            if (currentSession.IsGuest)
            {
                return null;
            }

            var userId = currentSession.User.NotNull().Id.ToString();

            // The session and provider calls take no token, so cancellation is checked between the
            // awaits.
            cancellationToken.ThrowIfCancellationRequested();

            var paymentProviderInformation = await _paymentProviderInformationService.GetInformationAsync().ConfigureAwait(false);

            cancellationToken.ThrowIfCancellationRequested();

            // Only this final call receives the cancellation token.
            return await _paymentService.RetrieveGiftCardBalanceByUserAsync(billingAccountId, userId, paymentProviderInformation.PaymentProvider, paymentProviderInformation.Token, cancellationToken).ConfigureAwait(false);
        }
    }
}
