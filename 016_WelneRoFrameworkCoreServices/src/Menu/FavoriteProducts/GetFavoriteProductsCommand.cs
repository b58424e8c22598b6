/*
 * Loads the favorite products for the current user and ordering location. A guest gets an empty
 * list without any call to the favorites service. Otherwise the location id from the ordering
 * state is wrapped in a GetFavoriteProductsRequest and sent to the favorites service together with
 * the cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.User;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    public class GetFavoriteProductsCommand : IGetFavoriteProductsCommand
    {
        private readonly IFavoriteProductsService _favoriteProductsService;
        private readonly IOrderingStateService _orderingStateService;
        private readonly IUserService _userService;

        public GetFavoriteProductsCommand(
            IFavoriteProductsService favoriteProductsService,
            IOrderingStateService orderingStateService,
            IUserService userService)
        {
            _favoriteProductsService = favoriteProductsService;
            _orderingStateService = orderingStateService;
            _userService = userService;
        }

        public async Task<IReadOnlyCollection<FavoriteProduct>> InvokeAsync(CancellationToken cancellationToken = default)
        {
            // Cancellation is checked only here, before the guest check; reading the ordering
            // state does not take the token.
            cancellationToken.ThrowIfCancellationRequested();
            if (await _userService.IsGuestAsync())
            {
                return new List<FavoriteProduct>();
            }

            var orderingState = await _orderingStateService.GetValueAsync().ConfigureAwait(false);
            // The location id is passed through as is, even when it is null. The add command
            // instead skips the service call when there is no location.
            var request = new GetFavoriteProductsRequest(orderingState.LocationId);

            return await _favoriteProductsService.GetFavoriteProductsAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
