/*
 * Shows the recent orders screen. On initialization it asks the user service whether the user is a
 * guest, and only for a signed-in user loads the past orders, turning each into a group made of a
 * header item with a reorder command and its product items. Two flags, IsGuest and IsHistoryEmpty,
 * decide between the guest prompt, the empty state and the list, and IsRecentOrdersAvailable
 * combines them. The order bar is initialized with this view model, fed ordering state changes
 * while active and handed navigation results. Reordering asks the reorder command for a new basket
 * and then opens the order review.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderHistory;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.OrderBar;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.Framework.Presentation.Views.Ordering.RecentOrders;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.CreateAccount;

namespace WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders
{
    /// <summary>
    /// Recents tab: the signed-in user's past orders, each a section of its products; reorder puts
    /// an order's products into a new basket and opens the order review. A guest sees the join-now
    /// prompt.
    /// </summary>
    public class RecentOrdersViewModel : LifecycleViewModelBase<RecentOrdersParameters>, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler
    {
        private readonly INavigationService _navigationService;
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IOrderingStateService _orderingStateService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IUserService _userService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IGetRecentOrdersCommand _getRecentOrdersCommand;
        private readonly IReorderCommand _reorderCommand;
        private readonly IOrderRepository _orderRepository;

        /// <summary>
        /// Both flags start false, so before loading finishes a signed-in user reads as having
        /// orders available; a guest never loads, so IsHistoryEmpty stays false for guests.
        /// </summary>
        private bool _isGuest;
        private bool _isHistoryEmpty;

        public RecentOrdersViewModel(
            INavigationService navigationService,
            IOrderingNavigationService orderingNavigationService,
            IOperationFactory operationFactory,
            IOrderBarInteractor orderBarInteractor,
            IOrderingStateService orderingStateService,
            ISchedulerProvider schedulerProvider,
            IUserService userService,
            IUserInteractionService userInteractionService,
            IFeatureTogglesService featureTogglesService,
            IGetRecentOrdersCommand getRecentOrdersCommand,
            IReorderCommand reorderCommand,
            IOrderRepository orderRepository)
        {
            _navigationService = navigationService;
            _orderingNavigationService = orderingNavigationService;
            _operationFactory = operationFactory;
            _orderingStateService = orderingStateService;
            _schedulerProvider = schedulerProvider;
            _userService = userService;
            _userInteractionService = userInteractionService;
            _getRecentOrdersCommand = getRecentOrdersCommand;
            _reorderCommand = reorderCommand;
            _orderRepository = orderRepository;

            // The order bar shows the recent orders title, and its interactor is given this
            // screen's operation factory to run its operations.
            OrderBar = new OrderBarViewModel(orderBarInteractor, new OrderBarContext(Strings.Recent_Orders_Title));
            orderBarInteractor.SetOperationFactory(operationFactory);

            GuestStateViewModel = new AlternativeScreenStateComponentViewModel
            {
                Title = Strings.Recent_Orders_GuestState_Title_Text,
                Description = Strings.Recent_Orders_GuestState_Description_Text,
                ActionTitle = Strings.GuestState_Action_Button_Text,
                AlternativeActionTitle = Strings.GuestState_Alternative_Action_Button_Text,
                AlternativeDescription = Strings.GuestState_Alternative_Description_Text
            };
            // The guest prompt's main button opens account creation with fresh parameters, and its
            // alternative opens sign-in.
            GuestStateViewModel.SetPrimaryAction(() => _navigationService.NavigateToCreateAccount(this, new CreateAccountParameters()));
            GuestStateViewModel.SetAlternativeAction(() => _navigationService.NavigateToSignIn(this));

            EmptyStateViewModel = new AlternativeScreenStateComponentViewModel
            {
                Title = Strings.Recent_Orders_EmptyState_Title_Text,
                Description = Strings.Recent_Orders_EmptyState_Description_Text,
                ActionTitle = Strings.Recent_Orders_EmptyState_Action_Text
            };
            // With no orders yet, the action leads to the menu to place one.
            EmptyStateViewModel.SetPrimaryAction(() => _navigationService.NavigateToMenu(this));
        }

        public string Title => Strings.Recent_Orders_Title;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public OrderBarViewModel OrderBar { get; }

        public AlternativeScreenStateComponentViewModel GuestStateViewModel { get; }

        public AlternativeScreenStateComponentViewModel EmptyStateViewModel { get; }

        public ObservableCollection<ObservableCollection<RecentOrderItemViewModel, RecentOrderProductItemViewModel>> RecentOrders { get; } =
            new ObservableCollection<ObservableCollection<RecentOrderItemViewModel, RecentOrderProductItemViewModel>>();

        /// <summary>
        /// The setter skips equal values and also raises IsRecentOrdersAvailable, because that
        /// property is computed from this flag and has no notification of its own.
        /// </summary>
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
                RaisePropertyChanged(nameof(IsRecentOrdersAvailable));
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
                RaisePropertyChanged(nameof(IsHistoryEmpty));
                RaisePropertyChanged(nameof(IsRecentOrdersAvailable));
            }
        }

        /// <summary>
        /// Example: a signed-in user with two orders has IsGuest false and IsHistoryEmpty false, so
        /// this is true; for a guest it is false whatever the history.
        /// </summary>
        public bool IsRecentOrdersAvailable => !IsGuest && !IsHistoryEmpty;

        public override async Task InitializeAsync(RecentOrdersParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            OrderBar.Initialize(this);
            // The guest check runs after the order bar is initialized and before any loading, so
            // guests never call the recent orders command.
            IsGuest = await _userService.IsGuestAsync();

            if (!IsGuest)
            {
                await LoadRecentOrdersAsync();
            }
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Subscribes the order bar to ordering state changes each time the screen activates.
            // The subscription work happens on the task pool, updates arrive on the dispatcher for
            // the UI, and LifecycleDisposable is handed over with the subscription.
            OrderBar.Activate(_orderingStateService.OrderingStateChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher), LifecycleDisposable);
        }

        private async Task LoadRecentOrdersAsync()
        {
            // The fetched list reaches ShowOrders only on success; a failed or cancelled load
            // leaves RecentOrders and IsHistoryEmpty as they were.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _getRecentOrdersCommand.InvokeAsync(cancellationToken))
                .OnSuccess(ShowOrders)
                .ExecuteAsync(LifecycleCancellationToken);
        }

        private void ShowOrders(List<RecentOrder> orders)
        {
            // Each order becomes one group. The header item holds a reorder command keyed by the
            // order id, such as ReorderCommand42, so each order gets its own command. The products
            // follow, available ones first and marked true, then unavailable ones marked false. An
            // order with two available products and one unavailable gives a header and three
            // product items.
            var groups = orders.Select(order => new ObservableCollection<RecentOrderItemViewModel, RecentOrderProductItemViewModel>(
                new RecentOrderItemViewModel(order, CommandProvider.GetForAsync(() => ReorderAsync(order), $"ReorderCommand{order.Id}")),
                order.Products.Select(product => RecentOrderProductItemViewModel.Create(product, true))
                    .Concat(order.UnavailableProducts.Select(product => RecentOrderProductItemViewModel.Create(product, false)))));

            // The groups replace the whole collection, and the empty flag is set afterwards from
            // the raw list, so zero orders shows the empty state.
            RecentOrders.ReplaceWith(groups);
            IsHistoryEmpty = !orders.Any();
        }

        /// <summary>
        /// Products that could not be added are reported; the order review opens either way once a
        /// basket was made.
        /// </summary>
        private async Task ReorderAsync(RecentOrder order)
        {
            // The new basket is built from the past order's id and the location id of its
            // restaurant.
            var request = new CreateCartFromOrderRequest(order.Id, order.RestaurantInfo.LocationId);

            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => _reorderCommand.InvokeAsync(request, cancellationToken))
                .OnSuccess(result =>
                {
                    // A null list of products not reordered counts as none, so no message is
                    // shown.
                    if (result.ProductsNotReordered?.Any() == true)
                    {
                        _userInteractionService.ShowInAppMessageNotification(Strings.Recent_Orders_Replaced_Order_Message, 5000, 200);
                    }

                    _orderingNavigationService.NavigateToOrderReview(this, new OrderReviewParameters());
                })
                .ExecuteAsync(LifecycleCancellationToken);
        }

        /// <summary>
        /// Results returned to this screen are passed to the order bar unchanged; this view model
        /// has no result handling of its own.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            OrderBar.HandleResult(resultCode, result);
        }
    }
}
