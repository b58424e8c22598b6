/*
 * Keeps the user's favorite location. It reads that location either as a ChosenLocation or with
 * store details, sets it by numeric id, tests whether a given id is the favorite, and clears it.
 * The same service also stores and returns an OrderOptionsModel.
 */
using System.Threading.Tasks;
using System.Threading;
using WelneRo.ZalnoRel.Application.Domain.OrderOptions;

namespace WelneRo.ZalnoRel.Application.Services.Location
{
    public interface IFavoriteLocationService
    {
        Task<ChosenLocation> GetFavoriteLocationAsync(CancellationToken cancellationToken = default);
        Task<StoreShortInfo> GetFavoriteLocationWithDetailsAsync(CancellationToken cancellationToken = default);
        Task SetFavoriteLocationAsync(long locationId);
        Task ClearAsync();
        Task<bool> IsFavoriteLocationAsync(long locationId, CancellationToken cancellationToken = default);
        Task SetOrderOptionsAsync(OrderOptionsModel orderOptions, CancellationToken cancellationToken = default);
        Task<OrderOptionsModel> GetOrderOptionsAsync(CancellationToken cancellationToken = default);
    }
}
