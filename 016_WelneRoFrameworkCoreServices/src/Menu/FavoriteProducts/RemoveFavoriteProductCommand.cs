/*
 * Removes a favorite product at the current ordering location. It reads the ordering state, writes
 * its location id onto the caller's request and returns the collection the favorites service gives
 * back.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.OrderingState;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    public class RemoveFavoriteProductCommand : IRemoveFavoriteProductCommand
    {
        private readonly IFavoriteProductsService _favoriteProductsService;
        private readonly IOrderingStateService _orderingStateService;

        public RemoveFavoriteProductCommand(IFavoriteProductsService favoriteProductsService, IOrderingStateService orderingStateService)
        {
            _favoriteProductsService = favoriteProductsService;
            _orderingStateService = orderingStateService;
        }

        public async Task<IReadOnlyCollection<FavoriteProduct>> InvokeAsync(RemoveFavoriteProductRequest removeFavoriteProductRequest)
        {
            var orderingState = await _orderingStateService.GetValueAsync().ConfigureAwait(false);
            // Unlike the add command, there is no null check here: a missing location is copied
            // through as null, and the service is still called.
            removeFavoriteProductRequest.LocationId = orderingState.LocationId;

            return await _favoriteProductsService.RemoveFavoriteProductAsync(removeFavoriteProductRequest).ConfigureAwait(false);
        }
    }
}
