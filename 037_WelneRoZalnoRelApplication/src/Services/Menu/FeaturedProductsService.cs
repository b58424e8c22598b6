/*
 * Serves featured products from a repository: one method returns the stored list, another picks
 * one item at random from that list, and a third clears the repository. All three run their
 * repository work inside Task.Run. The random pick calls the list method, and one Random instance
 * is shared by every pick made through the same service object.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Domain.FeaturedProduct;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.ZalnoRel.Application.Services.Menu
{
    public class FeaturedProductsService : IFeaturedProductsService
    {
        private readonly ILogger<FeaturedProductsService> _logger;
        private readonly IFeaturedProductsRepository _featuredProductsRepository;
        /// <summary>
        /// Created once per service instance and reused, so successive picks draw from one sequence
        /// instead of a fresh generator each call.
        /// </summary>
        private readonly Random _rnd = new Random();

        public FeaturedProductsService(ILoggerFactory loggerFactory, IFeaturedProductsRepository featuredProductsRepository)
        {
            var factory = Guard.NotNull(loggerFactory, nameof(loggerFactory));
            _logger = factory.CreateLogger<FeaturedProductsService>();
            _featuredProductsRepository = Guard.NotNull(featuredProductsRepository, nameof(featuredProductsRepository));
        }

        public async Task<IReadOnlyCollection<FeaturedProduct>> GetFeaturedProductsAsync(CancellationToken cancellationToken = default)
        {
            var result = await Task.Run(async () =>
                {
                    var result = await _featuredProductsRepository.GetItemsAsync(cancellationToken).ConfigureAwait(false);
                    // Checks the token again after the fetch, so cancellation during the
                    // repository call throws OperationCanceledException instead of returning the
                    // list.
                    cancellationToken.ThrowIfCancellationRequested();
                    return result;
                }, cancellationToken)
                .ConfigureAwait(false);

            return result;
        }

        public async Task<FeaturedProduct> GetRandomFeaturedProductAsync(CancellationToken cancellationToken = default)
        {
            var result = await Task.Run(async () =>
            {             
                // Reuses the list method, so the pick draws from exactly the items
                // GetFeaturedProductsAsync returns.
                var categories = await GetFeaturedProductsAsync().ConfigureAwait(false);

                // Next(Count) returns 0..Count-1, so every index is valid; an empty stored list
                // returns the default value instead of picking an element.
                if (categories.Count == 0)
                {
                    return default(FeaturedProduct);
                }

                var rndIdx = _rnd.Next(categories.Count);

                // With three items, Next(3) yields 0, 1 or 2; a result of 2 returns the third
                // item.
                return categories.ElementAt(rndIdx);
            }, cancellationToken)
            .ConfigureAwait(false);
            return result;
        }

        public async Task ClearAsync()
        {
            await Task.Run(async () =>
                {
                    await _featuredProductsRepository.ClearAsync();
                })
                .ConfigureAwait(false);
        }
    }
}
