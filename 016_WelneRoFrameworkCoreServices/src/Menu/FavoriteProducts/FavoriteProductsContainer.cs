/*
 * Keeps the favorite-products list in the user context store and publishes it as an observable.
 * SetFavoriteProductsAsync writes the list and then pushes it into a subject.
 * FavoriteProductsChanged merges those pushes with a one-time load from the store. Any change of
 * user context, and any change to a different ordering location, clears the list by storing an
 * empty one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.UserContext;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    public class FavoriteProductsContainer : IFavoriteProductsContainer
    {
        /// <summary>
        /// Key under which the list is saved in the user context store.
        /// </summary>
        private const string FavoriteProductsIdentifier = "FavoriteProductsIdentifier";

        private readonly IDisposable _userContextSubscription;
        private readonly IDisposable _orderingStateSubscription;

        /// <summary>
        /// A plain Subject keeps no value of its own; the Replay(1) below gives late subscribers
        /// the latest list.
        /// </summary>
        private readonly Subject<IReadOnlyCollection<FavoriteProduct>> _favoriteProductsBehaviorSubject =
            new Subject<IReadOnlyCollection<FavoriteProduct>>();

        public FavoriteProductsContainer(IUserContextContainer userContextContainer,
            IOrderingStateService orderingStateService)
        {
            UserContextContainer = userContextContainer;
            _userContextSubscription =
                userContextContainer.ContextChanged
                    .Subscribe(OnContextChanged);

            OrderingStateService = orderingStateService;
            // Only the location id is compared, so other ordering-state changes do not clear
            // favorites; a null state maps to a null id.
            _orderingStateSubscription = OrderingStateService.OrderingStateChanged.Select(x => x?.LocationId)
                .DistinctUntilChanged()
                .Subscribe(OnLocationChanged);
            
            // RefCount shares one upstream subscription while subscribers exist, and FromAsync
            // loads from the store each time it reconnects. After an error the stream switches to
            // a single empty list.
            FavoriteProductsChanged =
                _favoriteProductsBehaviorSubject.Merge(
                        Observable.FromAsync(GetFavoriteProductsAsync))
                    .OnErrorResumeNext(Observable.Return<IReadOnlyCollection<FavoriteProduct>>(new List<FavoriteProduct>(0)))
                    .Replay(1).RefCount();
        }

        protected IUserContextContainer UserContextContainer { get; set; }

        protected IOrderingStateService OrderingStateService { get; set; }

        public IObservable<IReadOnlyCollection<FavoriteProduct>> FavoriteProductsChanged { get; }

        public async Task<IReadOnlyCollection<FavoriteProduct>> GetFavoriteProductsAsync()
        {
            var favoriteProducts = await UserContextContainer
                .GetDataAsync<IEnumerable<FavoriteProduct>>(FavoriteProductsIdentifier)
                .ConfigureAwait(false);

            // A missing stored value becomes an empty list.
            return favoriteProducts?.ToList() ?? new List<FavoriteProduct>();
        }

        public async Task SetFavoriteProductsAsync(
            IEnumerable<FavoriteProduct> favoriteProducts)
        {
            // The input is enumerated once, so the stored list and the published list are the same
            // instance.
            var favoriteProductsList = favoriteProducts.ToList();
            await UserContextContainer
                .SetDataAsync(FavoriteProductsIdentifier, favoriteProductsList)
                .ConfigureAwait(false);

            // The list is published only after the store write completes; a failed write publishes
            // nothing.
            _favoriteProductsBehaviorSubject.OnNext(favoriteProductsList);
        }

        private void OnContextChanged(Unit unit)
        {
            // Runs without awaiting, so the subscription callback returns before the clear
            // finishes.
            SetFavoriteProductsAsync(Enumerable.Empty<FavoriteProduct>()).FireAndForget();
        }

        private void OnLocationChanged(long? locationId)
        {
            SetFavoriteProductsAsync(Enumerable.Empty<FavoriteProduct>()).FireAndForget();
        }
    }
}
