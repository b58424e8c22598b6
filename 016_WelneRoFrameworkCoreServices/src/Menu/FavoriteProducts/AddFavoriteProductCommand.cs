/*
 * Adds a favorite product for the current ordering location. It reads the ordering state, copies
 * its location id onto the caller's request and passes the request to the favorites service,
 * returning whatever collection the service gives back. When the ordering state has no location
 * id, the service is not called and an empty list is returned.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.OrderingState;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    public class AddFavoriteProductCommand : IAddFavoriteProductCommand
    {
        private readonly IFavoriteProductsService _favoriteProductsService;
        private readonly IOrderingStateService _orderingStateService;

        public AddFavoriteProductCommand(
            IFavoriteProductsService favoriteProductsService,
            IOrderingStateService orderingStateService)
        {
            _favoriteProductsService = favoriteProductsService;
            _orderingStateService = orderingStateService;
        }

        public async Task<IReadOnlyCollection<FavoriteProduct>> InvokeAsync(AddFavoriteProductRequest addFavoriteProductRequest)
        {
            IReadOnlyCollection<FavoriteProduct> favoriteProductsResult = new List<FavoriteProduct>();
            var orderingState = await _orderingStateService.GetValueAsync().ConfigureAwait(false);

            if (orderingState.LocationId != null)
            {
                // The caller's request object is changed here, so after the call its LocationId
                // holds the location from the ordering state.
                addFavoriteProductRequest.LocationId = orderingState.LocationId.Value;
                favoriteProductsResult = await _favoriteProductsService.AddFavoriteProductAsync(addFavoriteProductRequest).ConfigureAwait(false);
            }

            return favoriteProductsResult;
        }
    }
}
