/*
 * Hands featured products to callers through the repository's cached read, and can also pick one
 * product at random or clear the cache. Each public method runs its work through Task.Run and
 * awaits it with ConfigureAwait(false).
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Domain.FeaturedProduct;
using WelneRo.Framework.Infrastructure.Utils;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Menu
{
    public class FeaturedProductsService
    {
        private readonly ILogger<FeaturedProductsService> _logger;
        private readonly IFeaturedProductsRepository _featuredProductsRepository;

        /// <summary>
        /// One Random per service instance, seeded once and used only to pick a random product.
        /// </summary>
        private readonly System.Random _rnd = new System.Random();

        public FeaturedProductsService(ILoggerFactory loggerFactory, IFeaturedProductsRepository featuredProductsRepository)
        {
            // Guard.NotNull returns its argument, which is used directly to create the logger.
            var factory = Guard.NotNull(loggerFactory, nameof(loggerFactory));
            _logger = factory.CreateLogger<FeaturedProductsService>();

            _featuredProductsRepository =
                Guard.NotNull(featuredProductsRepository, nameof(featuredProductsRepository));
        }

        /// <summary>
        /// Get featured productsAsync
        /// </summary>
        /// <returns></returns>
        public async Task<IReadOnlyCollection<FeaturedProduct>> GetFeaturedProductsAsync(CancellationToken cancellationToken = new CancellationToken())
        {
            return await Task.Run(async () =>
            {
                var products = await _featuredProductsRepository.GetItemsAsync(cancellationToken).ConfigureAwait(false);
                // Throws OperationCanceledException if cancellation arrived while the repository
                // was loading, even though the items are already in hand.
                cancellationToken.ThrowIfCancellationRequested();

                return products;
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Return a product randomly
        /// </summary>
        /// <returns></returns>
        public async Task<FeaturedProduct> GetRandomFeaturedProductAsync(CancellationToken cancellationToken = new CancellationToken())
        {
            return await Task.Run(async () =>
            {
                var products = await GetFeaturedProductsAsync().ConfigureAwait(false);

                // Next(count) returns a value from 0 to count-1, so with 3 products the index is
                // 0, 1 or 2. With no products Next(0) returns 0, and ElementAtOrDefault yields
                // null.
                int rndIndex = _rnd.Next(products.Count);
                var randItem = products.ElementAtOrDefault(rndIndex);

                return randItem;
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Clear Featured Products cache
        /// </summary>
        public async Task ClearAsync()
        {
            await Task.Run(async () =>
            {
                // Delegates directly to the repository's ClearAsync.
                await _featuredProductsRepository.ClearAsync();
            }).ConfigureAwait(false);
        }
    }
}
