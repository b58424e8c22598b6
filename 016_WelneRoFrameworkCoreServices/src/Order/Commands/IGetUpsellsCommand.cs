/*
 * Command that returns UpsellItem entries as a read-only collection; it takes no request object,
 * only a cancellation token.
 */
using WelneRo.Framework.Ordering.Upsells;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface IGetUpsellsCommand
    {
        Task<IReadOnlyCollection<UpsellItem>> InvokeAsync(CancellationToken cancellationToken = default);
    }
}
