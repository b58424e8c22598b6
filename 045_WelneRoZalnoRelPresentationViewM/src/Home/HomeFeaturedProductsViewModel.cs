/*
 * Loads featured products and, for signed-in users, favorite products for the home screen, shows
 * one of the two lists at a time, and opens product details or adds to the basket from it.
 * InitializeAsync and the refresh command both run InitializeDataAsync: it loads dietary
 * restrictions first, then both lists in parallel into private lists, then SetupItemsSources picks
 * which source to show and copies that list into a SourceList bound to Products. The loading flag
 * and the initialized flag together drive the empty-state and source-switcher properties. A
 * selection or basket add tried before order options exist is stored, the order-options flow is
 * opened, and FinishActionAfterOrderCreationIfNeeded replays the stored action later.
 */
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.ZalnoRel.Application.Utils;
using DynamicData;
using DynamicData.PLinq;
using DynamicData.Aggregation;
using FlexiMvvm;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Domain.FeaturedProduct;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FeaturedProducts;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Offers;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Ioc;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using Xamarin.Essentials;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Extensions;
using FlexiMvvm.Collections;
using JetBrains.Annotations;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Home
{
    /// <summary>
    /// Fields hold the two loaded lists separately, and only the selected one is copied into
    /// _productsCache, so switching sources needs no new request.
    /// </summary>
    [PublicAPI]
    public class HomeFeaturedProductsViewModel
        : ViewModel,
            IViewModelWithLoadingStatus
    {
        private const FavoriteItemsSource DefaultItemsSourceType = FavoriteItemsSource.FavoriteProducts;

        private readonly IMainMediator _mainMediator;
        private readonly IFeaturedProductsService _featuredProductsService;
        private readonly IFavoriteProductsService _favoriteProductsService;
        private readonly IOrderService _orderService;
        private readonly IOperationFactory _operationFactory;
        private readonly IInAppNotificationService _inAppNotificationService;
        private readonly IUserService _userService;
        private readonly ILoggerFactory _loggerFactory;
        private readonly ILogger<HomeViewModel> _logger;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IBritefenService _britefenService;
        private readonly Action _navigateToOrderOptions;

        /// <summary>
        /// Latest featured items; replaced only after a successful request, so a failed reload
        /// keeps the earlier items.
        /// </summary>
        private readonly List<FeaturedProductsItemViewModel> _featuredProducts = new List<FeaturedProductsItemViewModel>();
        /// <summary>
        /// Latest favorite items; cleared before each request, so guests and failed requests leave
        /// it empty.
        /// </summary>
        private readonly List<FeaturedProductsItemViewModel> _favoriteProducts = new List<FeaturedProductsItemViewModel>();
        /// <summary>
        /// Single source of the visible items; edits flow through Connect and Bind into _products
        /// and raise OnProductCollectionChanged.
        /// </summary>
        private readonly SourceList<FeaturedProductsItemViewModel> _productsCache = new SourceList<FeaturedProductsItemViewModel>();
        private readonly ReadOnlyObservableCollection<FeaturedProductsItemViewModel> _products;
        /// <summary>
        /// Fixed option instances; SetupItemsSources puts either both or one of them into
        /// ItemsSources, and selection is matched by reference, so these same objects must be
        /// reused.
        /// </summary>
        private readonly FavoriteItemsSourceViewModel[] _itemsSources =
        {
            new FavoriteItemsSourceViewModel(FavoriteItemsSource.FavoriteProducts, Strings.Favorites_FavoriteProductsItem, isSelected: true),
            new FavoriteItemsSourceViewModel(FavoriteItemsSource.FeaturedProducts, Strings.Favorites_FeaturedItem)
        };

        /// <summary>
        /// Stays false while a load runs and is set true in the finally block, even when the load
        /// fails.
        /// </summary>
        private bool _isGuest;
        private bool _initialized;

        private IList<string> _userDietaryRestrictions;
        /// <summary>
        /// Token passed to InitializeAsync; refresh and add-to-basket operations reuse it.
        /// </summary>
        private CancellationToken _cancellationToken;

        /// <summary>
        /// Product whose details were requested before order options existed;
        /// FinishActionAfterOrderCreationIfNeeded opens it later.
        /// </summary>
        private FeaturedProductsItemViewModel _productToSelect;
        /// <summary>
        /// Product whose basket add was requested before order options existed;
        /// FinishActionAfterOrderCreationIfNeeded adds it later.
        /// </summary>
        private FeaturedProductsItemViewModel _addToBasketProduct;

        private IOrderOptionsService _orderOptionsService;
        private FavoriteItemsSourceViewModel _selectedSource;
        /// <summary>
        /// Changed only when a single source is shown, to that source's title.
        /// </summary>
        private string _header = Strings.Favorites_FeaturedItem;
        private FeaturedProductsItemViewModel _selectedProduct;

        private readonly DisposableCollection _compositeDisposable = new DisposableCollection();

        public FlexiMvvm.Collections.ObservableCollection<FavoriteItemsSourceViewModel> ItemsSources { get; } = new FlexiMvvm.Collections.ObservableCollection<FavoriteItemsSourceViewModel>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public HomeFeaturedProductsViewModel(
            IOperationFactory operationFactory,
            IMainMediator mainMediator,
            IFeaturedProductsService featuredProductsService,
            IOrderService orderService,
            IFavoriteProductsService favoriteProductsService,
            IInAppNotificationService inAppNotificationService,
            IUserService userService,
            ILoggerFactory loggerFactory,
            IUserInteractionService userInteractionService,
            IBritefenService britefenService,
            IOrderOptionsService orderOptionsService,
            Action navigateToOrderOptions)
        {
            _operationFactory = operationFactory;
            _mainMediator = mainMediator;
            _featuredProductsService = featuredProductsService;
            _orderService = orderService;
            _favoriteProductsService = favoriteProductsService;
            _inAppNotificationService = inAppNotificationService;
            _userService = userService;
            _loggerFactory = loggerFactory;
            _logger = loggerFactory.CreateLogger<HomeViewModel>();
            _britefenService = britefenService;
            _orderOptionsService = orderOptionsService;
            _navigateToOrderOptions = navigateToOrderOptions;
            _userInteractionService = userInteractionService;

            // Bind assigns the readonly _products here, so it must run in the constructor; the
            // subscription is kept in _compositeDisposable.
            _productsCache
                .Connect()
                .Bind(out _products)
                .Subscribe(OnProductCollectionChanged)
                .DisposeWith(_compositeDisposable);

            // Weak subscription, so the indicator's change events can re-raise the
            // loading-dependent properties.
            ActivityIndicatorViewModel.PropertyChangedWeakSubscribe(ActivityIndicatorViewModel_PropertyChanged);
        }

        public Command<FavoriteItemsSourceViewModel> SelectSourceCommand => CommandProvider.Get<FavoriteItemsSourceViewModel>(item => SetSource(item));

        public Command<FeaturedProductsItemViewModel> AddToBasketCommand => CommandProvider.GetForAsync<FeaturedProductsItemViewModel>(HandleAddToBasketAsync);

        public Command ViewAllProductsCommand => CommandProvider.Get(ViewAllProducts);

        public Command RefreshProductsCommand => CommandProvider.GetForAsync(RefreshProductsAsync);

        public Command<FeaturedProductsItemViewModel> SelectProductCommand => CommandProvider.Get<FeaturedProductsItemViewModel>(SelectProduct);

        public ReadOnlyObservableCollection<FeaturedProductsItemViewModel> Products => _products;

        public FavoriteItemsSourceViewModel SelectedSource
        {
            get => _selectedSource;
            private set
            {
                if (Equals(_selectedSource, value))
                {
                    return;
                }

                _selectedSource = value;
                // Views bound to the commands or the View All label are notified again when the
                // selected source changes.
                RaisePropertyChanged(nameof(SelectSourceCommand));
                RaisePropertyChanged(nameof(ViewAllProductsCommand));
                RaisePropertyChanged(nameof(ViewAllDisplayName));
                RaisePropertyChanged(nameof(SelectedSource));
            }
        }

        /// <summary>
        /// True while loading, before the first load ends, or when the list is empty; for example,
        /// 3 items loaded while IsLoading is false gives false.
        /// </summary>
        public bool IsProductsEmpty => !Products.Any() || !_initialized || ActivityIndicatorViewModel.IsLoading;

        /// <summary>
        /// True only after loading has finished and produced no items, unlike IsProductsEmpty,
        /// which is also true during loading.
        /// </summary>
        public bool IsProductsNotInitialized => !Products.Any() && _initialized && !ActivityIndicatorViewModel.IsLoading;

        /// <summary>
        /// ItemsSources holds more than one option only when both the featured and the favorite
        /// lists were non-empty at the last setup.
        /// </summary>
        public bool HasMultipleSources => ItemsSources.Count > 1 && _initialized && !ActivityIndicatorViewModel.IsLoading;

        /// <summary>
        /// With no selected source, the title argument is null.
        /// </summary>
        public string ViewAllDisplayName => string.Format(Strings.Accessibility_FeatureContainer_View_All_Format_Text, SelectedSource?.Title);

        public string Header
        {
            get => _header;
            private set
            {
                if (string.Equals(_header, value, StringComparison.Ordinal))
                {
                    return;
                }

                _header = value;
                RaisePropertyChanged();
            }
        }

        public FeaturedProductsItemViewModel SelectedProduct
        {
            get => _selectedProduct;
            private set
            {
                if (Equals(_selectedProduct, value))
                {
                    return;
                }

                _selectedProduct = value;
                RaisePropertyChanged(nameof(SelectProductCommand));
                RaisePropertyChanged(nameof(SelectedProduct));
            }
        }

        /// <summary>
        /// Errors are logged and marked handled, so the awaiting caller does not get an exception
        /// when the load fails.
        /// </summary>
        public async Task InitializeAsync(bool isGuest, CancellationToken cancellationToken = default)
        {
            _cancellationToken = cancellationToken;
            _isGuest = isGuest;

            await _operationFactory.Create(this)
                .WithExpressionAsync(token => InitializeDataAsync(_isGuest, token))
                .OnError<Exception>(error =>
                {
                    _logger.LogDebug(error.Exception, error.Exception.FormatForLog("Failed to initialize HomeFeaturedProductsViewModel", nameof(InitializeAsync)));
                    error.Handled = true;
                })
                .ExecuteAsync(_cancellationToken);
        }

        /// <summary>
        /// A pending product selection wins over a pending basket add; only one of them is replayed
        /// per call.
        /// </summary>
        public Task FinishActionAfterOrderCreationIfNeeded()
        {
            if (_productToSelect != null)
            {
                SelectProduct(_productToSelect);
                _productToSelect = null;
            }
            else if (_addToBasketProduct != null)
            {
                // The pending add is cleared before replaying, so if order options are still
                // missing, AddToBasketAsync can store it again.
                var product = _addToBasketProduct;
                _addToBasketProduct = null;

                return AddToBasketAsync(product);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// The reload is started without waiting, so the command's task completes before the new
        /// data arrives.
        /// </summary>
        private Task RefreshProductsAsync()
        {
            _operationFactory.Create(this)
                .WithExpressionAsync(token => InitializeDataAsync(_isGuest, token))
                .ExecuteAsync(_cancellationToken)
                .FireAndForget();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Dietary restrictions must load first, because every Request method maps products with
        /// _userDietaryRestrictions. An exception is logged and rethrown to the surrounding
        /// operation, and the finally block still ends the loading state.
        /// </summary>
        private async Task InitializeDataAsync(bool isGuest, CancellationToken cancellationToken)
        {
            try
            {
                ActivityIndicatorViewModel.IsLoading = true;
                // Marks the data as not initialized while loading, so the empty and switcher
                // properties reflect the pending state.
                SetInitializedState(false);

                await InitPreconditionsAsync(cancellationToken);
                await InitProductsAsync(isGuest, cancellationToken);

                // Reached even when a list failed to load, because the Load methods swallow their
                // own errors and simply leave that list empty or unchanged.
                SetupItemsSources();
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex, ex.FormatForLog("Failed to load featured/favorite products for home", nameof(InitializeDataAsync)));
                throw;
            }
            finally
            {
                ActivityIndicatorViewModel.IsLoading = false;
                SetInitializedState(true);
            }
        }

        /// <summary>
        /// Sets the flag and notifies every property that reads _initialized.
        /// </summary>
        private void SetInitializedState(bool isInitialized)
        {
            _initialized = isInitialized;
            RaisePropertyChanged(nameof(IsProductsEmpty));
            RaisePropertyChanged(nameof(HasMultipleSources));
            RaisePropertyChanged(nameof(IsProductsNotInitialized));
        }

        /// <summary>
        /// Both loads write to separate lists, so running them at the same time does not mix their
        /// results.
        /// </summary>
        private async Task InitProductsAsync(bool isGuest, CancellationToken cancellationToken = default)
        {
            var featuredProductsTask = LoadFeaturedProductsAsync(cancellationToken);
            var favoriteProductsTask = LoadFavoriteProductsAsync(isGuest, cancellationToken);

            await Task.WhenAll(featuredProductsTask, favoriteProductsTask);
        }

        /// <summary>
        /// Exceptions from loading restrictions are not caught here, so a failure skips product
        /// loading entirely and goes to InitializeDataAsync's catch block.
        /// </summary>
        private async Task InitPreconditionsAsync(CancellationToken cancellationToken)
        {
            var dietaryRestrictionsTask = InitializeDietaryRestrictionsAsync();

            await Task.WhenAll(dietaryRestrictionsTask);
        }

        private async Task LoadFeaturedProductsAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                // Because this check is inside the try block, a cancellation is logged and
                // swallowed like any other error.
                cancellationToken.ThrowIfCancellationRequested();

                var featuredProducts = await RequestFeaturedProductsAsync(cancellationToken);
                _featuredProducts.Clear();
                _featuredProducts.AddRange(featuredProducts);
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex, ex.FormatForLog("Failed to load featured products for home", nameof(LoadFeaturedProductsAsync)));
            }
        }

        private async Task LoadFavoriteProductsAsync(bool isGuest, CancellationToken cancellationToken = default)
        {
            try
            {
                cancellationToken.ThrowIfCancellationRequested();

                _favoriteProducts.Clear();

                if (!isGuest)
                {
                    // Uses the restaurant-specific overload when order options exist, and the
                    // overload without a restaurant otherwise.
                    var favoriteProducts = _orderOptionsService.IsInitialized
                        ? await RequestFavoriteProductsAsync(_orderOptionsService.OrderOptions.RestaurantId, cancellationToken)
                        : await RequestFavoriteProductsAsync(cancellationToken);

                    _favoriteProducts.AddRange(favoriteProducts);
                }
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex, ex.FormatForLog("Failed to load favorite products for home", nameof(LoadFavoriteProductsAsync)));
            }
        }

        private async Task InitializeDietaryRestrictionsAsync()
        {
            _userDietaryRestrictions = await _userService.GetUserDietaryRestrictionsAsync();
        }

        /// <summary>
        /// Runs for every change set, including the first one when the subscription starts, and
        /// reports impressions for the whole current collection.
        /// </summary>
        private void OnProductCollectionChanged(IChangeSet<FeaturedProductsItemViewModel> obj)
        {
            RaisePropertyChanged(nameof(IsProductsEmpty));

            AppAnalytics.Instance.TrackImpressionEvent(_products);
        }

        /// <summary>
        /// Wraps each featured product in an item view model, along with the restrictions from
        /// ActualRestrictions, which combines the user's list with the product's. The product?.
        /// guard means a null entry is still passed through to the item view model.
        /// </summary>
        private async Task<IEnumerable<FeaturedProductsItemViewModel>> RequestFeaturedProductsAsync(CancellationToken cancellationToken = default)
        {
            var featuredProductList = await _featuredProductsService.GetFeaturedProductsAsync(cancellationToken);
            var modelList = new List<FeaturedProductsItemViewModel>();

            foreach (var product in featuredProductList)
            {
                var actualRestrictions = _userDietaryRestrictions.ActualRestrictions(product?.DietaryRestrictions);
                modelList.Add(new FeaturedProductsItemViewModel(product, actualRestrictions));
            }

            return modelList;
        }

        /// <summary>
        /// Same mapping as the featured list, for favorites limited to the given restaurant; the
        /// false argument is passed to the service unchanged.
        /// </summary>
        private async Task<IEnumerable<FeaturedProductsItemViewModel>> RequestFavoriteProductsAsync(long restaurantId, CancellationToken cancellationToken = default)
        {
            var favoriteProductList = await _favoriteProductsService.GetFavoriteProductsWithDetailsAsync(restaurantId, false, cancellationToken);
            var modelList = new List<FeaturedProductsItemViewModel>();

            foreach (var product in favoriteProductList)
            {
                var actualRestrictions = _userDietaryRestrictions.ActualRestrictions(product?.DietaryRestrictions);
                modelList.Add(new FeaturedProductsItemViewModel(product, actualRestrictions));
            }

            return modelList;
        }

        /// <summary>
        /// Same mapping, using the service overload that takes no restaurant.
        /// </summary>
        private async Task<IEnumerable<FeaturedProductsItemViewModel>> RequestFavoriteProductsAsync(CancellationToken cancellationToken = default)
        {
            var favoriteProductList = await _favoriteProductsService.GetFavoriteProductsWithDetailsAsync(cancellationToken);
            var modelList = new List<FeaturedProductsItemViewModel>();

            foreach (var product in favoriteProductList)
            {
                var actualRestrictions = _userDietaryRestrictions.ActualRestrictions(product?.DietaryRestrictions);
                modelList.Add(new FeaturedProductsItemViewModel(product, actualRestrictions));
            }

            return modelList;
        }

        /// <summary>
        /// In the featured list the basket button opens product details instead of adding; in the
        /// favorites list it adds the product directly.
        /// </summary>
        private async Task HandleAddToBasketAsync(FeaturedProductsItemViewModel product)
        {
            if (SelectedSource.ItemType == FavoriteItemsSource.FeaturedProducts)
            {
                SelectProduct(product);
                return;
            }

            if (SelectedSource.ItemType == FavoriteItemsSource.FavoriteProducts)
            {
                await AddToBasketAsync(product);
            }
        }

        /// <summary>
        /// Without order options, the user is sent to set them up and the product is kept for
        /// FinishActionAfterOrderCreationIfNeeded; a product without an OrderProductModel is
        /// ignored.
        /// </summary>
        private async Task AddToBasketAsync(FeaturedProductsItemViewModel product)
        {
            if (!_orderOptionsService.IsInitialized)
            {
                _navigateToOrderOptions();
                _addToBasketProduct = product;
                return;
            }

            if (product?.OrderProductModel != null)
            {
                var model = product.OrderProductModel.ToDto();

                // The add runs as an operation with a loading notification; on success the result
                // cart goes to OnAddToBasketSuccess.
                await _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(async (ct) => await _orderService.AddToOrderAsync(model))
                    .OnSuccess(cart =>
                    {
                        OnAddToBasketSuccess(product, cart);
                    })
                    .ExecuteAsync(_cancellationToken);
            }
        }

        /// <summary>
        /// Addition names are joined with ';' (for example, Cheese and Bacon give "Cheese;Bacon"),
        /// and customizations are joined as "Name (OptionId)". The cost is taken from the first
        /// cart product with the same configuration, so it is null when none matches. The
        /// restaurant id is null without order options.
        /// </summary>
        private void OnAddToBasketSuccess(FeaturedProductsItemViewModel product, OrderModel cart)
        {
            var selectedAdditions = string.Join(";", product.OrderProductModel?.Additions?.Select(b => b.Name) ?? Enumerable.Empty<string>());
            var selectedCustomizations = string.Join(";", product.OrderProductModel?.Customizations?.Select(b => $"{b.Name} ({b.OptionId})") ?? Enumerable.Empty<string>());
            var productCost = cart.Products?.FirstOrDefault(p => p.IsSameConfiguration(product.OrderProductModel))?.TotalCost;

            Analytics.Current.TrackAddToBasket(product.Name,
                productCost?.ToString(CultureInfo.InvariantCulture),
                _orderOptionsService.IsInitialized ? _orderOptionsService.OrderOptions.RestaurantId.ToString() : null,
                cart.Id,
                product.OrderProductModel?.Size?.Name,
                selectedAdditions,
                selectedCustomizations,
                Strings.FavoriteProducts_AddToBasketButton_Text);

            // The notification task is not awaited.
            _inAppNotificationService.PushNotificationAsync(Strings.ProductDetails_AddToBasket_Notification, null, InAppNotificationType.Default);
        }

        /// <summary>
        /// SelectedProduct is set before the order-options check, so it survives the detour, and
        /// ShowSelectedProductDetails reads it afterward.
        /// </summary>
        private void SelectProduct(FeaturedProductsItemViewModel product)
        {
            SelectedProduct = product;

            if (!_orderOptionsService.IsInitialized)
            {
                _navigateToOrderOptions();
                _productToSelect = product;
                
                return;
            }

            ShowSelectedProductDetails();
        }

        /// <summary>
        /// Does nothing until order options exist and a product is selected. It builds the detail
        /// parameters in Add mode from the product's stored order model (size, customization and
        /// addition option ids, and image), then clears SelectedProduct, so selecting the same
        /// product again counts as a change.
        /// </summary>
        public void ShowSelectedProductDetails()
        {
            if (!_orderOptionsService.IsInitialized || SelectedProduct == null)
            {
                return;
            }

            var selectedProduct = SelectedProduct;
            var additions = selectedProduct.OrderProductModel;
            var sizeOptionId = additions?.Size?.OptionId;

            var customizationOptionIds = additions?.Customizations?
                .Select(c => c.OptionId)
                .ToArray();

            var additionOptionIds = additions?.Additions?
                .Select(c => c.OptionId)
                .ToArray();

            var parameters = new ProductDetailsParameters(
                _orderOptionsService.OrderOptions.RestaurantId,
                selectedProduct.Id,
                additions?.Id,
                sizeOptionId,
                customizationOptionIds,
                additionOptionIds,
                ProductDetailsDisplayMode.Add,
                additions?.ProductImages?.ImageUrl);

            _mainMediator.NavigateToProductDetails(parameters);

            SelectedProduct = null;
        }

        /// <summary>
        /// Any source other than featured opens the favorites tab of the full list.
        /// </summary>
        private void ViewAllProducts()
        {
            Analytics.Current.TrackLinks(Strings.View_All_Button);

            var item = SelectedSource.ItemType == FavoriteItemsSource.FeaturedProducts
                ? FavoriteItemsSource.FeaturedProducts
                : FavoriteItemsSource.FavoriteProducts;

            var parameters = new FavoritesParameters
            {
                FavoriteItem = item
            };

            _mainMediator.NavigateToFavorites(parameters);
        }
        
        private void SetSource(FavoriteItemsSourceViewModel item)
        {
            SetSource(item, false);
        }

        /// <summary>
        /// A null source, or one that is already selected, is ignored unless forceRefresh is set;
        /// refresh uses forceRefresh to reload the cache while keeping the same source.
        /// </summary>
        private void SetSource(FavoriteItemsSourceViewModel source, bool forceRefresh)
        {
            if (source == null || SelectedSource == source)
            {
                if (!forceRefresh)
                {
                    return;
                }
            }

            // Only the option matching the source by reference is marked selected; all the others
            // are cleared.
            foreach (var item in _itemsSources)
            {
                if (item == source)
                {
                    item.IsSelected = true;
                }
                else
                {
                    item.IsSelected = false;
                }
            }
            SelectedSource = source;

            SetItemsFromSource(source);

            RaisePropertyChanged(nameof(ViewAllDisplayName));
            RaisePropertyChanged(nameof(IsProductsEmpty));
        }

        /// <summary>
        /// Replaces the cache contents inside one Edit, so subscribers receive a single change set
        /// instead of a clear followed by an add.
        /// </summary>
        private void SetItemsFromSource(FavoriteItemsSourceViewModel item)
        {
            //Only one products source is selected at once
            var products = Enumerable.Empty<FeaturedProductsItemViewModel>();
            
            if (item.ItemType == FavoriteItemsSource.FavoriteProducts)
            {
                products = _favoriteProducts;
            }
            else if (item.ItemType == FavoriteItemsSource.FeaturedProducts)
            {
                products = _featuredProducts;
            }

            _productsCache.Edit(innerList =>
            {
                innerList.Clear();
                innerList.AddRange(products);
            });
        }

        /// <summary>
        /// When both lists have items, both options are shown and the previous selection is kept if
        /// it is one of them, otherwise favorites is chosen. When they don't, one option is shown:
        /// featured if it has items, otherwise favorites, even when both are empty, and its title
        /// becomes the Header.
        /// </summary>
        private void SetupItemsSources()
        {
            var hasProductSources = _featuredProducts.Any() && _favoriteProducts.Any();
            var selectedItem = SelectedSource;
            var isSelectedItemSet = selectedItem != null;
            var selectedSource = selectedItem;

            if (hasProductSources)
            {
                ItemsSources.Clear();
                ItemsSources.AddRange(_itemsSources);

                // Matching by reference works because the same _itemsSources instances are reused
                // on every refresh.
                var item = _itemsSources.FirstOrDefault(x => x == selectedItem);

                if (item == null)
                {
                    item = _itemsSources.FirstOrDefault(x => x.ItemType == FavoriteItemsSource.FavoriteProducts);
                }

                selectedSource = item;
            }
            else
            {
                var sourceTypeToSelect = FavoriteItemsSource.FavoriteProducts;
                if (_featuredProducts.Any())
                {
                    sourceTypeToSelect = FavoriteItemsSource.FeaturedProducts;
                }
                else if (_favoriteProducts.Any())
                {
                    sourceTypeToSelect = FavoriteItemsSource.FavoriteProducts;
                }

                var item = _itemsSources.FirstOrDefault(x => x.ItemType == sourceTypeToSelect);

                if (item == null)
                {
                    item = _itemsSources.FirstOrDefault(x => x.ItemType == FavoriteItemsSource.FavoriteProducts);
                }

                selectedSource = item;

                ItemsSources.Clear();
                ItemsSources.Add(selectedSource);
                Header = selectedSource.Title;
            }

            // On the first load SelectedSource is null, so forceRefresh is false and the new
            // source is applied anyway. On later loads forceRefresh is true, so the cache picks up
            // the new data even when the same source stays selected.
            SetSource(selectedSource, isSelectedItemSet);
        }

        /// <summary>
        /// Loading changes affect IsProductsEmpty, IsProductsNotInitialized and HasMultipleSources,
        /// so only IsLoading changes are forwarded to them.
        /// </summary>
        private void ActivityIndicatorViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ActivityIndicatorViewModel.IsLoading))
            {
                return;
            }

            RaisePropertyChanged(nameof(IsProductsEmpty));
            RaisePropertyChanged(nameof(IsProductsNotInitialized));
            RaisePropertyChanged(nameof(HasMultipleSources));
        }
    }
}
