/*
 * Backs the favorites screen, which shows a list of source entries with exactly one selected.
 * InitializeAsync asks the user service whether the user is a guest, and the answer decides which
 * entry SetupAvailableItems fills in as the default selection. The entry requested in the
 * parameters is then applied over that default. Selection is tracked both as an item and as an
 * index. SetSelectedItem keeps a single entry flagged IsSelected and sets the index from that
 * entry's enum value. Views select either by item through SetSelectedItemCommand, or by position
 * through SetSelectedIndexCommand or IIndexSelection.SetIndex.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using WelneRo.Framework.Operations;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Selection;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Views;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Favorites
{
    public class FavoritesViewModel : LifecycleViewModel<FavoritesParameters>, IViewModelWithLoadingStatus, IIndexSelection
    {
        private readonly IOperationFactory _operationFactory;
        private readonly IUserService _userService;
        private FavoriteItemsSourceViewModel _selectedItem;
        private int _selectedItemIndex;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public FavoritesViewModel(IOperationFactory operationFactory,
                IUserService userService)
        {
            _operationFactory = operationFactory;
            _userService = userService;
            ItemsCollection = new ObservableCollection<FavoriteItemsSourceViewModel>();
        }

        public ObservableCollection<FavoriteItemsSourceViewModel> ItemsCollection { get; }

        public FavoriteItemsSourceViewModel SelectedItem
        {
            get => _selectedItem;
            private set
            {
                if (Equals(_selectedItem, value))
                {
                    return;
                }

                _selectedItem = value;
                // The command properties are notified as well, so bindings re-read them whenever
                // the selection changes.
                RaisePropertyChanged(nameof(SetSelectedItemCommand));
                RaisePropertyChanged(nameof(SetSelectedIndexCommand));
                RaisePropertyChanged();
            }
        }

        public int SelectedItemIndex
        {
            get => _selectedItemIndex;
            private set
            {
                if (_selectedItemIndex == value)
                {
                    return;
                }

                _selectedItemIndex = value;
                RaisePropertyChanged(nameof(SetSelectedIndexCommand));
                RaisePropertyChanged();
            }
        }

        public Command<FavoriteItemsSourceViewModel> SetSelectedItemCommand => CommandProvider.Get<FavoriteItemsSourceViewModel>(SetSelectedItem);

        public Command<int> SetSelectedIndexCommand => CommandProvider.Get<int>(SetSelectedIndex);

        public override async Task InitializeAsync(FavoritesParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated).ConfigureAwait(true);

            // OnSuccess passes the bool from IsGuestAsync to SetupAvailableItems. If that callback
            // does not run, ItemsCollection stays empty, the FirstOrDefault below yields null and
            // SetSelectedItem ignores it.
            await _operationFactory.Create(this)
                        .WithLoadingNotification()
                        .WithExpressionAsync(_ => _userService.IsGuestAsync())
                        .OnSuccess(SetupAvailableItems)
                        .ExecuteAsync();

            // The requested source overrides the default picked in SetupAvailableItems. If no
            // entry has that ItemType, the default selection stays.
            if (parameters != null)
            {
                var selectedItem = ItemsCollection.FirstOrDefault(t => t.ItemType == parameters.FavoriteItem);
                SetSelectedItem(selectedItem);
            }
        }

        void IIndexSelection.SetIndex(int index) => SetSelectedIndex(index);

        /// <summary>
        /// The index is looked up by list position, and an out-of-range index gives null, which
        /// leaves SelectedItem unchanged. When an item is found, SetSelectedItem then overwrites
        /// the index with the item's enum value. That value equals the position only if the enum
        /// values match the order the entries are added in.
        /// </summary>
        private void SetSelectedIndex(int index)
        {
            SelectedItemIndex = index;
            SetSelectedItem(ItemsCollection.ElementAtOrDefault(SelectedItemIndex));
        }

        private void SetSelectedItem(FavoriteItemsSourceViewModel item)
        {
            // Ignoring null and the current item keeps IsSelected flags stable when the same entry
            // is chosen again.
            if (item == null || SelectedItem == item)
            {
                return;
            }

            if (SelectedItem != null)
            {
                SelectedItem.IsSelected = false;
            }

            item.IsSelected = true;
            SelectedItem = item;
            SelectedItemIndex = (int)(SelectedItem?.ItemType ?? FavoriteItemsSource.FavoriteProducts);
        }

        /// <summary>
        /// The trailing true marks the default entry, which the First(i =&gt; i.IsSelected) below
        /// picks. For example, isGuest true selects FeaturedProducts, while false selects
        /// FavoriteProducts.
        /// </summary>
        private void SetupAvailableItems(bool isGuest)
        {
            List<FavoriteItemsSourceViewModel> items;
            if (isGuest)
            {
                items = new List<FavoriteItemsSourceViewModel>
                {
                    new FavoriteItemsSourceViewModel(FavoriteItemsSource.FavoriteProducts,
                        Strings.Favorites_FavoriteProductsItem),
                    new FavoriteItemsSourceViewModel(FavoriteItemsSource.RecentOrders,
                        Strings.Favorites_RecentOrdersItem),
                    new FavoriteItemsSourceViewModel(FavoriteItemsSource.FeaturedProducts, Strings.Favorites_FeaturedItem, true)
                };
            }
            else
            {
                items = new List<FavoriteItemsSourceViewModel>
                {
                    new FavoriteItemsSourceViewModel(FavoriteItemsSource.FavoriteProducts,
                        Strings.Favorites_FavoriteProductsItem, true),
                    new FavoriteItemsSourceViewModel(FavoriteItemsSource.RecentOrders,
                        Strings.Favorites_RecentOrdersItem),
                    new FavoriteItemsSourceViewModel(FavoriteItemsSource.FeaturedProducts,
                        Strings.Favorites_FeaturedItem)
                };
            }

            // Clearing first keeps a repeated initialization from duplicating entries.
            ItemsCollection.Clear();
            items.ForEach(item => ItemsCollection.Add(item));

            // First throws when nothing is flagged; each list above flags exactly one entry, so it
            // always finds one.
            var selectedItem = ItemsCollection.First(i => i.IsSelected);
            SetSelectedItem(selectedItem);
        }
    }
}
