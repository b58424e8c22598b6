/*
 * Lists the current user's saved billing accounts, optionally for one order. The user comes from
 * the session rather than from a profile lookup. A guest session gets an empty list, and neither
 * the provider service nor the payment service is called. A signed-in session supplies the user
 * id, and the provider name and token are then fetched. All of these go to the payment service,
 * and its result is wrapped in BillingAccounts.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.OloPayment.ErrorHandlers;
using WelneRo.Framework.Core.Services.OloPayment.Models;
using WelneRo.Framework.User.Session;

namespace WelneRo.Framework.Core.Services.OloPayment.Command
{
    public class GetPaymentMethodsCommand : IGetPaymentMethodsCommand
    {
        private readonly IPaymentService _paymentService;
        private readonly IPaymentProviderService _paymentProviderInformationService;
        private readonly ISessionService _sessionService;

        public GetPaymentMethodsCommand(IPaymentService paymentService,
            IPaymentProviderService paymentProviderInformationService, ISessionService sessionService)
        {
            _sessionService = sessionService;
            _paymentService = paymentService;
            _paymentProviderInformationService = paymentProviderInformationService;
        }

        public async Task<BillingAccounts> InvokeAsync(
            GetPaymentMethodsRequest request,
            CancellationToken cancellationToken = default)
        {
            var session = (await _sessionService.GetSessionAsync()).NotNull();
            // Guests have no saved accounts, so an empty BillingAccounts is returned without any
            // network work.
            if (session.IsGuest)
            {
                return new BillingAccounts();
            }

            var userId = session.User
                .NotNull()
                .Id.ToString();

            cancellationToken.ThrowIfCancellationRequested();

            var paymentProviderInformationTask =
                _paymentProviderInformationService.GetInformationAsync().ConfigureAwait(false);
            var paymentProviderInformation = await paymentProviderInformationTask;

            cancellationToken.ThrowIfCancellationRequested();

            // The request may be null; in that case, or when OrderId is unset, null is passed as
            // the order id.
            return new BillingAccounts(await _paymentService.GetBillingAccountsAsync(userId,
                paymentProviderInformation.PaymentProvider, paymentProviderInformation.Token,
                request?.OrderId, cancellationToken).ConfigureAwait(false));
        }
    }
}
