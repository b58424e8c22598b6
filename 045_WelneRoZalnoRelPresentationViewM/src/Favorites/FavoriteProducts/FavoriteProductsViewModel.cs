/*
 * Shows the user's favorite products split into available and unavailable lists, and lets the user
 * refresh them, remove one after confirmation, add one to the basket, or leave for the menu or
 * welcome screen. Two DynamicData caches keyed by product id are bound in the constructor to
 * read-only collections, and each change raises notifications for the derived flags. A refresh
 * loads data through RefreshFavoriteProductsAsync and then rebuilds both caches in
 * HandleFavoriteProductsUpdateAsync. The guest, data-initialized and error flags together decide
 * IsEmptyState and IsNotValid. Adding to the basket before order options exist first starts the
 * order-type flow, and HandleResult resumes the add when that flow returns an OrderOptionResult.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DynamicData;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.Order.Mappers;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using Microsoft.Extensions.Logging;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Application.UserInteraction;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FavoriteProducts
{
    public class FavoriteProductsViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler
    {
        /// <summary>
        /// Holds the two cache subscriptions created in the constructor so they can be disposed
        /// together.
        /// </summary>
        private readonly DisposableCollection _disposables = new DisposableCollection();

        private readonly INavigationService _navigationService;
        private readonly IFavoriteProductsService _favoriteProductsService;
        private readonly IOperationFactory _operationFactory;
        private readonly IOrderService _orderService;
        private readonly IInAppNotificationService _inAppNotificationService;
        private readonly IMainMediator _mainMediator;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IUserService _userService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IOrderOptionsService _orderOptionsService;
        private readonly ILogger _logger;

        /// <summary>
        /// Keyed by item Id, so two items with the same Id occupy a single entry and adding one
        /// replaces the other.
        /// </summary>
        private readonly SourceCache<FavoriteProductsItemViewModel, int> _availableProductsCache = new SourceCache<FavoriteProductsItemViewModel, int>(t => t.Id);
        private readonly ReadOnlyObservableCollection<FavoriteProductsItemViewModel> _availableProducts;

        private readonly SourceCache<FavoriteProductsItemViewModel, int> _unavailableProductsCache = new SourceCache<FavoriteProductsItemViewModel, int>(t => t.Id);
        private readonly ReadOnlyObservableCollection<FavoriteProductsItemViewModel> _unavailableProducts;

        /// <summary>
        /// Remembers the item the user tried to add while order options were not yet set up, so
        /// HandleResult can retry it after the order-type flow returns.
        /// </summary>
        private FavoriteProductsItemViewModel _addToBasketItem;

        public FavoriteProductsViewModel(
            INavigationService navigationService,
            IFavoriteProductsService favoriteProductsService,
            IOperationFactory operationFactory,
            IOrderService orderService,
            IInAppNotificationService inAppNotificationService,
            IMainMediator mainMediator,
            IUserInteractionService userInteractionService,
            IUserService userService,
            IAuthenticationService authenticationService,
            ILoggerFactory loggerFactory,
            IOrderOptionsService orderOptionsService)
        {
            _navigationService = navigationService;
            _favoriteProductsService = favoriteProductsService;
            _operationFactory = operationFactory;
            _orderService = orderService;
            _inAppNotificationService = inAppNotificationService;
            _mainMediator = mainMediator;
            _userInteractionService = userInteractionService;
            _userService = userService;
            _authenticationService = authenticationService;
            _orderOptionsService = orderOptionsService;
            _logger = loggerFactory.CreateLogger<FavoriteProductsViewModel>();
            // Bind assigns the read-only collection field once here, and every later cache change
            // also triggers the handler that raises the dependent property notifications.
            _availableProductsCache.Connect()
                                   .Bind(out _availableProducts)
                                   .Subscribe(OnAvailableProductsCollectionChanged)
                                   .DisposeWith(_disposables);
            _unavailableProductsCache.Connect()
                                     .Bind(out _unavailableProducts)
                                     .Subscribe(OnUnavailableProductsCollectionChanged)
                                     .DisposeWith(_disposables);
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public Command RefreshFavoritesCommand => CommandProvider.GetForAsync(RefreshFavoriteProductsAndEmptyStateAsync);

        public Command<FavoriteProductsItemViewModel> DeleteFavouriteProductCommand => CommandProvider.GetForAsync<FavoriteProductsItemViewModel>(DeleteFavoriteProductAsync);

        public Command<FavoriteProductsItemViewModel> AddToBasketCommand => CommandProvider.GetForAsync<FavoriteProductsItemViewModel>(AddToBasketAsync);

        public Command NavigateToMenuCommand => CommandProvider.Get(NavigateToMenu);

        public Command NavigateToWelcomeCommand => CommandProvider.GetForAsync(NavigateWelcomeScreenAsync);

        public ReadOnlyObservableCollection<FavoriteProductsItemViewModel> AvailableFavoriteProducts => _availableProducts;

        public ReadOnlyObservableCollection<FavoriteProductsItemViewModel> UnavailableFavoriteProducts => _unavailableProducts;

        /// <summary>
        /// Computed from the bound collection on each read, so it stays current only because
        /// OnAvailableProductsCollectionChanged raises its notification.
        /// </summary>
        public bool AnyAvailableProducts => AvailableFavoriteProducts.Any();

        public bool AnyUnavailableProducts => UnavailableFavoriteProducts.Any();

        public bool IsGuest
        {
            get => _isGuest;
            // Besides its own notification it raises IsEmptyState and IsNotValid, because both are
            // computed from this flag.
            private set
            {
                if (_isGuest == value)
                {
                    return;
                }

                _isGuest = value;

                RaisePropertyChanged(nameof(IsEmptyState));
                RaisePropertyChanged(nameof(IsNotValid));
                RaisePropertyChanged(nameof(IsGuest));
            }
        }

        /// <summary>
        /// True only after the first load has finished without error for a signed-in user whose two
        /// lists are both empty. For example, initialized, no error, not guest and zero items in
        /// each list gives true, while a single unavailable item makes it false.
        /// </summary>
        public bool IsEmptyState => IsDataInitialized
                                    && !IsErrorState
                                    && !IsGuest
                                    && (AvailableFavoriteProducts == null || !AvailableFavoriteProducts.Any())
                                    && (UnavailableFavoriteProducts == null || !UnavailableFavoriteProducts.Any());

        /// <summary>
        /// Starts false, so the empty state stays hidden until a refresh has finished at least
        /// once.
        /// </summary>
        private bool IsDataInitialized
        {
            get => _isDataInitialized;
            set
            {
                if (_isDataInitialized == value)
                {
                    return;
                }

                _isDataInitialized = value;
                RaisePropertyChanged(nameof(IsEmptyState));
                RaisePropertyChanged(nameof(IsNotValid));
                RaisePropertyChanged(nameof(IsDataInitialized));
            }
        }

        public bool IsErrorState
        {
            get => _isErrorState;
            private set
            {
                if (_isErrorState == value)
                {
                    return;
                }

                _isErrorState = value;

                RaisePropertyChanged(nameof(IsEmptyState));
                RaisePropertyChanged(nameof(IsNotValid));
                RaisePropertyChanged(nameof(IsErrorState));
            }
        }

        /// <summary>
        /// True when any of three screen states applies (empty list, failed load or guest), so the
        /// view can swap the product lists for a message.
        /// </summary>
        public bool IsNotValid => IsEmptyState || IsErrorState || IsGuest;

        private bool _isGuest;
        private bool _isDataInitialized;
        private bool _isErrorState;

        /// <summary>
        /// Called when a child flow returns. If that flow produced an OrderOptionResult and an add
        /// was pending, the add is run again, and this time AddToBasketAsync checks the order
        /// options anew.
        /// </summary>
        public async void HandleResult(ResultCode resultCode, Result? result)
        {
            if (result is OrderOptionResult && _addToBasketItem != null)
            {
                await AddToBasketAsync(_addToBasketItem);
            }
        }

        private async Task RefreshFavoriteProductsAndEmptyStateAsync()
        {
            // Resets the guest and error flags before loading so a state from an earlier refresh
            // does not remain while the new one runs.
            IsGuest = false;
            IsErrorState = false;
            await _operationFactory.Create(this)
                                   .WithLoadingNotification()
                                   .WithExpressionAsync(RefreshFavoriteProductsAsync)
                                   .OnSuccessAsync(HandleFavoriteProductsUpdateAsync)
                                   .OnError<Exception>(error =>
                                   {
                                       IsErrorState = true;
                                       error.Handled = true;
                                   })
                                   .OnFinish(() => IsDataInitialized = true)
                                   .ExecuteAsync();
        }

        private async Task<RefreshOperationResult> RefreshFavoriteProductsAsync(CancellationToken cancellationToken)
        {
            // Cancellation is checked between each await so that a cancelled refresh stops before
            // making the next service call.
            cancellationToken.ThrowIfCancellationRequested();

            // Guests get a result with no products, and nothing further is loaded for them.
            if (await _userService.IsGuestAsync())
            {
                return new RefreshOperationResult(isGuest: true);
            }

            cancellationToken.ThrowIfCancellationRequested();

            var locationId = await _orderService.GetOrderLocationIdOrDefaultAsync(cancellationToken);

            // Without an order location the favorites are loaded without a location id and without
            // dietary restrictions, so the restrictions list in the result defaults to empty.
            if (locationId == null)
            {
                var productsWithDetails = await _favoriteProductsService.GetFavoriteProductsWithDetailsAsync(cancellationToken);
                return new RefreshOperationResult(products: productsWithDetails);
            }

            cancellationToken.ThrowIfCancellationRequested();

            var userDietaryRestrictions = await _userService.GetUserDietaryRestrictionsAsync();
            // With a location the call also asks for unavailable products, and it is paired with
            // the user's dietary restrictions so each item can show the ones that apply.
            var favoriteProductsWithDetails = await _favoriteProductsService.GetFavoriteProductsWithDetailsAsync(locationId.Value, loadUnavailable: true, cancellationToken);

            cancellationToken.ThrowIfCancellationRequested();

            return new RefreshOperationResult(products: favoriteProductsWithDetails, dietaryRestrictions: userDietaryRestrictions);
        }

        private Task HandleFavoriteProductsUpdateAsync(RefreshOperationResult result, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Takes the guest status from the result, which may switch the flag back to true after
            // the reset at the start of the refresh.
            IsGuest = result.IsGuest;

            if (IsGuest)
            {
                // For guests the product caches are left as they were rather than cleared.
                return Task.CompletedTask;
            }

            var availableProducts = new List<FavoriteProductsItemViewModel>();
            var unavailableProducts = new List<FavoriteProductsItemViewModel>();

            foreach (var favoriteProduct in result.Products)
            {
                var customerDietaryRestrictions = result.DietaryRestrictions.ActualRestrictions(favoriteProduct.DietaryRestrictions);
                var favoriteProductsItemVm = new FavoriteProductsItemViewModel(favoriteProduct, customerDietaryRestrictions);

                // A product counts as available only if the service marks it so and order options
                // are set up. For example, with order options not initialized, every product goes
                // into the unavailable list.
                if (favoriteProduct.IsAvailable && _orderOptionsService.IsInitialized)
                {
                    availableProducts.Add(favoriteProductsItemVm);
                }
                else
                {
                    // Items placed in the unavailable list are forced to show as unavailable even
                    // when the product itself reports available.
                    favoriteProductsItemVm.ForceUpdateAvailability(false);
                    unavailableProducts.Add(favoriteProductsItemVm);
                }
            }

            RefreshAvailableProducts(availableProducts);
            RefreshUnavailableProducts(unavailableProducts);

            return Task.CompletedTask;
        }

        private void RefreshAvailableProducts(List<FavoriteProductsItemViewModel> products)
        {
            // Clearing and adding inside one Edit sends a single change set to subscribers, so the
            // list and flags update once for the whole replacement.
            _availableProductsCache.Edit(innerCache =>
            {
                innerCache.Clear();
#pragma warning disable CS0618 // False positive since AddOrUpdate looks like empty AddOrUpdate
                innerCache.AddOrUpdate(products);
#pragma warning restore CS0618
            });
        }

        private void RefreshUnavailableProducts(List<FavoriteProductsItemViewModel> products)
        {
            _unavailableProductsCache.Edit(innerCache =>
            {
                innerCache.Clear();
#pragma warning disable CS0618 // False positive since AddOrUpdate looks like empty AddOrUpdate
                innerCache.AddOrUpdate(products);
#pragma warning restore CS0618
            });
        }

        private async Task DeleteFavoriteProductAsync(FavoriteProductsItemViewModel? favoriteProduct)
        {
            // A null command parameter is ignored without asking the user anything.
            if (favoriteProduct == null)
            {
                return;
            }

            var result = await _userInteractionService.ShowConfirmBottomOverlayAsync(Strings.FavoriteProducts_RemoveFromFavoritesTitle_Text,
                                                                                     string.Format(Strings.FavoriteProducts_RemoveFromFavoritesDescription_Text, favoriteProduct.Name),
                                                                                     Strings.FavoriteProducts_RemoveFromFavoritesConfirmButton_Text);

            // Deletion runs only when the user confirms the overlay, and the service call uses the
            // product converted from the item's order model.
            if (result)
            {
                await _operationFactory.Create(this)
                                       .WithLoadingNotification()
                                       .WithExpressionAsync(_ => _favoriteProductsService.DeleteFavoriteProductAsync(favoriteProduct.OrderProductModel.ToProduct()))
                                       .OnSuccess(_ =>
                                       {
                                           // The item is removed from both caches because it may
                                           // be in either list, and removal by its Id is a no-op
                                           // for the cache that does not hold it.
                                           _availableProductsCache.Remove(favoriteProduct);
                                           _unavailableProductsCache.Remove(favoriteProduct);
                                       })
                                       .ExecuteAsync();
            }
        }

        private async Task AddToBasketAsync(FavoriteProductsItemViewModel productItem)
        {
            // Without order options the item cannot be added yet, so it is kept and the order-type
            // flow is started; its result returns through HandleResult.
            if (!_orderOptionsService.IsInitialized)
            {
                _addToBasketItem = productItem;
                await _orderOptionsService.StartFlowChangeOrderTypeAsync(this, skipCartTransferAcceptance: false);

                return;
            }

            // The product is added as a DTO built from the item's order model, and a confirmation
            // notification is pushed only after the add succeeds.
            await _operationFactory.Create(this)
                                   .WithLoadingNotification()
                                   .WithExpressionAsync(_ => _orderService.AddToOrderAsync(productItem.OrderProductModel.ToDto()))
                                   .OnSuccessAsync(_ => _inAppNotificationService.PushNotificationAsync(Strings.ProductDetails_AddToBasket_Notification))
                                   .OnError<Exception>(e => e.Handled = false)
                                   .ExecuteAsync();
        }

        private void NavigateToMenu()
        {
            // The menu navigation is recorded for analytics before the mediator switches to the
            // menu.
            Infrastructure.Analytics.Analytics.Current.TrackExploreMenuNavigation(Strings.FavoriteProducts_ExploreMenuButton);
            _mainMediator.NavigateToMenu();
        }

        private async Task NavigateWelcomeScreenAsync()
        {
            // The welcome screen is opened only after the session has been cleared successfully.
            await _operationFactory.Create(this)
                           .WithLoadingNotification()
                           .WithExpressionAsync(cancelToken => _authenticationService.ClearSessionAsync())
                           .OnSuccess(_ => _navigationService.NavigateToWelcome())
                           .ExecuteAsync();
        }

        /// <summary>
        /// AnyAvailableProducts and IsEmptyState are read from the bound collection, so each cache
        /// change must raise their notifications for the view to refresh them.
        /// </summary>
        private void OnAvailableProductsCollectionChanged(IChangeSet<FavoriteProductsItemViewModel, int> obj)
        {
            RaisePropertyChanged(nameof(AnyAvailableProducts));
            RaisePropertyChanged(nameof(IsEmptyState));
            RaisePropertyChanged(nameof(AvailableFavoriteProducts));
        }

        private void OnUnavailableProductsCollectionChanged(IChangeSet<FavoriteProductsItemViewModel, int> obj)
        {
            RaisePropertyChanged(nameof(AnyUnavailableProducts));
            RaisePropertyChanged(nameof(IsEmptyState));
            RaisePropertyChanged(nameof(UnavailableFavoriteProducts));
        }

        /// <summary>
        /// Carries the load result from RefreshFavoriteProductsAsync to
        /// HandleFavoriteProductsUpdateAsync.
        /// </summary>
        private class RefreshOperationResult
        {
            public RefreshOperationResult(bool isGuest = false,
                                          IEnumerable<OrderProductModel>? products = null,
                                          IList<string>? dietaryRestrictions = null)
            {
                IsGuest = isGuest;
                // Null products or restrictions are replaced by empty ones, so the update handler
                // can loop over them and pass them on without null checks.
                Products = products ?? Enumerable.Empty<OrderProductModel>();
                DietaryRestrictions = dietaryRestrictions ?? new List<string>();
            }

            public bool IsGuest { get; }
            public IEnumerable<OrderProductModel> Products { get; }
            public IList<string> DietaryRestrictions { get; }
        }
    }
}
