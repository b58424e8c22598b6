/*
 * Keeps the user's curbside car list, combining a persistent memory cache with platform invokers
 * that talk to the user's profile. Guests are served only from the cache, read even when expired;
 * signed-in users read unexpired entries and reach the platform through invokers for saved adds,
 * cache misses and removals. Each operation builds a new CarsState, writes it to the cache under
 * one fixed key unless an add is not saved, and pushes it through a replay subject behind
 * CarsStateChanged. A change of user context drops the cached entry and publishes null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.Infrastructure.Cache;
using WelneRo.Framework.Infrastructure.Cache.CacheFactory;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Curbside {
    public class CurbsideService : ICurbsideService {

        private const string CurbsideServiceKey = "CurbsideServiceKey";

        private readonly IGetCarsInvoker _getCarsInvoker;
        private readonly IAddCarInvoker _addCarInvoker;
        private readonly IRemoveCarInvoker _removeCarInvoker;
        private readonly ICacheService _cacheService;
        private readonly ILogger _logger;
        private readonly IUserService _userService;

        private IDisposable _userContextSubscription;
        /// <summary>
        /// Replays the most recent state to each new subscriber, so a late listener still gets the
        /// current cars or the null published after a context change.
        /// </summary>
        private readonly ISubject<CarsState> _stateSubject = new ReplaySubject<CarsState>(1);

        /// <summary>
        /// Lifetime of cached entries; once it passes, signed-in reads miss and GetCarsAsync
        /// refetches, while guest reads still return the expired entry. Subclasses can change it.
        /// </summary>
        protected TimeSpan ExpirationTime { get; set; } = TimeSpan.FromDays(1);

        public CurbsideService(
            IGetCarsInvoker getCarsInvoker,
            IAddCarInvoker addCarInvoker,
            IRemoveCarInvoker removeCarInvoker,
            ICacheFactory cacheFactory,
            ILoggerFactory loggerFactory,
            IUserService userService,
            IUserContextContainer userContextContainer) {

            Guard.NotNull(getCarsInvoker, nameof(getCarsInvoker));
            Guard.NotNull(addCarInvoker, nameof(addCarInvoker));
            Guard.NotNull(removeCarInvoker, nameof(removeCarInvoker));
            Guard.NotNull(cacheFactory, nameof(cacheFactory));
            Guard.NotNull(loggerFactory, nameof(loggerFactory));
            Guard.NotNull(userService, nameof(userService));
            Guard.NotNull(userContextContainer, nameof(userContextContainer));

            _getCarsInvoker = getCarsInvoker;
            _addCarInvoker = addCarInvoker;
            _removeCarInvoker = removeCarInvoker;

            // One persistent memory cache instance, named by the same constant later used as the
            // entry key, holds the whole car list.
            _cacheService = cacheFactory.CreatePersistentMemoryCacheService(CurbsideServiceKey);
            _logger = loggerFactory.CreateLogger<CurbsideService>();

            _userService = userService;

            // The subscription is kept for the service's lifetime; every context change clears the
            // cached cars.
            _userContextSubscription = userContextContainer.ContextChanged.Subscribe(OnContextChanged);
        }

        /// <summary>
        /// Occurs when <see cref="CarsState"/> changes i.e. cars were updated
        /// </summary>
        public IObservable<CarsState> CarsStateChanged => _stateSubject.AsObservable ().Publish ().RefCount ();

        /// <summary>
        /// Adds car to user's cars
        /// </summary>
        /// <returns>Current <see cref="CarsState"/>.</returns>
        public async Task<CarsState> AddCarAsync(AddCarRequest request, CancellationToken cancellationToken) {
            try {
                var addingCar = request.Car;
                var savePersistantly = request.ShouldSaveToProfile;
                // Guest status is checked on every call, so a sign-in or sign-out between calls
                // changes which path is taken.
                var isGuest = await _userService.IsGuestAsync().ConfigureAwait(false);
                var key = GenerateCacheKey(CurbsideServiceKey);
                var updatedCars = new List<Car>();
                if (isGuest) {
                    // Expired entries are still read here, because for guests the cache is the
                    // only copy of the list.
                    var state = await _cacheService.GetEvenExpiredAsync<CarsState>(key).ConfigureAwait(false);
                    if (state != null) {
                        updatedCars.AddRange(state.Cars);
                    }
                    updatedCars.Add(addingCar);
                } else {
                    var state = await _cacheService.GetAsync<CarsState>(key).ConfigureAwait(false);
                    if (state != null) {
                        updatedCars.AddRange(state.Cars);
                    }
                    // Saving to the profile returns the invoker's full list, which replaces the
                    // cached list rather than being merged with it; otherwise the car is appended
                    // locally.
                    if (savePersistantly) {
                        var cars = await _addCarInvoker.CallAddCarAsync(addingCar, cancellationToken).ConfigureAwait(false);
                        updatedCars.Clear();
                        updatedCars.AddRange(cars);
                    } else {
                        updatedCars.Add(addingCar);
                    }
                }
                var updatedCarsState = new CarsState(updatedCars);
                // The last argument skips the cache write when the car is not saved to the
                // profile, for guests too, so such a car is published to listeners but not stored.
                await SetStateAsync(key, updatedCarsState, ExpirationTime, savePersistantly)
                        .ConfigureAwait(false);
                return updatedCarsState;
            } catch (OperationCanceledException) {
                throw;
            } catch (Exception ex) {
                _logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to add car"));
                throw new CurbsideException("Can not add car.", ex);
            }
        }

        /// <summary>
        /// Gets car state
        /// </summary>
        /// <returns>Current <see cref="CarsState"/>.</returns>
        public async Task<CarsState> GetCarsAsync(CancellationToken cancellationToken) {
            try {
                var result = new List<Car>();
                var key = GenerateCacheKey(CurbsideServiceKey);
                var isGuest = await _userService.IsGuestAsync().ConfigureAwait(false);
                if (isGuest) {
                    var state = await _cacheService.GetEvenExpiredAsync<CarsState>(key).ConfigureAwait(false);
                    if (state != null) {
                        result.AddRange(state.Cars);
                    }
                } else {
                    var state = await _cacheService.GetAsync<CarsState>(key).ConfigureAwait(false);
                    if (state != null) {
                        result.AddRange(state.Cars);
                    } else {
                        // On a miss, including an expired entry, the list is fetched through the
                        // get invoker; a null result leaves an empty state, which is then cached.
                        var cars = await FetchCarsAsync(cancellationToken).ConfigureAwait(false);
                        if (cars != null) {
                            result.AddRange(cars);
                        }
                    }
                }
                var updatedCarsState = new CarsState(result);
                // Even a state just read from the cache is written back and republished, so every
                // read also notifies CarsStateChanged subscribers.
                await SetStateAsync(key, updatedCarsState, ExpirationTime)
                        .ConfigureAwait(false);
                return updatedCarsState;
            } catch (OperationCanceledException) {
                throw;
            } catch (Exception ex) {
                _logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to get cars"));
                throw new CurbsideException("Can not load cars.", ex);
            }
        }

        /// <summary>
        /// Removes a car from user's cars
        /// </summary>
        /// <returns>Current <see cref="CarsState"/>.</returns>
        public async Task<CarsState> RemoveCarAsync(RemoveCarRequest request, CancellationToken cancellationToken) {
            try {
                var removingCar = request.Car;
                var isGuest = await _userService.IsGuestAsync().ConfigureAwait(false);
                var key = GenerateCacheKey(CurbsideServiceKey);
                var updatedCars = new List<Car>();
                if (isGuest) {
                    var state = await _cacheService.GetEvenExpiredAsync<CarsState>(key)
                        .ConfigureAwait(false);
                    // A guest car is matched by make, model and color only; the first match is the
                    // one chosen.
                    var carToRemove = state?.Cars.FirstOrDefault(item =>
                        item.Make == removingCar.Make &&
                        item.Model == removingCar.Model &&
                        item.Color == removingCar.Color);
                    // If no car matches, the cached list is kept as it is.
                    if (carToRemove != null) {
                        // Except removes every element equal to the match and yields the rest once
                        // each, under Car's own equality.
                        var cars = state.Cars.Except(new[] { carToRemove });
                        updatedCars.AddRange(cars);
                    } else if (state != null) {
                        updatedCars.AddRange(state.Cars);
                    }
                } else {
                    // Signed-in removals always go through the remove invoker, and its returned
                    // list replaces the local one without consulting the cache.
                    var cars = await _removeCarInvoker.CallRemoveCarAsync(removingCar, cancellationToken).ConfigureAwait(false);
                    updatedCars.Clear();
                    updatedCars.AddRange(cars);
                }
                var updatedCarsState = new CarsState(updatedCars);
                await SetStateAsync(key, updatedCarsState, ExpirationTime)
                        .ConfigureAwait(false);
                return updatedCarsState;
            } catch (OperationCanceledException) {
                throw;
            } catch (Exception ex) {
                _logger.LogError(ex, ex.FormatForLog(messageHeader: "Failed to remove car"));
                throw new CurbsideException("Can not remove car.", ex);
            }
        }

        private async Task<IEnumerable<Car>> FetchCarsAsync(CancellationToken cancellationToken = default) {
            return await _getCarsInvoker.CallGetCarsAsync(cancellationToken).ConfigureAwait(false);
        }

        private string GenerateCacheKey(string id) {
            return id ?? "";
        }

        /// <summary>
        /// Writes to the cache first, then publishes, so a subscriber reacting to the new state can
        /// already read it from the cache.
        /// </summary>
        private async Task SetStateAsync(string id, CarsState state, TimeSpan expirationTime, bool saveToCache = true) {
            if (saveToCache) {
                await _cacheService.AddAsync<CarsState>(id, state, expirationTime)
                    .ConfigureAwait(false);
            }
            _stateSubject.OnNext(state);
        }

        private void OnContextChanged (System.Reactive.Unit obj) {
            // The cached list belongs to the previous user, so it is dropped and null is published
            // to tell subscribers there is no current state.
            _cacheService.RemoveAsync (GenerateCacheKey (CurbsideServiceKey));
            _stateSubject.OnNext (null);
        }
    }
}
