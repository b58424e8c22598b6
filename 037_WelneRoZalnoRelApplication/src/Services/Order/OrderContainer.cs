/*
 * Keeps the app's order state in one place: the cart id, the current cart, tip info, rewards,
 * upsell flags and ids, and the user's wanted pickup time. The cart id is kept in secure storage
 * and cached in a field, while the other values are serialized into preferences. The cart object
 * is held only in memory, as the latest value of a behavior subject that feeds CartChanged. Most
 * public methods run on the thread pool under one shared async reader/writer lock, rewards use a
 * second lock, and GetUpsellItemIdsAsync takes none, which lets locked writers call it.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using WelneRo.Framework.Serialization;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;
using Nito.AsyncEx;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.ZalnoRel.Application.Services.Order
{
    /// <inheritdoc cref="IOrderContainer" />
    public class OrderContainer : IOrderContainer
    {
        /// <summary>
        ///     Cart Key Id
        /// </summary>
        private const string CartIdKey = "CartId";
        /// <summary>
        /// Preference keys for the values stored in preferences rather than secure storage; all but
        /// the upsell flag are stored as serialized strings.
        /// </summary>
        private const string TipInfoKey = "TipInfo";
        private const string RewardsKey = "Rewards";
        private const string UpsellsAlreadyShownKey = "UpsellsAlreadyShown";
        private const string UpsellItemIdsKey = "UpsellItemIds";
        private const string UserPickupTimeWantedKey = "UserPickupTimeWanted";

        private readonly ISecureStorage _secureStorage;
        private readonly IPreferences _preference;

        // SecureStorage cannot be updated frequently so cache data is used instead
        private string _cartId;
        /// <summary>
        /// Last deserialized tip info; GetTipInfoAsync returns it when the preference is empty, and
        /// only a null SetTipInfoAsync call clears it.
        /// </summary>
        private TipInfo _tipInfo;
        /// <summary>
        /// Last deserialized pickup time, kept the same way as the tip info.
        /// </summary>
        private UserPickupTimeWanted _userPickupTimeWanted;

        /// <summary>
        /// Guards the cart id, cart, tip, upsell and pickup-time operations: any number of readers
        /// may hold it together, while a writer holds it alone.
        /// </summary>
        private readonly AsyncReaderWriterLock _lock = new AsyncReaderWriterLock();
        /// <summary>
        /// Rewards have their own lock, so reading or writing rewards never waits on the cart lock.
        /// </summary>
        private readonly AsyncReaderWriterLock _rewardsLock = new AsyncReaderWriterLock();

        public OrderContainer(ISecureStorage secureStorage, IPreferences preferences)
        {
            _secureStorage = secureStorage;
            _preference = preferences;
        }

        /// <summary>
        /// Starts with null, so a new CartChanged subscriber gets null at once; the subject is also
        /// the only place the cart object itself is kept.
        /// </summary>
        private readonly System.Reactive.Subjects.BehaviorSubject<Cart> _cartSubject = new System.Reactive.Subjects.BehaviorSubject<Cart>(null);
        /// <summary>
        /// DistinctUntilChanged drops a value equal to the one before it under Cart's default
        /// equality, so two null notifications in a row reach subscribers once.
        /// </summary>
        public IObservable<Cart> CartChanged => _cartSubject.AsObservable().DistinctUntilChanged();

        /// <summary>
        /// Fills the cart id cache from secure storage so later reads can use the field.
        /// </summary>
        public async Task InitializeAsync()
        {
            await GetCartIdAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Takes the writer lock here; the internal method takes none, which lets SetCartAsync call
        /// it while it already holds the lock.
        /// </summary>
        public async Task SetCartIdAsync(string cartId, bool persist)
        {
            await Task.Run(async () =>
            {
                using (await _lock.WriterLockAsync())
                {
                    await SetCartIdInternalAsync(cartId, persist).ConfigureAwait(false);
                }
            }).ConfigureAwait(false);
        }

        private async Task SetCartIdInternalAsync(string cartId, bool persist)
        {
            await Task.Run(async () =>
            {
                // Blank ids become null, so "  " counts as no cart and, when persisted, removes
                // the stored key.
                _cartId = string.IsNullOrWhiteSpace(cartId) ? null : cartId;

                // Notify without cart
                _cartSubject.OnNext(null);

                // Without persist only the field changes; after SetCartIdAsync(null, false),
                // GetCartIdAsync sees the null field and reloads whatever id secure storage still
                // holds.
                if (!persist)
                {
                    return;
                }

                if (_cartId != null)
                {
                    await _secureStorage.SetAsync(CartIdKey, _cartId).ConfigureAwait(false);
                }
                else
                {
                    _secureStorage.Remove(CartIdKey);
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Loads lazily: while the field is null, each call reads secure storage, and the result is
        /// null when nothing is stored.
        /// </summary>
        public async Task<string> GetCartIdAsync()
        {
            return await Task.Run(async () =>
            {
                using (await _lock.ReaderLockAsync())
                {
                    if (_cartId == null)
                    {
                        _cartId = await _secureStorage.GetAsync(CartIdKey).ConfigureAwait(false);
                    }
                    return _cartId;
                }
            }).ConfigureAwait(false);
        }

        public async Task<bool> IsCartIdCreatedAsync()
        {
            return await Task.Run(async () =>
            {
                using (await _lock.ReaderLockAsync())
                {
                    // A cached non-blank id answers without reading storage.
                    if (!string.IsNullOrWhiteSpace(_cartId))
                    {
                        return true;
                    }

                    // Reads secure storage directly under the reader lock already held.
                    if (_cartId == null)
                    {
                        _cartId = await _secureStorage.GetAsync(CartIdKey).ConfigureAwait(false);
                    }
                    // A stored value that is empty or whitespace still counts as no cart.
                    return !string.IsNullOrWhiteSpace(_cartId);
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Clears both the cache and secure storage, unlike SetCartIdAsync with persist false, and
        /// tells subscribers there is no cart.
        /// </summary>
        public async Task DeleteOrderInfoAsync()
        {
            await Task.Run(async () =>
            {
                using (await _lock.WriterLockAsync())
                {
                    _cartId = null;

                    _secureStorage.Remove(CartIdKey);

                    // Notify without cart
                    _cartSubject.OnNext(null);
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Subscribers see two values: null from the id update, then the cart; e.g. a cart with Id
        /// "a1" and persist true caches and stores "a1", emits null, then emits the cart.
        /// </summary>
        public async Task SetCartAsync(Cart cart, bool persist)
        {
            await Task.Run(async () =>
            {
                using (await _lock.WriterLockAsync())
                {
                    // A null cart passes a null id, which clears the cached id and, when
                    // persisted, the stored one.
                    await SetCartIdInternalAsync(cart?.Id, persist).ConfigureAwait(false);
                    _cartSubject.OnNext(cart);
                }
            }).ConfigureAwait(false);
        }

        public async Task<Cart> GetCartAsync()
        {
            return await Task.Run(async () =>
            {
                using (await _lock.ReaderLockAsync())
                {
                    // Reads the subject's latest value, which is null before any cart is set and
                    // after each id change or delete.
                    _cartSubject.TryGetValue(out var cart);
                    return cart;
                }
            }).ConfigureAwait(false);
        }

        public async Task<TipInfo> GetTipInfoAsync()
        {
            return await Task.Run(async () =>
            {
                using (await _lock.ReaderLockAsync())
                {
                    // Reads with an empty default, so a missing key leaves the cached field as it
                    // was.
                    var tipInfo = _preference.Get(TipInfoKey, string.Empty);
                    if (!string.IsNullOrWhiteSpace(tipInfo))
                    {
                        _tipInfo = tipInfo.Deserialize<TipInfo>();
                    }
                    return _tipInfo;
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// A non-null value is written only to preferences; the field is refreshed by the next
        /// GetTipInfoAsync.
        /// </summary>
        public async Task SetTipInfoAsync(TipInfo tipInfo)
        {
            await Task.Run(async () =>
            {
                using (await _lock.WriterLockAsync())
                {
                    if (tipInfo == null)
                    {
                        _tipInfo = null;
                        _preference.Remove(TipInfoKey);
                    }
                    else
                    {
                        var serializedTipInfo = tipInfo.Serialize();
                        _preference.Set(TipInfoKey, serializedTipInfo);
                    }
                }
            }).ConfigureAwait(false);
        }

        public async Task<IReadOnlyCollection<RewardModel>> GetRewardsAsync()
        {
            return await Task.Run(async () =>
            {
                // Deserializes the stored string on every call; nothing is cached for rewards.
                using (await _rewardsLock.ReaderLockAsync().ConfigureAwait(false))
                {
                    return FrameworkJsonSerializer.Deserialize<List<RewardModel>>(_preference.Get(RewardsKey, string.Empty));
                }
            }).ConfigureAwait(false);
        }

        public async Task SetRewardsAsync(IEnumerable<RewardModel> rewards)
        {
            await Task.Run(async () =>
            {
                using (await _rewardsLock.WriterLockAsync().ConfigureAwait(false))
                {
                    // Null removes the key instead of storing a serialized null.
                    if (rewards != null)
                    {
                        var serializedRewards = FrameworkJsonSerializer.Serialize(rewards);
                        _preference.Set(RewardsKey, serializedRewards);
                    }
                    else
                    {
                        _preference.Remove(RewardsKey);
                    }
                }
            }).ConfigureAwait(false);
        }

        public async Task<bool> AreUpsellsAlreadyShownAsync()
        {
            return await Task.Run(async () =>
            {
                using (await _lock.ReaderLockAsync())
                {
                    // Returns false when the flag was never set or was removed.
                    return _preference.Get(UpsellsAlreadyShownKey, false);
                }
            }).ConfigureAwait(false);
        }

        public async Task MarkUpsellsAsAlreadyShownAsync(bool shown)
        {
            await Task.Run(async () =>
            {
                using (await _lock.WriterLockAsync())
                {
                    // Passing false removes the key rather than storing false, and reads give
                    // false either way.
                    if (shown)
                    {
                        _preference.Set(UpsellsAlreadyShownKey, shown);
                    }
                    else
                    {
                        _preference.Remove(UpsellsAlreadyShownKey);
                    }
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Reads, changes and rewrites the list under the writer lock so concurrent adds don't
        /// overwrite each other; duplicates are kept, so adding 7 twice stores [7, 7].
        /// </summary>
        public async Task AddUpsellItemIdAsync(long id)
        {
            await Task.Run(async () =>
            {
                using (await _lock.WriterLockAsync())
                {
                    var currentList = await GetUpsellItemIdsAsync();
                    currentList.Add(id);

                    var serializedUpsellsIdsList = FrameworkJsonSerializer.Serialize(currentList);

                    _preference.Set(UpsellItemIdsKey, serializedUpsellsIdsList);
                }
            }).ConfigureAwait(false);
        }

        public async Task RemoveUpsellItemIdAsync(long id)
        {
            await Task.Run(async () =>
            {
                using (await _lock.WriterLockAsync())
                {
                    var currentList = await GetUpsellItemIdsAsync();
                    // List.Remove drops only the first match, so removing 7 from [7, 7] leaves
                    // [7]; a missing id leaves the list unchanged but it is still written back.
                    currentList.Remove(id);

                    var serializedUpsellsIdsList = FrameworkJsonSerializer.Serialize(currentList);

                    _preference.Set(UpsellItemIdsKey, serializedUpsellsIdsList);
                }
            }).ConfigureAwait(false);
        }

        public async Task RemoveAllUpsellItemIds()
        {
            await Task.Run(async () =>
            {
                using (await _lock.WriterLockAsync())
                {
                    _preference.Remove(UpsellItemIdsKey);
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Takes no lock, so the add and remove methods can call it under the writer lock; a
        /// missing or blank value, or one that deserializes to null, gives a new empty list.
        /// </summary>
        public async Task<List<long>> GetUpsellItemIdsAsync()
        {
            return await Task.Run(async () =>
            {
                var lastUpsellsIdsList = _preference.Get(UpsellItemIdsKey, string.Empty);
                if (!string.IsNullOrWhiteSpace(lastUpsellsIdsList))
                {
                    var result = lastUpsellsIdsList.Deserialize<List<long>>();
                    if (result != null)
                    {
                        return result;
                    }
                }

                return new List<long>();
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Like SetTipInfoAsync, only a null value clears the cached field; a non-null value is
        /// read back on the next get.
        /// </summary>
        public async Task SetUserPickupTimeWantedAsync(UserPickupTimeWanted timeWanted)
        {
            await Task.Run(async () =>
            {
                using (await _lock.WriterLockAsync())
                {
                    if (timeWanted == null)
                    {
                        _userPickupTimeWanted = null;
                        _preference.Remove(UserPickupTimeWantedKey);
                    }
                    else
                    {
                        var serializedTimeWanted = timeWanted.Serialize();
                        _preference.Set(UserPickupTimeWantedKey, serializedTimeWanted);
                    }
                }
            }).ConfigureAwait(false);
        }

        public async Task<UserPickupTimeWanted> GetUserPickupTimeWantedAsync()
        {
            return await Task.Run(async () =>
            {
                using (await _lock.ReaderLockAsync())
                {
                    // Reads with an empty default, so a missing key returns the last cached value.
                    var lastSelectedTimeWanted = _preference.Get(UserPickupTimeWantedKey, string.Empty);
                    if (!string.IsNullOrWhiteSpace(lastSelectedTimeWanted))
                    {
                        _userPickupTimeWanted = lastSelectedTimeWanted.Deserialize<UserPickupTimeWanted>();
                    }
                    return _userPickupTimeWanted;
                }
            }).ConfigureAwait(false);
        }
    }
}
