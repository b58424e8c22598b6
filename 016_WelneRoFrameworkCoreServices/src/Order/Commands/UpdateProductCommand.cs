/*
 * Updates a product in the current order by passing the request to the products modification
 * service and returning the order that call produces. The command itself adds only an early
 * cancellation check.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.OrderModification;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public sealed class UpdateProductCommand : IUpdateProductCommand
    {
        private readonly IOrderProductsModificationService _orderProductsModificationService;

        public UpdateProductCommand(IOrderProductsModificationService orderProductsModificationService)
        {
            _orderProductsModificationService = orderProductsModificationService.NotNull();
        }

        public async Task<Models.Order> InvokeAsync(UpdateProductRequest request, CancellationToken cancellationToken = default)
        {
            // A token that is already cancelled throws here, so no modification request is
            // started.
            cancellationToken.ThrowIfCancellationRequested();

            return await _orderProductsModificationService.UpdateProductAsync(request, cancellationToken)
                                                          .ConfigureAwait(false);
        }
    }
}
