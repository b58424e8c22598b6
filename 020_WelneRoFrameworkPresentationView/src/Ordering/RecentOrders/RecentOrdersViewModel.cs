/*
 * Drives the recent-orders screen. Initialization asks the user service whether the user is a
 * guest, always builds the empty-history state, builds the join/sign-in state only for guests, and
 * loads order history only for non-guests. Loaded orders are turned into one grouped collection
 * per order, which replaces RecentOrders in one step. Reordering reads the current basket, records
 * whether it is empty and whether its location differs, asks for confirmation when either matters,
 * then runs the reorder command. The success handler reads those same two flags to choose a
 * message, then navigates to lost products or order review. State actions, navigation and result
 * handling are delegated to the recents-and-favorites interactor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderHistory;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;
using WelneRo.Framework.Presentation.Views.Ordering.LostProducts;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.RecentOrders
{
    public class RecentOrdersViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus, IRecentOrdersViewModel, ILifecycleViewModelWithResultHandler
    {
        private readonly IGetRecentOrdersCommand _getRecentOrdersCommand;
        private readonly IReorderCommand _reorderCommand;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IUserService _userService;
        private readonly IOrderRepository _orderRepository;
        private readonly IRecentsAndFavoritesInteractor _recentsAndFavoritesInteractor;
        private readonly IOperationFactory _operationFactory;

        private AlternativeScreenStateComponentViewModel _guestState;
        private AlternativeScreenStateComponentViewModel _emptyState;
        /// <summary>
        /// Set by ReorderAsync and read again by OrderRecreatedSuccessfully, together with
        /// _isDifferentLocation, so the success message matches the prompt the user saw.
        /// </summary>
        private bool _isBasketEmpty;
        private bool _isDifferentLocation;
        private bool _isHistoryEmpty;
        private bool _isGuest;
        private object _externalOperationOwner;
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();
        public ObservableCollection<GroupingObservableCollection> RecentOrders { get; } = new ObservableCollection<GroupingObservableCollection>();

        public RecentOrdersViewModel(
            IGetRecentOrdersCommand getRecentOrdersCommand,
            IReorderCommand reorderCommand,
            IUserInteractionService userInteractionService,
            IUserService userService,
            IOrderRepository orderRepository,
            IRecentsAndFavoritesInteractor recentsAndFavoritesInteractor,
            IOperationFactory operationFactory)
        {
            _getRecentOrdersCommand = getRecentOrdersCommand;
            _reorderCommand = reorderCommand;
            _userInteractionService = userInteractionService;
            _userService = userService;
            _orderRepository = orderRepository;
            _recentsAndFavoritesInteractor = recentsAndFavoritesInteractor;
            _operationFactory = operationFactory;
        }

        public AlternativeScreenStateComponentViewModel GuestState
        {
            get => _guestState;
            private set
            {
                if (Equals(_guestState, value))
                {
                    return;
                }
                _guestState = value;
                RaisePropertyChanged(nameof(GuestState));
            }
        }

        public AlternativeScreenStateComponentViewModel EmptyState
        {
            get => _emptyState;
            private set
            {
                if (Equals(_emptyState, value))
                {
                    return;
                }
                _emptyState = value;
                RaisePropertyChanged(nameof(EmptyState));
            }
        }

        public bool IsBasketEmpty
        {
            get => _isBasketEmpty;
            private set
            {
                if (_isBasketEmpty == value)
                {
                    return;
                }
                _isBasketEmpty = value;
                RaisePropertyChanged(nameof(IsBasketEmpty));
            }
        }

        public bool IsDifferentLocation
        {
            get => _isDifferentLocation;
            private set
            {
                if (_isDifferentLocation == value)
                {
                    return;
                }
                _isDifferentLocation = value;
                RaisePropertyChanged(nameof(IsDifferentLocation));
            }
        }

        public bool IsHistoryEmpty
        {
            get => _isHistoryEmpty;
            private set
            {
                if (_isHistoryEmpty == value)
                {
                    return;
                }
                _isHistoryEmpty = value;
                // IsRecentOrdersAvailable is computed from IsHistoryEmpty, so its change
                // notification is raised here.
                RaisePropertyChanged(nameof(IsRecentOrdersAvailable));
                RaisePropertyChanged(nameof(IsHistoryEmpty));
            }
        }

        public bool IsRecentOrdersAvailable => !IsHistoryEmpty;

        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                if (_isGuest == value)
                {
                    return;
                }
                _isGuest = value;
                RaisePropertyChanged(nameof(IsGuest));
            }
        }

        /// <summary>
        /// When non-null, it replaces this view model as the owner handed to the operation factory
        /// for loading, refreshing and reordering; when null, this view model is used.
        /// </summary>
        public object ExternalOperationOwner
        {
            get => _externalOperationOwner;
            set
            {
                if (Equals(_externalOperationOwner, value))
                {
                    return;
                }
                _externalOperationOwner = value;
                RaisePropertyChanged(nameof(ExternalOperationOwner));
            }
        }

        /// <summary>
        /// The command is obtained from CommandProvider on each access; ReorderAsync receives the
        /// order item it is invoked with.
        /// </summary>
        public Command<RecentOrderItemViewModel> ReorderCommand =>
            CommandProvider.GetForAsync<RecentOrderItemViewModel>(ReorderAsync);

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);
            // The interactor is initialized before the state actions that call it are wired below.
            _recentsAndFavoritesInteractor.Initialize(this);
            IsGuest = await _userService.IsGuestAsync();

            // Built for every user, guest or not.
            EmptyState = new AlternativeScreenStateComponentViewModel
            {
                Title = Strings.Recent_Orders_EmptyState_Title_Text,
                Description = Strings.Recent_Orders_EmptyState_Description_Text,
                StateImage = ImageDescriptor.EmptyStateImage,
                ActionTitle = Strings.Recent_Orders_EmptyState_Action_Text
            };
            EmptyState.SetPrimaryAction(EmptyStateExploreAction);

            if (IsGuest)
            {
                GuestState = new AlternativeScreenStateComponentViewModel
                {
                    Title = Strings.GuestState_Title_Text,
                    Description = Strings.GuestState_Description_Text,
                    StateImage = ImageDescriptor.SandwichImage,
                    ActionTitle = Strings.GuestState_Action_Button_Text,
                    AlternativeActionTitle = Strings.GuestState_Alternative_Action_Button_Text,
                    AlternativeDescription = Strings.GuestState_Alternative_Description_Text
                };
                GuestState.SetPrimaryAction(GuestStateJoinNowAction);
                GuestState.SetAlternativeAction(GuestStateSignInAction);
            }

            // Guests never load history, so RecentOrders stays empty and IsHistoryEmpty keeps its
            // default of false.
            if (!IsGuest)
            {
                await SetupRecentOrdersAsync();
            }
        }

        private async Task ReorderAsync(RecentOrderItemViewModel order)
        {
            var basketOrder = await _orderRepository.GetOrderAsync();
            // The "!= true" comparison treats a null basket, a null product list and an empty
            // product list alike as empty.
            IsBasketEmpty = basketOrder?.Products?.Any() != true;
            // A basket without restaurant info counts as the same location; a basket with
            // restaurant info but no products can be both empty and at a different location.
            IsDifferentLocation = basketOrder?.RestaurantInfo != null &&
                                  basketOrder.RestaurantInfo.LocationId != order.LocationId;

            // With an empty basket at the same location, result stays true and the reorder runs
            // without any prompt.
            bool result = true;
            // Non-empty basket at another location gets the full message; non-empty at the same
            // location gets the basket message; empty at another location gets the location
            // message.
            if (!IsBasketEmpty && IsDifferentLocation)
            {
                result = await _userInteractionService.ShowConfirmationFlyoutAsync(Strings.RecentOrders_LeaveConfirmation_Title,
                    Strings.RecentOrders_LeaveConfirmation_FullMessage, Strings.ConfirmationDialog_Continue_Button,
                    Strings.ConfirmationDialog_Cancel_Button);
            }
            else if (!IsBasketEmpty)
            {
                result = await _userInteractionService.ShowConfirmationFlyoutAsync(Strings.RecentOrders_LeaveConfirmation_Title,
                    Strings.RecentOrders_LeaveConfirmation_BasketMessage, Strings.ConfirmationDialog_Continue_Button,
                    Strings.ConfirmationDialog_Cancel_Button);
            }
            else if (IsDifferentLocation)
            {
                result = await _userInteractionService.ShowConfirmationFlyoutAsync(Strings.RecentOrders_LeaveConfirmation_Title,
                    Strings.RecentOrders_LeaveConfirmation_LocationMessage, Strings.ConfirmationDialog_Continue_Button,
                    Strings.ConfirmationDialog_Cancel_Button);
            }

            if (result)
            {
                var request = new CreateCartFromOrderRequest(order.Id, order.LocationId);

                // The success handler runs inside this operation and reads the flags set above.
                await _operationFactory.Create(ExternalOperationOwner ?? this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(token => _reorderCommand.InvokeAsync(request, token))
                    .OnSuccess(OrderRecreatedSuccessfully)
                    .ExecuteAsync();

                // Reached only after the user confirmed and the awaited operation returned.
                Application.Analytics.Analytics.Current.TrackReorder(order.Id);
            }
        }

        private void GuestStateJoinNowAction()
        {
            _recentsAndFavoritesInteractor.GuestStateJoinNow();
        }

        private void GuestStateSignInAction()
        {
            _recentsAndFavoritesInteractor.GuestStateSignIn();
        }

        private void EmptyStateExploreAction()
        {
            _recentsAndFavoritesInteractor.EmptyStateExploreMenu();
        }

        /// <summary>
        /// The initial load shows a loading notification and uses the factory's default error
        /// handling.
        /// </summary>
        private Task SetupRecentOrdersAsync()
        {
            return _operationFactory.Create(ExternalOperationOwner ?? this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => _getRecentOrdersCommand.InvokeAsync(token))
                .OnSuccess(RecentOrdersLoadedSuccessfully)
                .ExecuteAsync();
        }

        /// <summary>
        /// Unlike the initial load, this shows no loading notification and marks every exception as
        /// handled, so a failed refresh leaves RecentOrders as it was.
        /// </summary>
        public Task RefreshRecentOrdersAsync()
        {
            return _operationFactory.Create(ExternalOperationOwner ?? this)
                .WithExpressionAsync(token => _getRecentOrdersCommand.InvokeAsync(token))
                .OnSuccess(RecentOrdersLoadedSuccessfully)
                .OnError<Exception>(error => error.Handled = true)
                .ExecuteAsync();
        }

        private void RecentOrdersLoadedSuccessfully(List<RecentOrder> orders)
        {
            // An empty result only sets IsHistoryEmpty and returns before ReplaceWith, so groups
            // from an earlier load stay in RecentOrders while IsRecentOrdersAvailable becomes
            // false.
            if (!orders.Any())
            {
                IsHistoryEmpty = true;
                return;
            }

            IsHistoryEmpty = false;

            var recentOrderGroupModels = new List<GroupingObservableCollection>();

            foreach (var recentOrder in orders)
            {
                recentOrderGroupModels.Add(CreateRecentOrderGroup(recentOrder));
            }

            // All groups are swapped in a single call rather than added one by one.
            RecentOrders.ReplaceWith(recentOrderGroupModels);
        }

        private void OrderRecreatedSuccessfully(ReorderResult reorderResult)
        {
            // Once the lifecycle token is cancelled, no message is shown and no navigation
            // happens.
            if (LifecycleCancellationToken.IsCancellationRequested)
                return;

            // This uses the same three-way split as the confirmation prompt in ReorderAsync; an
            // empty basket at the same location gets no message.
            if (!IsBasketEmpty && IsDifferentLocation)
            {
                _userInteractionService.ShowInAppMessageNotification(Strings.Recent_Orders_Changed_All_Message, 5000, 200);
            }
            else if (!IsBasketEmpty)
            {
                _userInteractionService.ShowInAppMessageNotification(Strings.Recent_Orders_Replaced_Order_Message, 5000, 200);
            }
            else if (IsDifferentLocation)
            {
                _userInteractionService.ShowInAppMessageNotification(Strings.Recent_Orders_Changed_Location_Message, 5000, 200);
            }

            // A null result, or one with no products left out, leads to order review. If, for
            // example, two products were not reordered, their two names are passed to the
            // lost-products screen.
            if (!LifecycleCancellationToken.IsCancellationRequested && reorderResult != null && reorderResult.ProductsNotReordered.Any())
            {
                var lostProductsParameters = new LostProductsParameters(reorderResult.ProductsNotReordered.Select(p => p.Name).ToList());
                _recentsAndFavoritesInteractor.NavigateToOrderLostProducts(lostProductsParameters);
            }
            else
            {
                _recentsAndFavoritesInteractor.NavigateToOrderReview();
            }
        }

        /// <summary>
        /// The order item becomes the group header. Available products come first, then unavailable
        /// ones created with isAvailable set to false.
        /// </summary>
        private GroupingObservableCollection CreateRecentOrderGroup(RecentOrder order)
        {
            var recentOrderGroup = CreateRecentOrderGroupViewModel(order);

            var productViewModels = new List<RecentOrderProductItemViewModel>();

            foreach (var product in order.Products)
            {
                productViewModels.Add(CreateProductItemViewModel(product));
            }

            foreach (var product in order.UnavailableProducts)
            {
                productViewModels.Add(CreateProductItemViewModel(product, false));
            }

            var recentOrderGroupWithProducts = new GroupingObservableCollection(recentOrderGroup, productViewModels);

            return recentOrderGroupWithProducts;
        }

        private RecentOrderItemViewModel CreateRecentOrderGroupViewModel(RecentOrder order)
        {
            return RecentOrderItemViewModel.Create(order);
        }

        private RecentOrderProductItemViewModel CreateProductItemViewModel(RecentProduct product, bool isAvailable = true)
        {
            return RecentOrderProductItemViewModel.Create(product, isAvailable);
        }

        /// <summary>
        /// Results are forwarded unchanged to the interactor.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            _recentsAndFavoritesInteractor.HandleResult(resultCode, result);
        }
    }
}
