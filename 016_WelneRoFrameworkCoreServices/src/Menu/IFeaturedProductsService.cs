/*
 * Featured product access for callers: fetch the full list, pick one product at random, or clear
 * the stored data, with cancellation optional on the reads.
 */
using WelneRo.Framework.Domain.FeaturedProduct;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu
{
    public interface IFeaturedProductsService
    {
        Task<IReadOnlyCollection<FeaturedProduct>> GetFeaturedProductsAsync(CancellationToken cancellationToken = default);
        Task<FeaturedProduct> GetRandomFeaturedProductAsync(CancellationToken cancellationToken = default);
        Task ClearAsync();
    }
}
