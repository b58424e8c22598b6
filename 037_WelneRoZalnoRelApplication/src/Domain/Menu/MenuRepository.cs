/*
 * Fetches a restaurant's menu through a memory-and-file cache keyed by restaurant Id and
 * revalidated with ETags. GetOrFetchAsync, guarded by a shared lock, calls the fetch delegate with
 * fetch parameters holding custom headers and the stored ETag. A full response builds a new Menu
 * and records its ETag. A not-modified response instead reuses the stored menu, even an expired
 * one, and gives it a fresh expiry. Other service errors propagate to the caller.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Cache;
using WelneRo.ZalnoRel.Application.AppConstants;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService;
using Nito.AsyncEx;

namespace WelneRo.ZalnoRel.Application.Domain.Menu
{
    public sealed class MenuRepository : IMenuRepository
    {
        private const string MenuCacheRegion = "MenuCache";

        private readonly ICache _menuCache;
        private readonly IMenusServiceAPI _menusServiceApi;
        private readonly AsyncReaderWriterLock _menuLock = new AsyncReaderWriterLock();

        public MenuRepository(ICacheFactory cacheFactory, IPlatformClient platformClient)
        {
            if (cacheFactory == null)
            {
                throw new ArgumentNullException(nameof(cacheFactory));
            }

            if (platformClient == null)
            {
                throw new ArgumentNullException(nameof(platformClient));
            }

            // One cache region serves every restaurant, so Clear empties all of them at once.
            _menuCache = cacheFactory.CreateMemoryAndFileCache(MenuCacheRegion);
            _menusServiceApi = platformClient.MenuService;
        }

        public async Task<Menu> GetMenuAsync(long restaurantId, CancellationToken cancellationToken = default)
        {
            // The key is the decimal Id: restaurant 1234 is stored under "1234".
            var cacheEntryKey = restaurantId.ToString();

            return await _menuCache.GetOrFetchAsync(
                cacheEntryKey,
                _menuLock,
                async (fetchParameters, cancelToken) =>
                {
                    FetchResult<Menu> fetchResult;

                    try
                    {
                        var menuResponse = await _menusServiceApi
                            .MenuWithHttpMessagesAsync(restaurantId, fetchParameters.CustomHeaders, cancelToken)
                            .ConfigureAwait(false);

                        var menu = new Menu(restaurantId, menuResponse.Body);
                        var eTag = string.Empty;

                        // A response without an ETag header leaves the ETag empty.
                        if (menuResponse.Response.Headers.TryGetValues("ETag", out var eTagHeaders))
                        {
                            eTag = eTagHeaders.FirstOrDefault().SelfOrEmpty();
                        }

                        fetchResult = new FetchResult<Menu>(menu, Constants.Cache.MenuExpirationTime, eTag);
                    }
                    catch (NotModifiedResponseException)
                    {
                        // The service reported the menu unchanged, so the stored copy is reread
                        // even if expired, the ETag that was sent is kept, and the entry gets a
                        // new expiry.
                        var cachedMenu = (await _menuCache
                            .GetEvenExpiredAsync<Menu>(cacheEntryKey)
                            .ConfigureAwait(false))
                            .NotNull(nameof(GetMenuAsync));

                        var eTag = fetchParameters.ETag;

                        fetchResult = new FetchResult<Menu>(cachedMenu, Constants.Cache.MenuExpirationTime, eTag);
                    }

                    return fetchResult;
                },
                cancellationToken: cancellationToken).ConfigureAwait(false);
        }

        public void Clear()
        {
            _menuCache.RemoveAll();
        }
    }
}
