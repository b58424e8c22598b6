/*
 * Stores featured products, with one overload that takes an explicit forceUpdate flag, and a clear
 * operation that empties the stored items.
 */
using WelneRo.Framework.Domain.FeaturedProduct;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu
{
    public interface IFeaturedProductsRepository
    {
        Task<IReadOnlyCollection<FeaturedProduct>> GetItemsAsync(CancellationToken cancellationToken = default);
        Task<IReadOnlyCollection<FeaturedProduct>> GetItemsAsync(bool forceUpdate, CancellationToken cancellationToken = default);
        Task ClearAsync();
    }
}
