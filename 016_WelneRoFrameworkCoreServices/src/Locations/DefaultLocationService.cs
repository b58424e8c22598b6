/*
 * Resolves the current default location for guests and signed-in users, keeps a repository-backed
 * cache in step, and exposes changes as an observable. Each public call first asks the user
 * service whether the user is a guest. Guests resolve locations by id through the location
 * service, and signed-in users go through the remote invoker. Results are written back through the
 * repository, which also feeds the change stream. Failures pass through the error response handler
 * and the virtual OnError hooks, which log them and then return null, rethrow, or wrap the failure
 * in a DefaultLocationException.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.User;
using Microsoft.Extensions.Logging;
using static WelneRo.Framework.Infrastructure.Utils.ExceptionExtensions;
using WelneRo.Framework.Logging;

namespace WelneRo.Framework.Core.Services.Locations
{
    public class DefaultLocationService : IDefaultLocationService
    {
        #region Constructors

        public DefaultLocationService(
            IDefaultLocationRepository defaultLocationRepository,
            ILocationService locationService,
            IDefaultLocationInvoker defaultLocationInvoker,
            IUserService userService,
            ErrorResponseHandler.IErrorResponseHandler errorResponseHandler,
            Microsoft.Extensions.Logging.ILoggerFactory loggerFactory)
        {
            DefaultLocationRepository = defaultLocationRepository;
            LocationService = locationService;
            DefaultLocationInvoker = defaultLocationInvoker;
            UserService = userService;
            ErrorResponseHandler = errorResponseHandler;
            Logger = loggerFactory.CreateLogger<DefaultLocationService>();
            // Each subscription runs a forced sync read. A failure or null result from that read
            // is dropped rather than ending the stream. The repository's stream is merged in,
            // which carries the last replayed value, later writes, and nulls on user context
            // changes. Those nulls are not filtered, and a subscriber may see the same location
            // more than once.
            DefaultLocationChanged = Observable.FromAsync(() => GetDefaultLocationAsync(true))
                .OnErrorResumeNext(Observable.Return<Location>(null))
                .Where(x => x != null)
                .Merge(DefaultLocationRepository.DefaultLocationChanged);
        }

        #endregion

        #region IDefaultLocationService impl
        
        /// <inheritdoc/>
        public IObservable<Location> DefaultLocationChanged { get; }

        /// <inheritdoc/>
        public virtual async Task<Location> GetDefaultLocationAsync
        (
            bool forceSync = false,
            CancellationToken cancellationToken = default
        )
        {
            try
            {
                cancellationToken.ThrowIfCancellationRequested();
                var isGuest = await IsGuestAsync().ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();

                // Guests and signed-in users take separate paths, and both can write back to the
                // cache.
                return isGuest
                    ? await GetDefaultLocationFromGuestAsync(forceSync, cancellationToken).ConfigureAwait(false)
                    : await GetDefaultLocationFromUserAsync(forceSync).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // If the token was canceled, this throws OperationCanceledException in place of
                // the caught error, so a cancellation never turns into a location failure or a
                // null result.
                cancellationToken.ThrowIfCancellationRequested();
                // A no-content response comes back as null instead of an exception, and other
                // errors leave this method as thrown by the hook.
                return await GetDefaultLocationOnErrorAsync(ex, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <inheritdoc/>
        public virtual async Task SetDefaultLocationAsync
        (
            long locationId,
            CancellationToken cancellationToken = default
        )
        {
            try
            {
                Location defaultLocation;
                cancellationToken.ThrowIfCancellationRequested();
                var isGuest = await IsGuestAsync().ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();

                if (isGuest)
                {
                    // For a guest nothing is set remotely: the location is looked up by id and
                    // only cached locally.
                    defaultLocation = await GetDefaultLocationForGuestAsync(locationId, cancellationToken).ConfigureAwait(false);
                }
                else
                {
                    // For a signed-in user the invoker sets the default remotely, and the location
                    // it returns is what gets cached.
                    defaultLocation = await DefaultLocationInvoker.SetDefaultLocationAsync(locationId, cancellationToken)
                        .ConfigureAwait(false);
                }

                cancellationToken.ThrowIfCancellationRequested();
                // The cache is updated only after the remote or lookup step succeeds, so a failure
                // leaves the previous cached default in place.
                await UpdateCacheDefaultLocationAsync(defaultLocation).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await SetDefaultLocationOnErrorAsync(locationId, ex, cancellationToken).ConfigureAwait(false);
                // The hook logs the failure and may throw a translated exception. If it returns
                // instead, the original exception still reaches the caller.
                throw;
            }
        }

        /// <summary>
        /// Handles an exception that could be thrown during GetDefaultLocationAsync.
        /// </summary>
        /// <param name="exception">The exception to handle.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>The async task.</returns>
        protected virtual async Task<Location> GetDefaultLocationOnErrorAsync(Exception exception, 
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                // HandleErrorAsync is called for what it throws, and the catches below sort that
                // exception.
                await HandleErrorAsync(exception, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation passes through without logging or wrapping.
                ex.Rethrow();
            }
            catch (NoContentResponseException)
            {
                // A no-content response becomes a null location, which GetDefaultLocationAsync
                // returns to its caller.
                return null;
            }
            catch (DomainException ex)
            {
                // Domain exceptions are logged and propagated unchanged.
                Logger.LogError(ex, ex.FormatForLog("Failed to get default location", nameof(GetDefaultLocationOnErrorAsync)));
                ex.Rethrow();
            }
            catch (Exception ex)
            {
                // Any other exception is logged and wrapped, with the original kept as the inner
                // exception.
                Logger.LogError(ex, ex.FormatForLog("Failed to get default location", nameof(GetDefaultLocationOnErrorAsync)));
                throw new DefaultLocationException(Strings.Exception_GetDefaultLocation_Failed, ex);
            }

            // This is reached only if HandleErrorAsync completes without throwing. The original
            // exception is then surfaced, and the throw statement ensures no path ends without a
            // value.
            exception.Rethrow();
            throw exception;
        }

        /// <summary>
        /// Handles an exception that could be thrown during SetDefaultLocationAsync.
        /// </summary>
        /// <param name="exception">The exception to handle.</param>
        /// <param name="locationId">The location identifier.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>The async task.</returns>
        protected virtual async Task SetDefaultLocationOnErrorAsync(long locationId, 
            Exception exception,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                // Same sorting as the get hook, but with no separate no-content case.
                await HandleErrorAsync(exception, cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException ex)
            {
                ex.Rethrow();
            }
            catch (DomainException ex)
            {
                Logger.LogError(ex, ex.FormatForLog($"Failed to set default location id = '{locationId}'",
                    nameof(SetDefaultLocationOnErrorAsync)));
                ex.Rethrow();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex,
                    ex.FormatForLog($"Failed to set default location id = '{locationId}'",
                        nameof(SetDefaultLocationOnErrorAsync)));
                // Non-domain failures are wrapped with the set-specific message and the original
                // as the inner exception.
                throw new DefaultLocationException(Strings.Exception_SetDefaultLocation_Failed, ex);
            }
        }

        protected virtual Task<bool> HandleErrorAsync(Exception exception, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // TryHandle may map the raw exception to a different newException.
            var wasHandled = ErrorResponseHandler.TryHandle(exception, out var newException, cancellationToken);
            cancellationToken.ThrowIfCancellationRequested();

            // An unhandled error rethrows the original exception, and a handled one rethrows the
            // mapped exception.
            if (!wasHandled)
            {
                exception.Rethrow();
            }
            else
            {
                newException.Rethrow();
            }

            // Completes synchronously; a result is produced only if the Rethrow call does not
            // throw.
            return Task.FromResult(wasHandled);
        }

        #endregion

        #region Properties

        protected IDefaultLocationRepository DefaultLocationRepository { get; }

        protected ILocationService LocationService { get; }

        protected IDefaultLocationInvoker DefaultLocationInvoker { get; }

        protected IUserService UserService { get; }

        protected ErrorResponseHandler.IErrorResponseHandler ErrorResponseHandler { get; }

        protected Microsoft.Extensions.Logging.ILogger Logger { get; }
        #endregion

        #region Methods

        protected async Task<bool> IsGuestAsync()
        {
            return await UserService.IsGuestAsync().ConfigureAwait(false);
        }

        protected async Task<Location> GetDefaultLocationFromUserAsync(bool forceSync = false, 
            CancellationToken cancellationToken = default)
        {
            Location defaultLocation = null;
            cancellationToken.ThrowIfCancellationRequested();

            // A forced sync skips the cache entirely.
            if (!forceSync)
            {
                defaultLocation = await GetFromCacheDefaultLocationAsync().ConfigureAwait(false);
            }

            // A cache miss or a forced sync both fetch from the remote. For example, with
            // forceSync false and a cached location, that location is returned with no network
            // call.
            if (defaultLocation == null)
            {
                Logger.LogDebug("Fetching remote default location...");
                defaultLocation = await FetchDefaultLocationInfoAsync(cancellationToken)
                    .ConfigureAwait(false);
                // Writing the fetched value back stores it and, if it differs from the cached
                // value, emits it on the repository's change stream.
                await UpdateCacheDefaultLocationAsync(defaultLocation).ConfigureAwait(false);
            }

            return defaultLocation;
        }

        protected async Task<Location> GetDefaultLocationFromGuestAsync
        (
            bool forceSync = false,
            CancellationToken cancellationToken = default
        )
        {
            cancellationToken.ThrowIfCancellationRequested();
            // Guests always start from the cache; there is no remote default fetch on this path.
            var defaultLocation = await GetFromCacheDefaultLocationAsync().ConfigureAwait(false);
            
            // A forced sync refreshes only when the cached location has LocationInfo, by
            // re-reading that id. A guest with nothing cached gets null even when forced.
            if (forceSync && defaultLocation != null && defaultLocation.LocationInfo != null)
            {
                defaultLocation = await GetDefaultLocationForGuestAsync(defaultLocation.LocationInfo.LocationId, cancellationToken)
                    .ConfigureAwait(false);
                await UpdateCacheDefaultLocationAsync(defaultLocation).ConfigureAwait(false);
            }

            return defaultLocation;
        }

        protected async Task<Location> GetFromCacheDefaultLocationAsync()
        {
            var location = await DefaultLocationRepository.GetDefaultLocationAsync().ConfigureAwait(false);
            // Logs only whether a cached value exists, not its contents.
            Logger.LogDebug($"Cached default location is " + (location != null ? "found" : "not found"));
            return location;
        }

        protected async Task UpdateCacheDefaultLocationAsync(Location defaultLocation)
        {
            // The repository writes and notifies only when the value differs from what it already
            // holds, so repeating an unchanged location emits nothing.
            await DefaultLocationRepository.SetDefaultLocationAsync(defaultLocation).ConfigureAwait(false);
        }

        protected async Task<Location> GetDefaultLocationForGuestAsync(long locationId, 
            CancellationToken cancellationToken = default)
        {
            // Used for guests both when setting a default and when refreshing a cached one.
            return await LocationService.GetLocationByIdAsync(locationId, cancellationToken)
                .ConfigureAwait(false);
        }

        private async Task<Location> FetchDefaultLocationInfoAsync(CancellationToken cancellationToken = default)
        {
            // Remote default for signed-in users, used on a cache miss or a forced sync.
            return await DefaultLocationInvoker.GetDefaultLocationAsync(cancellationToken)
                .ConfigureAwait(false);
        }

        #endregion
    }
}
