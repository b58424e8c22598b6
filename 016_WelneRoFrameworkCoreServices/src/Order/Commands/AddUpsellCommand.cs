/*
 * Turns an upsell choice into a single add-product call, leaving order lookup, creation and the
 * not-found retry to the add-product command.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Core.Services.Order.OrderUpsell;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public sealed class AddUpsellCommand : IAddUpsellCommand
    {
        private readonly IAddProductCommand _addProductCommand;

        public AddUpsellCommand(
            IAddProductCommand addProductCommand)
        {
            _addProductCommand = addProductCommand.NotNull();
        }

        public async Task InvokeAsync(AddUpsellRequest request, CancellationToken
            cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Only the upsell item's ProductId, the literal 1 and the final true carry data; the
            // other positions get empty strings or nulls. The add-product command overwrites the
            // request's OrderId with the current order's id.
            AddProductRequest addProductRequest = new AddProductRequest(
                string.Empty,
                request.UpsellItem.ProductId,
                1,
                string.Empty,
                null,
                null,
                null,
                null,
                null,
                null,
                true);

            // The updated order returned by the add is discarded, so callers learn only of success
            // or an exception.
            await _addProductCommand.InvokeAsync(addProductRequest, cancellationToken).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();
        }
    }
}
