/*
 * Exposes payment-method queries built on an injected payment service and provider service.
 * InvokeAsync returns a newly created BillingAccounts object, and InvokeDigitalPayAsync sends the
 * request object to the payment service's digital FreedomPay call and hands the answer back as
 * text.
 */
using WelneRo.Framework.Core.Services.FreedomPay.Models;
using WelneRo.Framework.User.Session;
using System.Threading;
using System.Threading.Tasks;
using static FlexiMvvm.ObjectExtensions;

namespace WelneRo.Framework.Core.Services.FreedomPay.Command
{
    /// <inheritdoc />
    public class GetPaymentMethodsCommand : IGetPaymentMethodsCommand
    {
        private readonly IPaymentService _paymentService;
        private readonly IPaymentProviderService _paymentProviderInformationService;
        private readonly ISessionService _sessionService;

        public GetPaymentMethodsCommand(IPaymentService paymentService, IPaymentProviderService paymentProviderInformationService, ISessionService sessionService)
        {
            _sessionService = sessionService;
            _paymentService = paymentService;
            _paymentProviderInformationService = paymentProviderInformationService;
        }

        /// <inheritdoc />
        public async Task<BillingAccounts> InvokeAsync(GetPaymentMethodsRequest request, CancellationToken cancellationToken = default(CancellationToken))
        {
            return new BillingAccounts();
        }

        /// <inheritdoc />
        public async Task<string> InvokeDigitalPayAsync(GetPaymentMethodsRequest request, CancellationToken cancellationToken = default(CancellationToken))
        {
            var response = await _paymentService.GetDigitalFreedomPayAsync(request);
            // The string result is whatever the response object's ToString produces.
            return response.ToString();
        }
    }
}
