/*
 * Drives a menu search screen for one restaurant. On initialization it loads the restaurant's
 * products through the menu service, keeps the available ones as the unfiltered list and shows
 * them. Each change to SearchQuery starts a debounced search that waits until the text stays
 * unchanged for a full 500 ms round. It then either restores the unfiltered list for a blank query
 * or asks the menu service for matches. Products, the bound list, is replaced wholesale by
 * RefreshProducts, and after a refresh the header text and the empty-list placeholder are
 * recomputed from its count. Selecting a product navigates to its details through the main
 * mediator.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using SystemStrings = System.String;

using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Operations;

using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;


using WelneRo.Framework.Operations;
using MenuProduct = WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models.Product;

using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.MenuSearch
{
    /// <summary>
    /// Menu search.
    /// </summary>
    public class MenuSearchViewModel :
        LifecycleViewModelBase<MenuSearchParameters>,
        WelneRo.Framework.Views.IViewModelWithLoadingStatus
    {
        /// <summary>
        /// Milliseconds that Task.Delay waits in each debounce round of SearchProductsAsync.
        /// </summary>
        private const int DelayToAccumulateSearchInput = 500;
        private readonly IMenuService _menuService;
        private readonly IOperationFactory _operationFactory;
        private readonly IMainMediator _mainMediator;
        private readonly ILogger _logger;

        /// <summary>
        /// _searchQuery is the latest text from the view; _currentSearchQuery is the last query
        /// that got past the debounce and the repeat check, and is compared against to skip
        /// repeats.
        /// </summary>
        private string _searchQuery;
        private string _currentSearchQuery;
        /// <summary>
        /// Set while a debounce loop runs, so further calls started by the SearchQuery setter
        /// return at once and the running loop picks up the newer text instead.
        /// </summary>
        private bool _isAlreadyWaitingInput;
        private long restaurantId;
        private SystemStrings restaurantInfo;
        private SystemStrings searchState;
        private SystemStrings listPlaceholderMessage;

        /// <summary>
        /// Gets the change search state interaction.
        /// </summary>
        /// <value>The change search state interaction.</value>
        public Interaction ChangeSearchStateInteraction { get; } = new Interaction();

        /// <summary>
        /// Gets the activity indicator view model.
        /// </summary>
        /// <value>The activity indicator view model.</value>
        public WelneRo.Framework.Views.ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new WelneRo.Framework.Views.ActivityIndicatorViewModel();

        /// <summary>
        /// Gets the products.
        /// </summary>
        /// <value>The products.</value>
        public ObservableCollection<MenuCategoryProductItemViewModel> Products { get; } = new ObservableCollection<MenuCategoryProductItemViewModel>();

        /// <summary>
        /// Available products from the initial load, kept apart from Products so a blank query can
        /// restore them without another service call.
        /// </summary>
        private List<MenuCategoryProductItemViewModel> InitialProducts { get; } = new List<MenuCategoryProductItemViewModel>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuSearchViewModel"/> class.
        /// </summary>
        /// <param name="menuService">Menu service.</param>
        /// <param name="operationFactory">Operation factory.</param>
        /// <param name="mainMediator">Main mediator.</param>
        /// <param name="loggerFactory">Logger factory.</param>
        public MenuSearchViewModel(
            IMenuService menuService,
            IOperationFactory operationFactory,
            IMainMediator mainMediator,
            ILoggerFactory loggerFactory)
        {
            _menuService = menuService;
            _operationFactory = operationFactory;
            _mainMediator = mainMediator;
            _logger = loggerFactory.CreateLogger<MenuSearchViewModel>();
        }

        private long RestaurantId
        {
            get => restaurantId;
            set
            {
                if (restaurantId == value)
                    return;
                restaurantId = value;
                // ProductDetailsCommand builds its navigation parameters from RestaurantId, so
                // listeners are told to re-read it when the id changes.
                RaisePropertyChanged(nameof(ProductDetailsCommand));
                RaisePropertyChanged(nameof(RestaurantId));
            }
        }

        private SystemStrings RestaurantInfo
        {
            get => restaurantInfo;
            set
            {
                if (SystemStrings.Equals(restaurantInfo, value, StringComparison.Ordinal))
                    return;
                restaurantInfo = value;
                RaisePropertyChanged(nameof(RestaurantInfo));
            }
        }

        /// <summary>
        /// Gets the navigate back command.
        /// </summary>
        /// <value>The navigate back command.</value>
        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        /// <summary>
        /// Gets the search command.
        /// </summary>
        /// <value>The search command.</value>
        public Command SearchCommand => CommandProvider.GetForAsync(SearchProductsAsync);

        /// <summary>
        /// Gets the reset search command.
        /// </summary>
        /// <value>The reset search command.</value>
        public Command ResetSearchCommand => CommandProvider.Get(ResetSearchAction);

        /// <summary>
        /// Gets the product details command.
        /// </summary>
        /// <value>The product details command.</value>
        public Command<MenuCategoryProductItemViewModel> ProductDetailsCommand => CommandProvider.Get<MenuCategoryProductItemViewModel>(ProductDetailsAction);

        /// <summary>
        /// Gets the search query.
        /// </summary>
        /// <value>The search query.</value>
        public SystemStrings SearchQuery
        {
            get => _searchQuery;
            set
            {
                if (_searchQuery != value)
                {
                    _searchQuery = value;
                    RaisePropertyChanged(nameof(SearchQuery));
                    // The search starts without being awaited; rapid edits start several calls,
                    // but while one is debouncing the others return at the _isAlreadyWaitingInput
                    // check.
                    SearchProductsAsync().FireAndForget();
                }
            }
        }

        /// <summary>
        /// Gets the header search state.
        /// </summary>
        /// <value>The header search state.</value>
        public SystemStrings SearchState
        {
            get => searchState;
            private set
            {
                if (SystemStrings.Equals(searchState, value, StringComparison.Ordinal))
                    return;
                searchState = value;
                RaisePropertyChanged(nameof(SearchState));
            }
        }

        /// <summary>
        /// Gets the search results placeholder message.
        /// </summary>
        /// <value>The search results placeholder message.</value>
        public SystemStrings ListPlaceholderMessage
        {
            get => listPlaceholderMessage;
            private set
            {
                if (SystemStrings.Equals(listPlaceholderMessage, value, StringComparison.Ordinal))
                    return;

                listPlaceholderMessage = value;
                RaisePropertyChanged(nameof(ListPlaceholderMessage));
            }
        }

        /// <inheritdoc />
        public override async Task InitializeAsync(MenuSearchParameters parameters, bool recreated)
        {
            // Base initialization runs first, and the restaurant id must be set before
            // InitializeProductsAsync because the product request reads it.
            await base.InitializeAsync(parameters, recreated);

            RestaurantId = parameters.RestaurantId;
            RestaurantInfo = parameters.RestaurantInfo;

            await InitializeProductsAsync();
            // Runs after loading so the placeholder reflects the loaded count; with no products it
            // shows the no-results text formatted with SearchQuery.
            UpdateSearchResultsPlaceholderMessage();
        }

        private async Task InitializeProductsAsync()
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification(delay: 700)
                .WithExpressionAsync(c => _menuService.GetAllProductsAsync(RestaurantId, default))
                .OnSuccess(SetInitialProducts)
                .ExecuteAsync();

            // Runs once the operation has finished, so the header shows the count of whatever was
            // loaded, zero when nothing was.
            UpdateSearchStateText();
        }

        private void SetInitialProducts(IEnumerable<MenuProduct> products)
        {
            // With no products at all, both lists are left untouched.
            if (!products.Any()) return;

            // ToList materializes the filtered items once, so InitialProducts and Products hold
            // the same item view model instances.
            IEnumerable<MenuCategoryProductItemViewModel> productItems = products.Where(p => p.Availability.Available).Select(CreateProductViewModel).ToList();
            InitialProducts.AddRange(productItems);
            RefreshProducts(productItems);
        }

        private MenuCategoryProductItemViewModel CreateProductViewModel(MenuProduct product)
        {
            // Only Id, Name and Images are copied into a fresh product, so the item view model
            // receives nothing else from the service's product.
            product = new MenuProduct
            {
                Id = product.Id,
                Name = product.Name,
                Images = product.Images
            };

            return new MenuCategoryProductItemViewModel(product, null);
        }

        private void NavigateBack()
        {
            _mainMediator.NavigateBack();
        }

        private void ProductDetailsAction(MenuCategoryProductItemViewModel product)
            => _mainMediator.NavigateToProductDetails(new ProductDetailsParameters(RestaurantId, product.Id, displayMode: ProductDetailsDisplayMode.Add, imageUrl: product.FullImageUrl, title: product.Title));

        private async Task SearchProductsAsync()
        {
            // Debounce trace: when SearchQuery goes from empty to "piz", tempQuery starts empty,
            // becomes "piz", and the loop waits 500 ms. If the text became "pizz" meanwhile it
            // loops again, and it ends only after a full wait with no change. A reset to the empty
            // string skips the loop entirely, because tempQuery already equals it.
            if (_isAlreadyWaitingInput)
                return;
            _isAlreadyWaitingInput = true;
            var tempQuery = SystemStrings.Empty;
            while (tempQuery != _searchQuery)
            {
                tempQuery = _searchQuery;
                await Task.Delay(DelayToAccumulateSearchInput);
            }
            _isAlreadyWaitingInput = false;

            // Skips the search when the debounced text equals the last searched text, or when both
            // are blank, for example null and "  ". A reset before any search has run is dropped
            // this way.
            if (_currentSearchQuery == SearchQuery || (string.IsNullOrWhiteSpace(_currentSearchQuery) && string.IsNullOrWhiteSpace(SearchQuery)))
                return;
            _currentSearchQuery = SearchQuery;
            // Analytics records every query that gets past the checks above, including a blank one
            // that follows a real search.
            Analytics.Current.TrackMenuSearch(_currentSearchQuery);
            if (string.IsNullOrWhiteSpace(SearchQuery))
            {
                // A blank query restores the unfiltered list from the initial load instead of
                // calling the service.
                RefreshProducts(InitialProducts);
                UpdateSearchStateText();
            }
            else
            {
                // Results are gathered into this local list by the success callback.
                var products = new List<MenuProduct>();
                await _operationFactory.Create(this)
                    .WithLoadingNotification(delay: 700)
                    .WithExpressionAsync(cancellationToken => _menuService.SearchProductsAsync(RestaurantId, SearchQuery, cancellationToken))
                    .OnSuccess(result => products.AddRange(result))
                    .ExecuteAsync();

                // If the text changed while the request ran, these results are dropped without
                // touching the list, header or placeholder. The setter has already started a new
                // search for the newer text, since the debounce flag was cleared before the
                // request.
                if (tempQuery != _searchQuery) return;

                // Left as a lazy query; RefreshProducts enumerates it once.
                var productItems = products.Where(p => p.Availability.Available).Select(CreateProductViewModel);
                RefreshProducts(productItems);

                UpdateSearchStateText();
            }

            UpdateSearchResultsPlaceholderMessage();
        }

        private void ResetSearchAction()
        {
            SearchQuery = SystemStrings.Empty;
        }

        private void UpdateSearchStateText()
        {
            // The header is built from the current Products count, so it must follow
            // RefreshProducts; the interaction then asks the view to apply the new state.
            SearchState = SystemStrings.Format(Strings.MenuSearch_SearchHeader_Text, Products.Count, RestaurantInfo).ToUpperInvariant();
            ChangeSearchStateInteraction?.RaiseRequested();
        }

        private void UpdateSearchResultsPlaceholderMessage()
        {
            if (!Products.Any())
            {
                ListPlaceholderMessage = SystemStrings.Format(Strings.MenuSearch_NoResultsDetails_Text, SearchQuery);
            }
            else
            {
                // Null clears the placeholder when there are items to show.
                ListPlaceholderMessage = null;
            }
        }

        private void RefreshProducts(IEnumerable<MenuCategoryProductItemViewModel> productItems)
        {
            // Clearing and then adding replaces the whole list; callers pass either
            // InitialProducts or freshly built item view models.
            Products.Clear();
            Products.AddRange(productItems);
        }
    }
}
