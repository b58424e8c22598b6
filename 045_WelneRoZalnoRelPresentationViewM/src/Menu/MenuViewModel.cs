/*
 * Shows the current restaurant's menu categories and starts the pick-up, delivery, search and
 * category flows from them. Each activation calls UpdateMenuAsync. That method keeps the loaded
 * restaurant id so it skips reloading when the restaurant is unchanged and items are present.
 * InitializeAsync applies deep-link parameters: it first starts the map flow, then opens a
 * category or a product. The pick-up and delivery buttons stay locked after one tap until
 * HandleResult runs. IsSearchingAvailable is derived from IsEmpty, IsError and the activity
 * indicator's IsLoading, and each of these raises its change.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Collections;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using Microsoft.Extensions.Logging;
using JetBrains.Annotations;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Menu
{
    public class MenuViewModel : LifecycleViewModelBase<MenuParameters>, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler
    {
        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly IMenuService _menuService;
        private readonly IDispatchFlowNavigationService _dispatchFlowNavigationService;

        /// <summary>
        /// These flags stop repeated taps from starting a second dispatch flow. They are cleared
        /// only in the constructor and in HandleResult.
        /// </summary>
        private bool _isPickUpButtonLocked;
        private bool _isDeliveryButtonLocked;

        /// <summary>
        /// Restaurant whose menu is currently in MenuItems. It is null when options are not
        /// initialized or the last load failed, which forces the next update to reload.
        /// </summary>
        [CanBeNull] private long? _lastlyLoadedRestaurantId;

        public MenuViewModel(
            INavigationService navigationService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IMenuService menuService,
            IFeaturedProductsService featuredProductsService,
            IOrderOptionsService orderOptionsService,
            IDispatchFlowNavigationService dispatchFlowNavigationService)
        {
            _navigationService = navigationService;
            _operationFactory = operationFactory;
            _logger = loggerFactory.CreateLogger<MenuViewModel>();
            _menuService = menuService;
            _dispatchFlowNavigationService = dispatchFlowNavigationService;

            OrderOptionsService = orderOptionsService;

            UnlockOrderOptionsButtons();

            // Forwards IsLoading changes so that bindings to IsSearchingAvailable refresh.
            ActivityIndicatorViewModel.PropertyChangedWeakSubscribe(ActivityIndicatorViewModel_PropertyChanged);
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();
        public IOrderOptionsService OrderOptionsService { get; }

        private bool _isError;
        public bool IsError
        {
            get => _isError;
            // The setter raises IsSearchingAvailable as well, because that property depends on
            // this one. The equality check suppresses notifications when nothing changes.
            private set
            {
                if (_isError == value)
                {
                    return;
                }

                _isError = value;
                RaisePropertyChanged(nameof(IsSearchingAvailable));
                RaisePropertyChanged(nameof(IsError));
            }
        }

        /// <summary>
        /// Starts true, so search is unavailable until the first successful load sets it false.
        /// </summary>
        private bool _isEmpty = true;

        public bool IsEmpty
        {
            get => _isEmpty;
            private set
            {
                if (_isEmpty == value)
                {
                    return;
                }

                _isEmpty = value;
                RaisePropertyChanged(nameof(IsSearchingAvailable));
                RaisePropertyChanged(nameof(IsEmpty));
            }
        }

        /// <summary>
        /// For example, after a successful load with no error and the indicator idle, all three
        /// conditions hold and this is true.
        /// </summary>
        public bool IsSearchingAvailable => !IsEmpty && !IsError && !ActivityIndicatorViewModel.IsLoading;

        public ObservableCollection<IViewModel> MenuItems { get; } = new ObservableCollection<IViewModel>();

        public Command SearchCommand =>
            CommandProvider.GetForAsync(SearchActionAsync);

        public Command<MenuItemViewModel> NavigateToCategoryCommand =>
            CommandProvider.Get<MenuItemViewModel>(NavigateToCategory);

        public Command RetryUpdateMenuCommand =>
            CommandProvider.GetForAsync(UpdateMenuAsync);

        public Command ChoosePickUpCommand =>
            CommandProvider.Get(ChoosePickUp);

        public Command ChooseDeliveryCommand =>
            CommandProvider.Get(ChooseDelivery);

        /// <summary>
        /// The base initialization completes before any navigation. With null parameters no
        /// navigation is attempted.
        /// </summary>
        public override async Task InitializeAsync(
            MenuParameters? parameters,
            bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            if (parameters != null)
            {
                await HandleNavigationAsync(parameters);
            }
        }

        /// <summary>
        /// A category found for the current restaurant wins and returns true before product details
        /// are checked. If the category lookup returns null, it logs a warning and falls through to
        /// product details. Nothing beyond the map flow happens while order options are
        /// uninitialized.
        /// </summary>
        private async Task<bool> HandleNavigationAsync(MenuParameters parameters)
        {
            var locationsParameters = parameters.MapLocationsParameters;

            if (locationsParameters != null)
            {
                _dispatchFlowNavigationService.StartFlowFromMap(this, locationsParameters);
            }

            if (OrderOptionsService.IsInitialized)
            {
                var menuCategoryParameters = parameters.MenuCategoryParameters;

                if (menuCategoryParameters != null)
                {
                    var category = await _menuService.GetCategoryAsync(
                        OrderOptionsService.OrderOptions.RestaurantId,
                        menuCategoryParameters.CategoryId,
                        default);

                    if (category != null)
                    {
                        _navigationService.NavigateToMenuCategoryDetails(this, menuCategoryParameters);

                        return true;
                    }

                    _logger.LogWarning(
                        "Cannot find a category with id {@CategoryId} for deep link navigation.",
                        menuCategoryParameters.CategoryId);
                }

                var productDetailsParameters = parameters.ProductDetailsParameters;

                if (productDetailsParameters != null)
                {
                    // The product is always opened in the context of the currently selected
                    // restaurant, replacing whatever restaurant id the parameters carried.
                    productDetailsParameters.RestaurantId = OrderOptionsService.OrderOptions.RestaurantId;
                    _navigationService.NavigateToProductDetails(this, productDetailsParameters);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Fire-and-forget, so activation does not wait for the menu. UpdateMenuAsync returns early
        /// when the same restaurant's menu is already shown.
        /// </summary>
        protected override void OnActivated()
        {
            base.OnActivated();

            UpdateMenuAsync()
                .FireAndForget();
        }

        /// <summary>
        /// Recursive check. A category is kept if any item is available or any nested category
        /// satisfies the same test. For example, a category with no available items but a
        /// subcategory holding one available item is kept.
        /// </summary>
        private static bool HasAvailableProducts(
            Platform.Client.Services.MenuService.Models.Category category) =>
            category.Items.Any(p => p.Availability.Available) ||
            category.Categories.Any(HasAvailableProducts);

        /// <summary>
        /// Starts the map flow with no preselected store. The lock is released only through
        /// HandleResult.
        /// </summary>
        private void ChoosePickUp()
        {
            if (_isPickUpButtonLocked)
            {
                return;
            }

            _isPickUpButtonLocked = true;

            _dispatchFlowNavigationService.StartFlowFromMap(
                this,
                parameter: null);
        }

        private void ChooseDelivery()
        {
            if (_isDeliveryButtonLocked)
            {
                return;
            }

            _isDeliveryButtonLocked = true;

            _dispatchFlowNavigationService.StartFlow(this);
        }

        private void UnlockOrderOptionsButtons()
        {
            _isPickUpButtonLocked = false;
            _isDeliveryButtonLocked = false;
        }

        /// <summary>
        /// Builds the category parameters from the tapped item's id and title and records the
        /// analytics event before navigating.
        /// </summary>
        private void NavigateToCategory(MenuItemViewModel item)
        {
            var paramsCategory = new MenuCategoryParameters {CategoryId = item.Id, CategoryTitle = item.Title};
            Analytics.Current.TrackMenu(item.Title);
            EngageBritefenEvent(item);
            _navigationService.NavigateToMenuCategoryDetails(this, paramsCategory);
        }

        private void EngageBritefenEvent(MenuItemViewModel item)
        {
            var customData = new System.Collections.Generic.Dictionary<string, object>();
            customData.Add("categoryId", item.Id);
            customData.Add("categoryName", item.Title);
        }

        /// <summary>
        /// Ignored while a load is in progress. It navigates only when the restaurant has at least
        /// one product. Any exception is logged at debug level and not rethrown, so the command
        /// never faults.
        /// </summary>
        private async Task SearchActionAsync()
        {
            if (ActivityIndicatorViewModel.IsLoading)
            {
                return;
            }

            try
            {
                var menuProducts = await _menuService.GetAllProductsAsync(OrderOptionsService.OrderOptions.RestaurantId);

                if (menuProducts.Any())
                {
                    _navigationService.NavigateToMenuSearch(
                        this,
                        new MenuSearch.MenuSearchParameters(
                            OrderOptionsService.OrderOptions.RestaurantId,
                            OrderOptionsService.OrderOptions.From));
                }
            }
            catch (Exception e)
            {
                _logger.LogDebug(e, "Product search navigation failed");
            }
        }

        /// <summary>
        /// There are three outcomes. Uninitialized options clear the items and the cached id. The
        /// same restaurant with items already shown returns immediately. Otherwise the menu is
        /// fetched with a loading notification. For example, menu for restaurant 7 shown, options
        /// switched to 9 → reload.
        /// </summary>
        private async Task UpdateMenuAsync()
        {
            if (!OrderOptionsService.IsInitialized)
            {
                _lastlyLoadedRestaurantId = null;
                MenuItems.Clear();

                return;
            }

            if (MenuItems.Any() && _lastlyLoadedRestaurantId == OrderOptionsService.OrderOptions.RestaurantId)
            {
                return;
            }

            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(async cancellationToken =>
                    await _menuService.GetMenuAsync(OrderOptionsService.OrderOptions.RestaurantId, cancellationToken)
                        .ConfigureAwait(false))
                .OnSuccess(OnSuccessMenuUpdate)
                .OnError<Exception>(handler =>
                {
                    _logger.LogDebug(
                        handler.Exception,
                        $"Get Menu items failed. LocationId={OrderOptionsService.OrderOptions.RestaurantId}.");
                    // Marking the state as empty and errored disables search. Clearing the id
                    // ensures the retry command or the next activation fetches again.
                    IsEmpty = true;
                    IsError = true;
                    _lastlyLoadedRestaurantId = null;
                })
                .ExecuteAsync();
        }

        /// <summary>
        /// The cached id comes from the returned menu rather than from the order options, so a
        /// later options change compares against what was actually loaded.
        /// </summary>
        private void OnSuccessMenuUpdate(Application.Domain.Menu.Menu menu)
        {
            _lastlyLoadedRestaurantId = menu.RestaurantId;
            IsEmpty = false;
            IsError = false;

            var menuItems = menu.Categories
                .Where(HasAvailableProducts)
                .Select(category => new MenuItemViewModel(category))
                .ToList();

            // Replaces the contents in place rather than assigning a new collection, because
            // MenuItems is a get-only instance that bindings hold.
            MenuItems.Clear();
            MenuItems.AddRange(menuItems);
        }

        /// <summary>
        /// Only IsLoading affects IsSearchingAvailable, so other indicator properties are ignored.
        /// </summary>
        private void ActivityIndicatorViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ActivityIndicatorViewModel.IsLoading))
            {
                RaisePropertyChanged(nameof(IsSearchingAvailable));
            }
        }

        /// <summary>
        /// Any returning result, whatever its code or payload, unlocks both order-option buttons so
        /// the user can start a flow again.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            UnlockOrderOptionsButtons();
        }
    }
}
