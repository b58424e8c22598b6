/*
 * Returns all featured products as a read-only collection or picks one at random, and clears them
 * asynchronously.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Domain.FeaturedProduct;

namespace WelneRo.ZalnoRel.Application.Services.Menu
{
    public interface IFeaturedProductsService
    {
        Task<IReadOnlyCollection<FeaturedProduct>> GetFeaturedProductsAsync(CancellationToken cancellationToken = default);
        Task<FeaturedProduct> GetRandomFeaturedProductAsync(CancellationToken cancellationToken = default);
        Task ClearAsync();
    }
}
