/*
 * Serves per-restaurant menus and one shared core menu through two cache layers, memory in front
 * of persistent storage, backed by the platform invokers. A memory hit is returned at once. On a
 * miss the persistent store is read, and if that is empty, connectivity is checked and the full
 * menu is fetched and written to both layers. A menu found only in the persistent store is always
 * revalidated by sending its stored tag to the server, which either confirms it, so it is re-saved
 * with the new expiration, or supplies a replacement. Each menu kind has its own reader/writer
 * lock.
 */
using WelneRo.Framework.Core.AppConstants;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.Cache;
using WelneRo.Framework.Infrastructure.Cache.CacheFactory;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

using FlexiMvvm;

using Microsoft.Extensions.Logging;

using Nito.AsyncEx;

using System;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu
{
    public class MenuRepository : IMenuRepository
    {
        /// <summary>
        /// Prefix for per-restaurant cache keys, and the name given to the restaurant-menu storage
        /// cache; the core menu uses its own constant for both purposes.
        /// </summary>
        private const string MenuCacheKey = "MenuCache";
        private const string CoreMenuCacheKey = "CoreMenuCache";

        private readonly IConnectivityService _connectivityService;

        /// <summary>
        /// Guards both cache layers and the server fetches for restaurant menus. One lock is shared
        /// by all restaurant ids, so a fetch for one restaurant holds up readers for every other.
        /// The core menu has its own lock, so the two kinds never block each other.
        /// </summary>
        private readonly AsyncReaderWriterLock _menuLock = new AsyncReaderWriterLock();
        private readonly AsyncReaderWriterLock _coreMenuLock = new AsyncReaderWriterLock();

        protected TimeSpan MenuExpirationTime { get; set; } = Constants.Cache.MenuExpirationTime;

        public MenuRepository(IConnectivityService connectivityService,
                              ICacheFactory cacheFactory,
                              ILoggerFactory loggerFactory,
                              IErrorResponseHandler errorResponseHandler,
                              IGetMenuPlatformInvoker getMenuPlatformInvoker,
                              IGetCoreMenuPlatformInvoker getCoreMenuPlatformInvoker)
        {
            // Only the connectivity service and the cache factory go through NotNull; the logger
            // factory is used directly, and the remaining dependencies are stored as given.
            _connectivityService = connectivityService.NotNull();
            cacheFactory.NotNull(nameof(cacheFactory));

            // Four cache services are created, one memory and one storage service per menu kind;
            // the storage ones are named by the two key constants.
            MenuMemoryCacheService = cacheFactory.CreateMemoryCacheService();
            MenuPersistentCacheService = cacheFactory.CreateStorageCacheService(MenuCacheKey);
            CoreMenuMemoryCacheService = cacheFactory.CreateMemoryCacheService();
            CoreMenuPersistentCacheService = cacheFactory.CreateStorageCacheService(CoreMenuCacheKey);
            Logger = loggerFactory.CreateLogger<MenuRepository>();
            GetMenuPlatformInvoker = getMenuPlatformInvoker;
            GetCoreMenuPlatformInvoker = getCoreMenuPlatformInvoker;
            ErrorResponseHandler = errorResponseHandler;
        }

        protected ICacheService MenuMemoryCacheService { get; }

        protected ICacheService MenuPersistentCacheService { get; }

        protected ICacheService CoreMenuMemoryCacheService { get; }

        protected ICacheService CoreMenuPersistentCacheService { get; }

        protected ILogger Logger { get; }

        protected IGetMenuPlatformInvoker GetMenuPlatformInvoker { get; }

        protected IGetCoreMenuPlatformInvoker GetCoreMenuPlatformInvoker { get; }

        protected IErrorResponseHandler ErrorResponseHandler { get; }

        /// <summary>
        /// Appends the id to the prefix, e.g. id 42 gives "MenuCache42"; the memory and persistent
        /// layers both use this same key.
        /// </summary>
        protected virtual string GetCacheKey(long restaurantId)
        {
            return MenuCacheKey + restaurantId.ToString();
        }

        public virtual async Task<WelneRo.Framework.Core.Services.Menu.Menu> GetMenuAsync(long restaurantId, CancellationToken cancellationToken = default)
        {
            // The whole lookup runs on the thread pool; the token given to Task.Run only cancels
            // it if cancellation is requested before it starts.
            return await Task.Run(async () => {
                try
                {
                    var cacheKey = GetCacheKey(restaurantId);

                    WelneRo.Framework.Core.Services.Menu.Menu menu;

                    // Step one is the memory cache, read under a reader lock so it can overlap
                    // other reads but never a fetch or a clear.
                    using (await _menuLock.ReaderLockAsync().ConfigureAwait(false))
                    {
                        menu = await MenuMemoryCacheService.GetAsync<WelneRo.Framework.Core.Services.Menu.Menu>(cacheKey);
                    }

                    if (menu == null)
                    {
                        // Step two reads the persistent store through GetEvenExpiredAsync; a menu
                        // returned here becomes the base for tag revalidation below.
                        using (await _menuLock.ReaderLockAsync().ConfigureAwait(false))
                        {
                            menu = await MenuPersistentCacheService.GetEvenExpiredAsync<WelneRo.Framework.Core.Services.Menu.Menu>(cacheKey);
                        }

                        if (menu == null)
                        {
                            // Nothing is cached in either layer, so connectivity is confirmed
                            // before the full fetch.
                            _connectivityService.CheckConnection();

                            // The writer lock keeps the fetch and both cache writes together, so
                            // no reader sees one layer updated and the other not. Persistent
                            // storage is written before memory.
                            using (await _menuLock.WriterLockAsync().ConfigureAwait(false))
                            {
                                // The request carries the id alone, without a tag.
                                var menuResult = await GetMenuPlatformInvoker.GetMenuAsync(new GetMenuRequest(restaurantId)).ConfigureAwait(false);

                                Logger.LogDebug($"MENU CACHE: Menu loaded for {restaurantId}");

                                // The server's expiration and tag are stored with the menu; that
                                // tag is what later revalidation sends back.
                                await MenuPersistentCacheService.AddAsync(cacheKey, menuResult.Menu, menuResult.ExpirationTime, menuResult.Tag);
                                await MenuMemoryCacheService.AddAsync(cacheKey, menuResult.Menu, menuResult.ExpirationTime, menuResult.Tag);
                                menu = menuResult.Menu;

                                return menu;
                            }
                        }
                        
                        // Step three: a menu exists only in the persistent store, so its stored
                        // tag is read and sent with the request.
                        string tag;
                        using (await _menuLock.ReaderLockAsync().ConfigureAwait(false))
                        {
                            tag = await MenuPersistentCacheService.GetTagAsync(cacheKey);
                        }

                        using (await _menuLock.WriterLockAsync().ConfigureAwait(false))
                        {
                            var menuResult = await GetMenuPlatformInvoker.GetMenuAsync(new GetMenuRequest(restaurantId, tag)).ConfigureAwait(false);

                            // Up to date: the server sent no menu (see
                            // MenuResult.CreateNoUpdateMenuResult), so the stored menu is re-saved
                            // under its old tag with the new expiration, which also puts it back
                            // into memory.
                            if (menuResult.IsUpToDate)
                            {
                                Logger.LogDebug($"MENU CACHE: NOT CHANGED ON SERVER for {restaurantId}, tag: {tag}");
                                await MenuPersistentCacheService.AddAsync(cacheKey, menu, menuResult.ExpirationTime, tag);
                                await MenuMemoryCacheService.AddAsync(cacheKey, menu, menuResult.ExpirationTime, tag);
                                return menu;
                            }

                            // Changed: the server's menu and tag replace the stored ones in both
                            // layers.
                            menu = menuResult.Menu;
                            await MenuPersistentCacheService.AddAsync(cacheKey, menu, menuResult.ExpirationTime, menuResult.Tag);
                            await MenuMemoryCacheService.AddAsync(cacheKey, menu, menuResult.ExpirationTime, menuResult.Tag);

                            Logger.LogDebug($"MENU CACHE: UPDATING for {restaurantId}, new tag: {tag}");
                            return menu;
                        }
                    }

                    // Reached only on a memory hit; every other path returns inside its writer
                    // lock.
                    Logger.LogDebug($"MENU CACHE: OK for {restaurantId}");
                    return menu;
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception exception) when (ErrorResponseHandler.TryHandle(exception, out var error, cancellationToken))
                {
                    error.Rethrow();
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex, ex.FormatForLog($"Failed to fetch full menu, restaurant id={restaurantId}"));
                    throw new MenuException(Strings.Exception_MenuReceivingFailed, ex);
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Follows the same three-step flow as GetMenuAsync, but for a single core menu under a
        /// fixed key, with its own lock, its own cache pair and the core-menu invoker, and no
        /// restaurant id in the request.
        /// </summary>
        public virtual async Task<WelneRo.Framework.Core.Services.Menu.Menu> GetCoreMenuAsync(CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () => {
                try
                {
                    var cacheKey = CoreMenuCacheKey;

                    WelneRo.Framework.Core.Services.Menu.Menu menu;
                    using (await _coreMenuLock.ReaderLockAsync().ConfigureAwait(false))
                    {
                        menu = await CoreMenuMemoryCacheService.GetAsync<WelneRo.Framework.Core.Services.Menu.Menu>(cacheKey);
                    }

                    if (menu == null)
                    {
                        using (await _coreMenuLock.ReaderLockAsync().ConfigureAwait(false))
                        {
                            menu = await CoreMenuPersistentCacheService.GetEvenExpiredAsync<WelneRo.Framework.Core.Services.Menu.Menu>(cacheKey);
                        }

                        if (menu == null)
                        {
                            _connectivityService.CheckConnection();

                            using (await _coreMenuLock.WriterLockAsync().ConfigureAwait(false))
                            {
                                var menuResult = await GetCoreMenuPlatformInvoker.GetCoreMenuAsync(new GetCoreMenuRequest()).ConfigureAwait(false);

                                Logger.LogDebug($"MENU CACHE: CORE MENU RETRIEVED FROM THE SERVER");

                                await CoreMenuPersistentCacheService.AddAsync(cacheKey, menuResult.Menu, menuResult.ExpirationTime, menuResult.Tag);
                                await CoreMenuMemoryCacheService.AddAsync(cacheKey, menuResult.Menu, menuResult.ExpirationTime, menuResult.Tag);
                                menu = menuResult.Menu;

                                return menu;
                            }
                        }

                        string tag;
                        using (await _coreMenuLock.ReaderLockAsync().ConfigureAwait(false))
                        {
                            tag = await CoreMenuPersistentCacheService.GetTagAsync(cacheKey);
                        }

                        using (await _coreMenuLock.WriterLockAsync().ConfigureAwait(false))
                        {
                            // Revalidation sends only the stored tag.
                            var menuResult = await GetCoreMenuPlatformInvoker.GetCoreMenuAsync(new GetCoreMenuRequest(tag)).ConfigureAwait(false);

                            if (menuResult.IsUpToDate)
                            {
                                Logger.LogDebug($"MENU CACHE: CORE MENU NOT CHANGED ON SERVER, tag: " + tag);
                                await CoreMenuPersistentCacheService.AddAsync(cacheKey, menu, menuResult.ExpirationTime, tag);
                                await CoreMenuMemoryCacheService.AddAsync(cacheKey, menu, menuResult.ExpirationTime, tag);
                                return menu;
                            }

                            menu = menuResult.Menu;
                            await CoreMenuPersistentCacheService.AddAsync(cacheKey, menu, menuResult.ExpirationTime, menuResult.Tag);
                            await CoreMenuMemoryCacheService.AddAsync(cacheKey, menu, menuResult.ExpirationTime, menuResult.Tag);

                            Logger.LogDebug($"MENU CACHE: UPDATING CORE MENU, new tag: " + tag);
                            return menu;
                        }
                    }

                    Logger.LogDebug($"MENU CACHE: CORE MENU LOADED");
                    return menu;
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception exception) when (ErrorResponseHandler.TryHandle(exception, out var error, cancellationToken))
                {
                    error.Rethrow();
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex, ex.FormatForLog($"FAILED TO FETCH CORE MENU"));
                    throw new MenuException(Strings.Exception_MenuReceivingFailed, ex);
                }
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Clears restaurant menus, then the core menu, each under its writer lock so no lookup of
        /// that kind runs mid-clear. The first lock is released before the second is taken, so the
        /// two are never held together. Every restaurant's entries go, since each cache service is
        /// cleared whole.
        /// </summary>
        public virtual async Task ClearAsync()
        {
            using (await _menuLock.WriterLockAsync().ConfigureAwait(false))
            {
                await MenuMemoryCacheService.ClearAsync().ConfigureAwait(false);
                await MenuPersistentCacheService.ClearAsync().ConfigureAwait(false);
            }

            using (await _coreMenuLock.WriterLockAsync().ConfigureAwait(false))
            {
                await CoreMenuMemoryCacheService.ClearAsync().ConfigureAwait(false);
                await CoreMenuPersistentCacheService.ClearAsync().ConfigureAwait(false);
            }
        }
    }
}
