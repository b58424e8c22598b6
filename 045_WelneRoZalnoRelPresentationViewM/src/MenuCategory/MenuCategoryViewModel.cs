/*
 * Drives a menu category screen that lists the category's sub-categories as previews and its own
 * products as rows, loaded for the restaurant in the current order options. InitializeAsync stores
 * the category id and title and fetches the user's dietary restrictions. Each activation then
 * calls UpdateMenuAsync, which loads the category once per restaurant. When the order options are
 * not initialized or the restaurant has changed, UpdateMenuAsync leaves for the order screen
 * instead. HandleMenuUpdate turns the response into item view models in Categories, and the two
 * commands open a nested category screen or product details, recording analytics and engagement
 * events on the way.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using WelneRo.ZalnoRel.Presentation.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory
{
    public class MenuCategoryViewModel : LifecycleViewModelBase<MenuCategoryParameters>, IViewModelWithLoadingStatus
    {
        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly ILoggerFactory _loggerFactory;
        private readonly IMainMediator _mainMediator;
        private readonly IMenuService _menuService;
        private readonly IUserService _userService;
        private readonly IBritefenService _britefenService;
        private readonly IOrderOptionsService _orderOptionsService;
        /// <summary>
        /// Set from the parameters in InitializeAsync and sent with every category request.
        /// </summary>
        private string _currentCategoryId;
        /// <summary>
        /// The restaurant the menu was last requested for. Null means nothing has been loaded yet
        /// or the last request failed, which lets the next activation try again.
        /// </summary>
        private long? _lastlyLoadedRestaurantId;
        /// <summary>
        /// Filled in InitializeAsync and handed to every item view model built in HandleMenuUpdate.
        /// </summary>
        private IList<string> _userDietaryRestrictions;
        private string _categoryTitle;
        
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public MenuCategoryViewModel(
            INavigationService navigationService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IMainMediator mainMediator,
            IUserService userService,
            IMenuService menuService,
            IBritefenService britefenService,
            IOrderOptionsService orderOptionsService)
        {
            _navigationService = navigationService;
            _operationFactory = operationFactory;
            _loggerFactory = loggerFactory;
            _logger = _loggerFactory.CreateLogger<MenuCategoryViewModel>();
            _mainMediator = mainMediator;
            _menuService = menuService;
            _userService = userService;
            _britefenService = britefenService;
            _orderOptionsService = orderOptionsService;

            Categories = new ObservableCollection<IMenuCategoryItemViewModel>();
        }

        public ObservableCollection<IMenuCategoryItemViewModel> Categories { get; }

        /// <summary>
        /// CommandProvider.Get supplies the command bound to each handler. A preview row opens a
        /// nested category screen, and a product row opens product details.
        /// </summary>
        public Command<MenuCategoryPreviewItemViewModel> ShowCategoryDetailsCommand => CommandProvider.Get<MenuCategoryPreviewItemViewModel>(ShowCategoryDetails);

        public Command<MenuCategoryProductItemViewModel> ShowProductDetailsCommand => CommandProvider.Get<MenuCategoryProductItemViewModel>(ShowProductDetails);

        public string CategoryTitle
        {
            get => _categoryTitle;
            private set
            {
                // Ordinal comparison skips unchanged values. CategoryDescription is built from the
                // title, so it is notified as well.
                if (string.Equals(_categoryTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                _categoryTitle = value;
                RaisePropertyChanged(nameof(CategoryDescription));
                RaisePropertyChanged(nameof(CategoryTitle));
            }
        }

        public string CategoryDescription => string.Format(Strings.Accessibility_MenuCategory_Container_Format_Text, CategoryTitle);

        public override async Task InitializeAsync(MenuCategoryParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            _currentCategoryId = parameters.CategoryId;
            CategoryTitle = parameters.CategoryTitle;

            // Awaited here, so the restrictions are fetched once per initialization rather than on
            // every activation.
            _userDietaryRestrictions = await _userService.GetUserDietaryRestrictionsAsync();
        }

        /// <summary>
        /// Searches depth-first: a category without available products of its own still counts if a
        /// nested sub-category at any depth has one. For example, Drinks with no available items
        /// but a Hot sub-category holding one available tea returns true.
        /// </summary>
        private static bool HasAvailableProducts(Category category)
        {
            if (category.Items.Any(p => p.Availability.Available))
            {
                return true;
            }

            return category.Categories.Any(HasAvailableProducts);
        }

        private void ShowCategoryDetails(MenuCategoryPreviewItemViewModel categoryItemViewModel)
        {
            AnalyticsNavigationExtensions.TrackCategoryNavigation(Analytics.Current, categoryItemViewModel.CategoryTitle);
            EngageViewAllBritefenEvent(categoryItemViewModel);

            // Passes the tapped row's Id and title, so the nested screen starts with a title;
            // HandleMenuUpdate keeps that title instead of replacing it with the response's name.
            var parameters = new MenuCategoryParameters
            {
                CategoryId = categoryItemViewModel.Id,
                CategoryTitle = categoryItemViewModel.CategoryTitle
            };

            _navigationService.NavigateToMenuCategoryDetails(this, parameters);
        }

        private void EngageViewAllBritefenEvent(MenuCategoryPreviewItemViewModel categoryItemViewModel)
        {
            Dictionary<string, object> eventData = new Dictionary<string, object>
            {
                {"categoryId", categoryItemViewModel.Id},
                {"categoryName", categoryItemViewModel.CategoryTitle}
            };
            // Sends the "allMenu" engagement with the category's id and name.
            _britefenService.Engage("allMenu", eventData);
        }

        private void ShowProductDetails(MenuCategoryProductItemViewModel productItemViewModel)
        {
            AppAnalytics.Instance.TrackSelectItem(Categories, productItemViewModel);
            EngageBritefenEvent(productItemViewModel);

            // The restaurant is read from the order options at tap time, not taken from
            // _lastlyLoadedRestaurantId. Details open in Add mode with the full-size image URL and
            // the title taken from the row.
            var restaurantId = _orderOptionsService.OrderOptions.RestaurantId;
            var productId = productItemViewModel.Id;
            var imageUrl = productItemViewModel.FullImageUrl;
            var title = productItemViewModel.Title;
            var parameters = new ProductDetailsParameters(
                restaurantId,
                productId,
                displayMode: ProductDetailsDisplayMode.Add,
                imageUrl: imageUrl,
                title: title);
            _mainMediator.NavigateToProductDetails(parameters);
        }

        private void EngageBritefenEvent(MenuCategoryProductItemViewModel productItemViewModel)
        {
            var eventData = new Dictionary<string, object>()
            {
                { "productId", productItemViewModel.Id },
                { "productName", productItemViewModel.Title },
            };
        }

        /// <summary>
        /// Updates Menu or closes current screen and reloads the menu.
        /// </summary>
        private async Task UpdateMenuAsync()
        {
            // Without initialized order options there is no restaurant to load for, so the screen
            // closes and the app goes to the order screen.
            if (!_orderOptionsService.IsInitialized)
            {
                CloseAndNavigateToOrder();
                return;
            }

            // A menu has already been loaded, or is loading, for some restaurant. If it is the
            // same restaurant, nothing is refetched on activation. If the restaurant differs, the
            // shown menu is stale and the screen closes rather than reloading in place.
            if (_lastlyLoadedRestaurantId.HasValue)
            {
                if (_lastlyLoadedRestaurantId != _orderOptionsService.OrderOptions.RestaurantId)
                {
                    CloseAndNavigateToOrder();
                }

                return;
            }

            // Recorded before the request starts, so an activation during loading finds a value
            // and returns early instead of starting a second request.
            _lastlyLoadedRestaurantId = _orderOptionsService.OrderOptions.RestaurantId;

            await _operationFactory
                .Create(this)
                .WithLoadingNotification(minDuration: 700)
                .WithExpressionAsync(cts => _menuService.GetCategoryAsync(
                    _lastlyLoadedRestaurantId.Value,
                    _currentCategoryId,
                    cts))
                .OnSuccess(HandleMenuUpdate)
                .OnError<Exception>(handler =>
                {
                    // The message reads _lastlyLoadedRestaurantId.Value, so logging must come
                    // before the reset because .Value on null would throw. Resetting to null lets
                    // the next activation retry.
                    _logger.LogDebug(handler.Exception, $"Get Category items failed. RestaurantId={_lastlyLoadedRestaurantId.Value}, CategoryId={_currentCategoryId}.");
                    _lastlyLoadedRestaurantId = null;
                })
                .ExecuteAsync();
        }

        private void HandleMenuUpdate(Category categoryResponse)
        {
            // Sub-category previews are added first and the category's own available products
            // after them, so in this list previews always come before loose products.
            var menuItems = new List<IMenuCategoryItemViewModel>();

            // A null response or null collections just give fewer rows; a null response leaves the
            // list empty.
            if (categoryResponse?.Categories != null)
            {
                foreach (var category in categoryResponse.Categories)
                {
                    if (HasAvailableProducts(category))
                    {
                        var categoryItem = new MenuCategoryPreviewItemViewModel(category, _userDietaryRestrictions, _loggerFactory);
                        menuItems.Add(categoryItem);
                    }
                }
            }

            if (categoryResponse?.Items != null)
            {
                menuItems.AddRange(categoryResponse.Items.Where(p => p.Availability.Available).Select(item => new MenuCategoryProductItemViewModel(item, _userDietaryRestrictions)));
            }

            // A title passed in the navigation parameters wins. The response name is used only
            // when none was passed, for example when the screen was opened with an empty title.
            if (string.IsNullOrEmpty(CategoryTitle) && categoryResponse != null)
            {
                CategoryTitle = categoryResponse.Name;
            }

            // Each successful load replaces the whole list rather than merging into it.
            Categories.Clear();
            Categories.AddRange(menuItems);

            AppAnalytics.Instance.TrackImpressionEvent(Categories);
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // Not awaited, so activation returns at once while the check and any load continue.
            UpdateMenuAsync().FireAndForget();
        }

        private void CloseAndNavigateToOrder()
        {
            // A 500 ms Task.Delay runs under the loading notification before NavigateToOrder is
            // called. The whole chain is started without awaiting.
            _operationFactory
                .Create(this)
                .WithLoadingNotification(minDuration: 700)
                .WithExpressionAsync(cts => Task.Delay(500))
                .OnSuccess(() => _navigationService.NavigateToOrder())
                .ExecuteAsync().FireAndForget();
        }
    }
}
