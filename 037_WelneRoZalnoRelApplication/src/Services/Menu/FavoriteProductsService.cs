/*
 * Keeps an in-memory list of the signed-in user's favorite products in step with the profiles
 * service, and turns that list into priced order models for a restaurant menu. Every read or
 * replacement of the list goes through _syncSemaphore, while remote add and delete calls are
 * serialized by the separate _syncOperationSemaphore. Add and delete change the local list first,
 * then start the remote call in the background, undo the local change if that call fails, and then
 * reload the whole list from the server. Each reload takes a fresh token from
 * CancelUpdateOperation, which cancels the reload started before it. Guest users get empty results
 * or NotSupportedException.
 */
using WelneRo.ZalnoRel.Application.Services.Menu.Mappers;
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Connectivity;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Domain.FavoriteProduct;
using WelneRo.ZalnoRel.Application.Domain.Menu;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials.Interfaces;
using ProfileProduct = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.Product;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Application.Services.Menu
{
    public class FavoriteProductsService : IFavoriteProductsService
    {
        /// <summary>
        /// Both semaphores start with one free slot and allow at most one, so each works as a
        /// mutual-exclusion lock. ReleaseSyncSemaphoreSafely compares against this value to decide
        /// whether a slot is taken.
        /// </summary>
        private const int MaxSyncThreads = 1;

        /// <summary>
        /// Held around every read, edit and replacement of _favoriteProducts.
        /// </summary>
        private readonly SemaphoreSlim _syncSemaphore = new SemaphoreSlim(MaxSyncThreads, MaxSyncThreads);
        /// <summary>
        /// Lets only one remote add or delete call run against the profiles service at a time,
        /// independent of the cache lock.
        /// </summary>
        private readonly SemaphoreSlim _syncOperationSemaphore = new SemaphoreSlim(MaxSyncThreads, MaxSyncThreads);

        /// <summary>
        /// Shared reload task. The detail methods reuse it unless it is missing or faulted, so
        /// concurrent callers await one server fetch. A task that already finished is awaited again
        /// at no cost, so after the first load those methods do not refetch.
        /// </summary>
        private Task _updateProductsTask;
        private readonly ILogger _logger;
        private readonly IMenuService _menuService;
        private readonly IUserService _userService;
        private readonly IConnectivity _connectivity;
        private readonly IProfilesServiceAPI _profilesServiceApi;
        private readonly IFavoriteLocationService _favoriteLocationService;

        /// <summary>
        /// Starts empty rather than null and is either edited or replaced by a new list under
        /// _syncSemaphore.
        /// </summary>
        private List<FavoriteProduct> _favoriteProducts = new List<FavoriteProduct>();
        /// <summary>
        /// Source behind the most recent reload, swapped atomically by CancelUpdateOperation.
        /// </summary>
        private CancellationTokenSource _favoriteProductsUpdateCancellationTokenSource;

        public FavoriteProductsService(
            IPlatformClient platformClient,
            IMenuService menuService,
            ILoggerFactory loggerFactory,
            IUserService userService,
            IConnectivity connectivity,
            IFavoriteLocationService favoriteLocationService)
        {
            Guard.NotNull(platformClient, nameof(platformClient));
            Guard.NotNull(loggerFactory, nameof(loggerFactory));
            Guard.NotNull(userService, nameof(userService));
            Guard.NotNull(menuService, nameof(menuService));
            Guard.NotNull(connectivity, nameof(connectivity));
            Guard.NotNull(favoriteLocationService, nameof(favoriteLocationService));

            // Only the profiles service is taken from the platform client; the client itself is
            // not kept.
            _profilesServiceApi = platformClient.ProfileService;
            _logger = loggerFactory.CreateLogger<FavoriteProductsService>();
            _menuService = menuService;
            _userService = userService;
            _connectivity = connectivity;
            _favoriteLocationService = favoriteLocationService;
        }

        /// <summary>
        /// Membership uses FavoriteProductEqualityComparer rather than the list's default equality.
        /// Any failure is logged and reported as false instead of being thrown.
        /// </summary>
        public async Task<bool> GetIsFavoriteAsync(FavoriteProduct product)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    await _syncSemaphore.WaitAsync().ConfigureAwait(false);
                    await RefreshFavoriteProductsIfNeededAsync();
                    return _favoriteProducts.Contains(product, new FavoriteProductEqualityComparer());
                }
                catch (Exception exception)
                {
                    _logger.LogError(
                        exception,
                        exception.FormatForLog(
                            $"Failed to check if product is favorite with id: {product.Id}"));
                }
                finally
                {
                    ReleaseSyncSemaphoreSafely();
                }

                return false;
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Guests get an empty list without any server call. The connectivity check sits before the
        /// try block, so its exception reaches the caller without logging or wrapping.
        /// </summary>
        public async Task<IEnumerable<OrderProductModel>> GetFavoriteProductsWithDetailsAsync(
            long restaurantId,
            bool loadUnavailable = false,
            CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
            {
                _connectivity.ThrowIfNotConnected();

                var result = new List<OrderProductModel>();
                var isSemaphoreAcquired = false;

                try
                {
                    if (await IsGuestAsync())
                    {
                        return result;
                    }

                    // A reload starts only if none exists or the last one faulted. Starting it
                    // also cancels any reload already in flight.
                    if (_updateProductsTask == null || _updateProductsTask.IsFaulted)
                    {
                        _updateProductsTask = UpdateProductsCacheAsync(CancelUpdateOperation());
                    }

                    await _updateProductsTask.ConfigureAwait(false);

                    // The lock is taken only after the reload finishes, because
                    // UpdateProductsCacheAsync waits on the same semaphore and would block if this
                    // call already held it.
                    await _syncSemaphore.WaitAsync().ConfigureAwait(false);
                    // The flag makes finally release only when this call took the semaphore, since
                    // guests and earlier failures leave before this point.
                    isSemaphoreAcquired = true;
                    await RefreshFavoriteProductsIfNeededAsync();

                    cancellationToken.ThrowIfCancellationRequested();

                    // The snapshot means the mapping below works on its own list object, and the
                    // null check falls back to an empty list.
                    var favoriteProductsCopy = _favoriteProducts != null
                        ? new List<FavoriteProduct>(_favoriteProducts)
                        : new List<FavoriteProduct>();

                    var favoriteProductsIds = favoriteProductsCopy
                        .Select(x => x.Id)
                        .ToList();

                    // Menu data for all favorite ids is requested in one call. Ids that the
                    // restaurant does not return are dropped later by FillFavoriteProducts.
                    var fullFavoriteProducts = await _menuService
                        .GetProductsAsync(
                            restaurantId,
                            favoriteProductsIds,
                            cancellationToken)
                        .ConfigureAwait(false);

                    result = FillFavoriteProducts(favoriteProductsCopy, fullFavoriteProducts, loadUnavailable, cancellationToken);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException exception)
                {
                    _logger.LogError(
                        exception,
                        exception.FormatForLog(
                            $"Failed to get full favorite products. RestaurantId={restaurantId}"));

                    throw;
                }
                catch (Exception exception)
                {
                    _logger.LogError(
                        exception,
                        exception.FormatForLog(
                            $"Failed to get full favorite products. RestaurantId={restaurantId}"));

                    throw new FavoriteProductException(Strings.Exception_GetFavoriteProducts_Failed, exception);
                }
                finally
                {
                    if (isSemaphoreAcquired)
                    {
                        ReleaseSyncSemaphoreSafely();
                    }
                }

                return result;
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Follows the same flow as the restaurant overload, but the restaurant comes from the
        /// user's favorite location and unavailable products are kept. With no favorite location
        /// the cache is still loaded, but an empty list is returned.
        /// </summary>
        public async Task<IEnumerable<OrderProductModel>> GetFavoriteProductsWithDetailsAsync(
            CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
            {
                _connectivity.ThrowIfNotConnected();

                var result = new List<OrderProductModel>();
                var isSemaphoreAcquired = false;

                ChosenLocation favoriteLocation = null;

                try
                {
                    if (await IsGuestAsync())
                    {
                        return result;
                    }

                    if (_updateProductsTask == null || _updateProductsTask.IsFaulted)
                    {
                        _updateProductsTask = UpdateProductsCacheAsync(CancelUpdateOperation());
                    }

                    await _updateProductsTask.ConfigureAwait(false);

                    await _syncSemaphore.WaitAsync().ConfigureAwait(false);
                    isSemaphoreAcquired = true;
                    await RefreshFavoriteProductsIfNeededAsync();

                    cancellationToken.ThrowIfCancellationRequested();

                    var favoriteProductsCopy = _favoriteProducts != null
                        ? new List<FavoriteProduct>(_favoriteProducts)
                        : new List<FavoriteProduct>();

                    var favoriteProductsIds = favoriteProductsCopy
                        .Select(x => x.Id)
                        .ToList();

                    // The location lookup runs while _syncSemaphore is still held, after the id
                    // list is built.
                    favoriteLocation = await _favoriteLocationService
                        .GetFavoriteLocationAsync(cancellationToken)
                        .ConfigureAwait(false);

                    // Without a favorite location no menu request is made, and result stays the
                    // empty list created above.
                    if (favoriteLocation != null)
                    {
                        var fullFavoriteProducts = await _menuService
                            .GetProductsAsync(
                                favoriteLocation.RestaurantId,
                                favoriteProductsIds,
                                cancellationToken)
                            .ConfigureAwait(false);

                        result = FillFavoriteProducts(favoriteProductsCopy, fullFavoriteProducts, loadUnavailable: true, cancellationToken);
                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException exception)
                {
                    _logger.LogError(
                        exception,
                        exception.FormatForLog(
                            $"Failed to get full favorite products for default location."));

                    throw;
                }
                catch (Exception exception)
                {
                    _logger.LogError(
                        exception,
                        exception.FormatForLog(
                            $"Failed to get full favorite products for default location."));

                    throw new FavoriteProductException(Strings.Exception_GetFavoriteProducts_Failed, exception);
                }
                finally
                {
                    if (isSemaphoreAcquired)
                    {
                        ReleaseSyncSemaphoreSafely();
                    }
                }

                return result;
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Unlike the detail methods, which reuse a finished reload, this always forces a fresh
        /// reload. It never throws: cancellation is logged at debug level, and other errors,
        /// including lost connectivity, are logged as errors.
        /// </summary>
        public async Task TryRefreshFavoriteProductsAsync()
        {
            await Task.Run(async () =>
            {
                try
                {
                    if (await IsGuestAsync())
                    {
                        // Guests have no favorites, so the cache is emptied and no server call is
                        // made.
                        _favoriteProducts = new List<FavoriteProduct>();
                        return;
                    }

                    _connectivity.ThrowIfNotConnected();

                    // Replaces the shared task, so detail calls that come later await this reload.
                    _updateProductsTask = UpdateProductsCacheAsync(CancelUpdateOperation());
                    await _updateProductsTask.ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    _logger.LogDebug("Favorite products synchronization operation has been cancelled");
                }
                catch (Exception exception)
                {
                    _logger.LogError(
                        exception,
                        exception.FormatForLog($"Failed to refresh favorite products"));
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Empties the cache under the lock but does not cancel a reload in progress. A reload that
        /// finishes afterwards can fill the cache again.
        /// </summary>
        public async Task ClearAsync()
        {
            await Task.Run(async () =>
            {
                try
                {
                    await _syncSemaphore.WaitAsync().ConfigureAwait(false);
                    _favoriteProducts = new List<FavoriteProduct>();
                }
                catch (Exception exception)
                {
                    _logger.LogError(
                        exception,
                        exception.FormatForLog($"Failed to clear favorite products cache"));
                }
                finally
                {
                    ReleaseSyncSemaphoreSafely();
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Optimistic add. The local cache changes before the server call, so the new favorite is
        /// visible at once. The remote add, its rollback on failure and the full reload run in the
        /// background and are not awaited here. Guests get NotSupportedException, and lost
        /// connectivity throws before anything changes.
        /// </summary>
        public async Task AddFavoriteProductAsync(ProfileProduct product)
        {
            await Task.Run(async () =>
            {
                await EnsureOperationSupportedAsync().ConfigureAwait(false);
                await UpdateCacheWithProductAsync(product, Operation.Add).ConfigureAwait(false);
                AddOrRemoveProductAndUpdateCacheAsync(product, Operation.Add).FireAndForget();
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Mirror of the add: the product leaves the local cache first, then the remote delete, any
        /// rollback and the reload run in the background.
        /// </summary>
        public async Task DeleteFavoriteProductAsync(ProfileProduct product)
        {
            await Task.Run(async () =>
            {
                await EnsureOperationSupportedAsync().ConfigureAwait(false);
                await UpdateCacheWithProductAsync(product, Operation.Remove).ConfigureAwait(false);
                AddOrRemoveProductAndUpdateCacheAsync(product, Operation.Remove).FireAndForget();
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Resolves saved addition options against the menu product. Candidates are the items
        /// directly on each addition group plus the items nested in that group's categories, merged
        /// with Union. Saved options with no matching id are skipped without error, and each kept
        /// one carries its saved quantity. For example, saved ids 5 and 9 against a menu holding
        /// only 5 yield a single model, for 5.
        /// </summary>
        private IList<OrderOptionModel> GetProductFullAdditionsData(Product fullProductInfo, IList<Option> additionOptions)
        {
            // When Additions is null, both candidate sources fall back to empty lists instead of
            // throwing.
            var fullAdditions = (fullProductInfo.Additions?.SelectMany(arg => arg.Categories))?.SelectMany(arg => arg.Items)
                ?? new List<AdditionItem>();

            var options = (fullProductInfo.Additions?.SelectMany(arg => arg.Items)
                ?? new List<AdditionItem>()).Union(fullAdditions)
                .ToList();

            var additions = new List<OrderOptionModel>();

            // additionOptions must not be null, because the foreach would throw on it.
            foreach (var productAddition in additionOptions)
            {
                var option = options.FirstOrDefault(p => p.Id == productAddition.OptionId);
                if (option != null)
                {
                    var addition = new OrderOptionModel(
                        option.Id,
                        option.Name,
                        option.Cost)
                    {
                        Quantity = productAddition.Quantity
                    };
                    additions.Add(addition);
                }
            }

            return additions;
        }

        /// <summary>
        /// Customizations match only the replacement ingredients listed under each ingredient, not
        /// the ingredients themselves. Unmatched ids are skipped as for additions.
        /// </summary>
        private IList<OrderOptionModel> GetProductFullCustomizationsData(Product fullProductInfo, IList<Option> customizationOptions)
        {
            var fullCustomizations = (fullProductInfo.Ingredients?.SelectMany(arg => arg.Replacements))
                ?? new List<Ingredient>();

            var options = fullCustomizations.ToList();

            var customizations = new List<OrderOptionModel>();

            foreach (var productCustomization in customizationOptions)
            {
                var option = options.FirstOrDefault(p => p.Id == productCustomization.OptionId);
                if (option != null)
                {
                    var addition = new OrderOptionModel(
                        option.Id,
                        option.Name,
                        option.Cost)
                    {
                        Quantity = productCustomization.Quantity
                    };
                    customizations.Add(addition);
                }
            }

            return customizations;
        }

        /// <summary>
        /// Any running reload is cancelled before the remote call, so a reload started earlier
        /// cannot write server data fetched before this change. After the remote call succeeds, a
        /// reload using the new token refreshes the cache. If the remote call throws, that reload
        /// is skipped and the exception ends this background task.
        /// </summary>
        private async Task AddOrRemoveProductAndUpdateCacheAsync(ProfileProduct product, Operation operation)
        {
            var tokenSource = CancelUpdateOperation();

            if (operation == Operation.Add)
            {
                await AddFavoriteProductWithSyncAsync(product).ConfigureAwait(false);
            }
            else
            {
                await DeleteFavoriteProductWithSyncAsync(product).ConfigureAwait(false);
            }

            await UpdateProductsCacheAsync(tokenSource).ConfigureAwait(false);
        }

        /// <summary>
        /// WaitAsync sits outside the try block, so finally releases only a slot this call actually
        /// acquired. On failure the optimistic local add is undone by removing the product, and the
        /// error is rethrown: wrapped unless it is a domain error. Cancellation is rethrown without
        /// any rollback.
        /// </summary>
        private async Task AddFavoriteProductWithSyncAsync(ProfileProduct product)
        {
            await _syncOperationSemaphore.WaitAsync().ConfigureAwait(false);

            var exceptionMessage = $"Failed to add favorite product {product.Id}.";

            try
            {
                await _profilesServiceApi
                    .AddFavoriteProductAsync(product)
                    .ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (DomainException exception)
            {
                _logger.LogError(
                    exception,
                    exception.FormatForLog(exceptionMessage));

                await UpdateCacheWithProductAsync(product, Operation.Remove).ConfigureAwait(false);

                throw;
            }
            catch (Exception exception)
            {
                _logger.LogError(
                    exception,
                    exception.FormatForLog(exceptionMessage));

                await UpdateCacheWithProductAsync(product, Operation.Remove).ConfigureAwait(false);

                throw new FavoriteProductException(Strings.Exception_AddFavoriteProduct_Failed, exception);
            }
            finally
            {
                _syncOperationSemaphore.Release();
            }
        }

        /// <summary>
        /// Mirror of the add path. If the remote delete fails, the product is put back into the
        /// cache before the error is rethrown.
        /// </summary>
        private async Task DeleteFavoriteProductWithSyncAsync(ProfileProduct product)
        {
            await _syncOperationSemaphore.WaitAsync().ConfigureAwait(false);

            var exceptionMessage = $"Failed to delete favorite product {product.Id}.";

            try
            {
                await _profilesServiceApi
                    .RemoveFavoriteProductAsync(product)
                    .ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (DomainException exception)
            {
                _logger.LogError(
                   exception,
                   exception.FormatForLog(exceptionMessage));

                await UpdateCacheWithProductAsync(product, Operation.Add).ConfigureAwait(false);

                throw;
            }
            catch (Exception exception)
            {
                _logger.LogError(
                    exception,
                    exception.FormatForLog(exceptionMessage));

                await UpdateCacheWithProductAsync(product, Operation.Add).ConfigureAwait(false);

                throw new FavoriteProductException(Strings.Exception_DeleteFavoriteProduct_Failed, exception);
            }
            finally
            {
                _syncOperationSemaphore.Release();
            }
        }

        /// <summary>
        /// Maps the profile product to the domain type and adds or removes it under the lock.
        /// Remove relies on the list's default equality for FavoriteProduct, while
        /// GetIsFavoriteAsync uses FavoriteProductEqualityComparer. Errors are logged and
        /// swallowed, so the rollback paths that call this still rethrow their original exception.
        /// </summary>
        private async Task UpdateCacheWithProductAsync(ProfileProduct product, Operation localOperation)
        {
            var exceptionMessage = $"Failed to update cache with product.";

            try
            {
                var favoriteProduct = product.ToDomain();

                await _syncSemaphore.WaitAsync().ConfigureAwait(false);
                await RefreshFavoriteProductsIfNeededAsync();

                if (localOperation == Operation.Add)
                {
                    _favoriteProducts.Add(favoriteProduct);
                }
                else
                {
                    _favoriteProducts.Remove(favoriteProduct);
                }
            }
            catch (Exception exception)
            {
                _logger.LogError(
                    exception,
                    exception.FormatForLog(exceptionMessage));
            }
            finally
            {
                ReleaseSyncSemaphoreSafely();
            }
        }

        /// <summary>
        /// The full list is fetched without holding the lock, and the lock is taken only to swap in
        /// the mapped result. Cancellation during the fetch, the wait or the check is swallowed
        /// silently and leaves the previous cache in place. Other errors are logged and not thrown,
        /// so they do not fault the shared _updateProductsTask.
        /// </summary>
        private async Task UpdateProductsCacheAsync(CancellationToken cancellationToken)
        {
            try
            {
                var requestResult = await _profilesServiceApi
                    .GetFavoriteProductsAsync(cancellationToken)
                    .ConfigureAwait(false);

                await _syncSemaphore.WaitAsync(cancellationToken).ConfigureAwait(false);

                try
                {

                    // A newer reload may have cancelled this one while it waited for the lock.
                    // This check keeps the older server result from replacing the cache in that
                    // case.
                    cancellationToken.ThrowIfCancellationRequested();

                    // A new list is assigned rather than the old one being edited, so snapshots
                    // taken earlier stay unchanged.
                    _favoriteProducts = requestResult.Select(x => x.ToDomain()).ToList();
                }
                finally
                {
                    ReleaseSyncSemaphoreSafely();
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (DomainException exception)
            {
                _logger.LogError(
                    exception,
                    exception.FormatForLog($"Failed to update favorite products cache"));
            }
            catch (Exception exception)
            {
                _logger.LogError(
                    exception,
                    exception.FormatForLog($"Failed to update favorite products cache"));
            }
        }

        /// <summary>
        /// The guest check comes first, then connectivity. Both throw before any cache change is
        /// made.
        /// </summary>
        private async Task EnsureOperationSupportedAsync()
        {
            if (await IsGuestAsync().ConfigureAwait(false))
            {
                throw new NotSupportedException("Favorite products feature is not supported for guest user.");
            }

            _connectivity.ThrowIfNotConnected();
        }

        /// <summary>
        /// Loads only when the cache field is null. An empty list counts as loaded.
        /// </summary>
        private async Task RefreshFavoriteProductsIfNeededAsync()
        {
            if (_favoriteProducts == null)
            {
                await TryRefreshFavoriteProductsAsync();
            }
        }

        private async Task<bool> IsGuestAsync()
        {
            return await _userService.IsGuestAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Interlocked.Exchange installs the new source and returns the old one in one atomic step,
        /// so two concurrent callers each cancel a different predecessor. For example, reload A
        /// runs with token a; a call here installs b and cancels a, so A stops at its next check
        /// while the next reload uses b.
        /// </summary>
        private CancellationToken CancelUpdateOperation()
        {
            var newTokenSource = new CancellationTokenSource();

            var previousTokenSource = Interlocked.Exchange(
                ref _favoriteProductsUpdateCancellationTokenSource,
                newTokenSource);

            previousTokenSource?.Cancel();

            return newTokenSource.Token;
        }

        /// <summary>
        /// Walks the cached favorites in their stored order and matches each to menu data by id.
        /// Each built model gets quantity 1 and the menu's base cost as TotalCost, plus additions,
        /// customizations and size taken from the saved choices. Cancellation is checked after each
        /// product is added.
        /// </summary>
        private List<OrderProductModel> FillFavoriteProducts(
            List<FavoriteProduct> favoriteProductsCopy,
            IEnumerable<Product> fullFavoriteProducts,
            bool loadUnavailable = false,
            CancellationToken cancellationToken = default)
        {
            var result = new List<OrderProductModel>();
            foreach (var item in favoriteProductsCopy)
            {
                var productInfo =
                    fullFavoriteProducts.FirstOrDefault(x => x.Id == item.Id);

                // && binds tighter than ||, so a favorite is skipped when it has no menu data, or
                // when it is unavailable and loadUnavailable is false. For example, an unavailable
                // product with loadUnavailable true is kept and marked IsAvailable false.
                if (productInfo == null || !productInfo.Availability.Available && !loadUnavailable)
                {
                    continue;
                }

                var additions = GetProductFullAdditionsData(productInfo, item.Additions);
                var customizations = GetProductFullCustomizationsData(productInfo, item.Customizations);

                var product = new OrderProductModel
                {
                    ProductId = productInfo.Id,
                    TotalCost = productInfo.Cost,
                    Quantity = 1,
                    Name = productInfo.Name,
                    ProductImages = productInfo.Images?.ToModel()
                };

                product.Additions = additions;
                product.Customizations = customizations;
                product.IsAvailable = productInfo.Availability.Available;
                product.DietaryRestrictions = productInfo.DietaryTags;
                product.Model = item;

                // A saved size that is missing from the menu leaves Size unset instead of failing.
                var productSize = productInfo.Sizes?.FirstOrDefault(x => x.Id == item.Size);

                if (productSize != null)
                {
                    product.Size = new OrderSizeModel(productSize.Id, productSize.Name);
                }

                result.Add(product);
                cancellationToken.ThrowIfCancellationRequested();
            }

            return result;
        }

        /// <summary>
        /// Releases only while the slot is taken, meaning the count is below MaxSyncThreads.
        /// Calling this while the semaphore is already free therefore does nothing, instead of
        /// throwing SemaphoreFullException from a finally block whose wait never completed.
        /// </summary>
        private void ReleaseSyncSemaphoreSafely()
        {
            if (_syncSemaphore.CurrentCount < MaxSyncThreads)
            {
                _syncSemaphore.Release();
            }
        }

        /// <summary>
        /// Chooses which cache edit UpdateCacheWithProductAsync makes and which remote call
        /// AddOrRemoveProductAndUpdateCacheAsync makes.
        /// </summary>
        private enum Operation
        {
            Add,
            Remove
        }
    }
}
