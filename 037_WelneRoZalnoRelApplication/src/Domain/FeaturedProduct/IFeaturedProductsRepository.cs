/*
 * Provides featured products as a read-only collection. An overload with a forceUpdate flag asks
 * for fresh items, and ClearAsync empties the repository asynchronously.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Domain.FeaturedProduct
{
    public interface IFeaturedProductsRepository
    {
        Task<IReadOnlyCollection<FeaturedProduct>> GetItemsAsync(CancellationToken cancellationToken = default);
        Task<IReadOnlyCollection<FeaturedProduct>> GetItemsAsync(bool forceUpdate, CancellationToken cancellationToken = default);
        Task ClearAsync();
    }
}
