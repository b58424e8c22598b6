/*
 * Builds the grouped product list shown for an order and routes each item's duplicate, edit,
 * delete and favorite actions to an edit interactor. Init subscribes to an order stream and a
 * favorites stream; InitReadonly subscribes to the order stream only. Each new order or favorites
 * list rebuilds every group from the latest order, marking items that match a favorite. A
 * combo-bundle product becomes one group, headed by the bundle with its products below. Each other
 * product gets its own group with an empty header. The readonly factory creates no interactor, so
 * its instance is started with InitReadonly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.EmptySectionHeader;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
    public class OrderProductsViewModel : ViewModel
    {
        /// <summary>
        /// Set only by the editable constructor; it stays null in readonly instances.
        /// </summary>
        private readonly IEditProductInteractor _editProductInteractor;

        /// <summary>
        /// Latest order from the stream. A favorites change rebuilds the list from it, and the item
        /// actions pass it to the interactor.
        /// </summary>
        private Order _order;

        /// <summary>
        /// Created once. Rebuilds clear or replace its contents in place, so views bound to this
        /// instance keep seeing updates.
        /// </summary>
        private ObservableCollection<GroupingObservableCollection> _orderProductItems =
            new ObservableCollection<GroupingObservableCollection>();

        private bool _isReadonly;
        private bool _isProductFavoritingEnabled;

        /// <summary>
        /// Starts empty, so items built before the first favorites arrive are all marked not
        /// favorite. Readonly instances never receive favorites.
        /// </summary>
        private IReadOnlyCollection<FavoriteProduct> _favoriteProducts = new List<FavoriteProduct>();

        protected OrderProductsViewModel(IEditProductInteractor editProductInteractor, bool enableProductCustomTag)
        {
            _editProductInteractor = editProductInteractor;
            EnableProductCustomTag = enableProductCustomTag;
        }

        protected OrderProductsViewModel(bool enableProductCustomTag)
        {
            // Readonly instances start with IsReadonly true, which also makes IsFavoriteAvailable
            // false.
            IsReadonly = true;
            EnableProductCustomTag = enableProductCustomTag;
        }

        public ObservableCollection<GroupingObservableCollection> OrderProductItems
        {
            get => _orderProductItems;
            private set
            {
                if (Equals(OrderProductItems, value))
                {
                    return;
                }

                _orderProductItems = value;
                RaisePropertyChanged();
            }
        }

        public bool IsReadonly
        {
            get => _isReadonly;
            set
            {
                if (_isReadonly == value)
                {
                    return;
                }

                _isReadonly = value;
                // IsFavoriteAvailable is derived from this flag, so its change is announced as
                // well.
                RaisePropertyChanged(nameof(IsFavoriteAvailable));
                RaisePropertyChanged();
            }
        }

        public bool IsProductFavoritingEnabled
        {
            get => _isProductFavoritingEnabled;
            set
            {
                if (_isProductFavoritingEnabled == value)
                {
                    return;
                }

                _isProductFavoritingEnabled = value;
                RaisePropertyChanged(nameof(IsFavoriteAvailable));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// True only for editable lists with favoriting on. For example, IsReadonly false with
        /// IsProductFavoritingEnabled true gives true; any other pair gives false.
        /// </summary>
        public bool IsFavoriteAvailable => !IsReadonly && IsProductFavoritingEnabled;

        public bool EnableProductCustomTag { get; }

        /// <summary>
        /// Only ever assigned a fresh list from ToList, so Equals, which compares references here,
        /// lets every new favorites list raise a change.
        /// </summary>
        private IReadOnlyCollection<FavoriteProduct> FavoriteProducts
        {
            get => _favoriteProducts;
            set
            {
                if (Equals(FavoriteProducts, value))
                {
                    return;
                }

                _favoriteProducts = value;
                RaisePropertyChanged();
            }
        }

        public static OrderProductsViewModel CreateReadonlyInstance(bool enableProductCustomTag) =>
            new OrderProductsViewModel(enableProductCustomTag);

        public static OrderProductsViewModel CreateInstance(
            IEditProductInteractor editProductInteractor,
            bool enableProductCustomTag) => new OrderProductsViewModel(editProductInteractor, enableProductCustomTag);

        /// <summary>
        /// Both subscriptions are added to lifecycleDisposable so they end with the screen's
        /// lifecycle. The interactor is called unconditionally, so this needs an instance from
        /// CreateInstance.
        /// </summary>
        public void Init(
            ILifecycleViewModelWithResultHandler lifecycleViewModel,
            IObservable<Order> orderingStateObservable,
            IObservable<IReadOnlyCollection<FavoriteProduct>> favoriteProductsObservable,
            ICollection<IDisposable> lifecycleDisposable,
            CancellationToken lifecycleCancellationToken)
        {
            orderingStateObservable.Subscribe(OnStateChanged)
                .TrackBy(lifecycleDisposable);

            favoriteProductsObservable
                .Subscribe(OnFavoriteProductsChanged)
                .TrackBy(lifecycleDisposable);

            _editProductInteractor.Initialize(lifecycleViewModel, lifecycleDisposable, lifecycleCancellationToken);
        }

        /// <summary>
        /// Tracks only order changes. Favorites are never loaded and the interactor is never
        /// touched, which suits instances without one.
        /// </summary>
        public void InitReadonly(
            IObservable<Order> orderingStateObservable,
            ICollection<IDisposable> lifecycleDisposable)
        {
            orderingStateObservable.Subscribe(OnStateChanged)
                .TrackBy(lifecycleDisposable);
        }

        /// <summary>
        /// Stores the order before any checks, so a later favorites update can rebuild from it. A
        /// null order leaves the current list unchanged, an order with no products empties it, and
        /// otherwise every product is mapped afresh and replaces the contents.
        /// </summary>
        private void OnStateChanged(Order order)
        {
            _order = order;

            if (_order == null)
            {
                return;
            }

            if (_order?.Products == null ||
                _order.Products.Count == 0)
            {
                OrderProductItems.Clear();
                return;
            }

            // Select is deferred, so MapCartItem runs as ReplaceWith consumes the sequence. It
            // uses the FavoriteProducts and IsReadonly values current at that moment.
            var orderProductCartItemViewModels = _order.Products.Select(MapCartItem);

            OrderProductItems.ReplaceWith(orderProductCartItemViewModels);
        }

        /// <summary>
        /// Copies the favorites and then reruns the order rebuild so the IsFavorite flags match the
        /// new set. Before any order has arrived, the rebuild returns without change.
        /// </summary>
        private void OnFavoriteProductsChanged(IEnumerable<FavoriteProduct> favoriteProducts)
        {
            FavoriteProducts = favoriteProducts.ToList();
            OnStateChanged(_order);
        }

        /// <summary>
        /// The item callbacks all pass the last received order along with the item.
        /// </summary>
        private void DuplicateItem(IOrderProductItemViewModel orderProductItem)
        {
            _editProductInteractor.DuplicateItem(orderProductItem, _order);
        }

        private void EditItem(IOrderProductItemViewModel orderProductItem)
        {
            _editProductInteractor.EditItem(orderProductItem, _order);
        }

        private void DeleteItem(IOrderProductItemViewModel orderProductItem)
        {
            _editProductInteractor.DeleteItem(orderProductItem, _order);
        }

        /// <summary>
        /// Picks removal or addition from the item's current IsFavorite. This method does not
        /// change that flag; a rebuild from a new favorites list does.
        /// </summary>
        private async Task ToggleFavoriteAsync(IOrderProductItemViewModel orderProductItem)
        {
            if (orderProductItem.IsFavorite)
            {
                await _editProductInteractor.RemoveFromFavoriteItemAsync(orderProductItem);
            }
            else
            {
                await _editProductInteractor.AddToFavoriteItemAsync(orderProductItem);
            }
        }

        private GroupingObservableCollection MapCartItem(OrderProduct orderProduct)
        {
            // Converts the product to a FavoriteProduct and compares it with each favorite through
            // Equals. Favorite status therefore follows FavoriteProduct's definition of equality.
            var isFavorite = FavoriteProducts.Any(favoriteProduct =>
                favoriteProduct.Equals(OrderProductMapper.ToFavoriteProduct(orderProduct)));

            if (orderProduct.IsComboBundle(out var comboBundleName, out var comboBundleType))
            {
                var comboBundle = ComboBundleItemViewModel.Create(
                    comboBundleName,
                    comboBundleType,
                    orderProduct,
                    DuplicateItem,
                    EditItem,
                    DeleteItem,
                    ToggleFavoriteAsync,
                    IsReadonly);
                comboBundle.IsFavorite = isFavorite;
                comboBundle.EnableProductCustomTag = EnableProductCustomTag;

                // The bundle view model is the group header, and its products are the group's
                // items.
                var group = new GroupingObservableCollection(comboBundle);
                group.AddRange(comboBundle.Products);

                return group;
            }
            else
            {
                var viewModel = new ProductItemViewModel(
                    orderProduct,
                    DuplicateItem,
                    EditItem,
                    DeleteItem,
                    ToggleFavoriteAsync)
                {
                    IsReadonly = IsReadonly,
                    IsFavorite = isFavorite,
                    EnableProductCustomTag = EnableProductCustomTag
                };

                // Plain products get an empty header so every list entry has the same group shape.
                var group = new GroupingObservableCollection(new EmptySectionHeaderViewModel());
                group.Add(viewModel);

                return group;
            }
        }
    }
}
