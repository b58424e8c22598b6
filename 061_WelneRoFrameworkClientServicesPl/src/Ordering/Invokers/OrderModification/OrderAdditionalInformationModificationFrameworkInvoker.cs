/*
 * Sets an order's special instructions by wrapping the text in an AddSpecialInstruction body and
 * sending it with the order id to the ordering service. The updated cart that comes back is mapped
 * to a core Order.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;

using Order = WelneRo.Framework.Core.Services.Order.Models.Order;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderModification
{
    public class OrderAdditionalInformationModificationFrameworkInvoker : IOrderAdditionalInformationModificationInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public OrderAdditionalInformationModificationFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<Order> CallSetSpecialInstructionsAsync(
            SetSpecialInstructionsRequest request,
            CancellationToken cancellationToken = default)
        {
            // The text is copied as given, with no trimming or length check here, so an empty
            // value reaches the service unchanged.
            var specialInstructions = new AddSpecialInstruction
            {
                SpecialInstructions = request.SpecialInstructions,
            };

            var apiOrderResult = await _frameworkClient
                .OrderingService
                .ApplySpecialInstructionsAsync(request.OrderId, specialInstructions, cancellationToken)
                .ConfigureAwait(false);

            var result = CartMapper.ToFramework(apiOrderResult);

            return result;
        }
    }
}
