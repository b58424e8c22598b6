/*
 * Shows the rewards that can be applied to the current checkout order and lets the user apply or
 * remove one. InitializeAsync records whether the user is a guest and hands this view model to the
 * rewards interactor. OnActivate subscribes to checkout order changes for the lifecycle and
 * activates the interactor with the lifecycle token. Pushed order changes and successful apply or
 * remove calls both end in UpdateAvailableRewards, which shows an empty state, refreshes the
 * existing item view models in place, or rebuilds the list. While a selection is running, pushed
 * changes still record the latest order but leave the list alone.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.EmptyState;
using WelneRo.Framework.Views;
using EmptyStateViewModel = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateViewModel;
using EmptyStateImage = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateImage;
using EmptyStateFactory = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateFactory;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Order
{
    public class AvailableRewardsViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
    {
        private readonly IOrderRewardsInteractor _orderRewardsInteractor;
        private readonly ICheckoutOrderContainer _checkoutOrderContainer;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IUserService _userService;
        private readonly BehaviorSubject<bool> _viewModelInitialized = new BehaviorSubject<bool>(default);
        private readonly IOrderRepository _orderRepository;
        /// <summary>
        /// Latest order from the checkout stream. It is stored even when list updates are skipped,
        /// and SelectRewardAsync takes its Id, or the whole order, for the interactor calls.
        /// </summary>
        private Framework.Core.Services.Order.Models.Order _order;

        private bool _isGuest;
        private bool _ignoreOrderUpdate;
        private ObservableCollection<AvailableRewardItemViewModel> _availableRewards = new ObservableCollection<AvailableRewardItemViewModel>();
        private EmptyStateViewModel _emptyStateViewModel;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public AvailableRewardsViewModel(IOrderRewardsInteractor orderRewardsInteractor,
            ICheckoutOrderContainer checkoutOrderContainer,
            ISchedulerProvider schedulerProvider,
            IUserService userService,
            IOrderRepository orderRepository)
        {
            _orderRewardsInteractor = orderRewardsInteractor;
            _checkoutOrderContainer = checkoutOrderContainer;
            _schedulerProvider = schedulerProvider;
            _userService = userService;
            _orderRepository = orderRepository;
        }

        public bool IsGuest
        {
            get => _isGuest;
            set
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
        /// True only while SelectRewardAsync is running. It makes OnStateChanged skip list updates
        /// so that pushed orders don't replace the list mid-call.
        /// </summary>
        public bool IgnoreOrderUpdate
        {
            get => _ignoreOrderUpdate;
            private set
            {
                if (_ignoreOrderUpdate == value)
                {
                    return;
                }

                _ignoreOrderUpdate = value;
                RaisePropertyChanged(nameof(IgnoreOrderUpdate));
            }
        }

        public ObservableCollection<AvailableRewardItemViewModel> AvailableRewards
        {
            get => _availableRewards;
            private set
            {
                if (Equals(AvailableRewards, value))
                {
                    return;
                }

                _availableRewards = value;
                RaisePropertyChanged(nameof(AvailableRewards));
            }
        }

        public EmptyStateViewModel EmptyStateViewModel
        {
            get => _emptyStateViewModel;
            private set
            {
                if (Equals(_emptyStateViewModel, value))
                {
                    return;
                }

                _emptyStateViewModel = value;
                RaisePropertyChanged(nameof(EmptyStateViewModel));
            }
        }

        public Command DisplayRewardsCommand =>
            CommandProvider.Get(NavigateToRewards);
        
        public Command<AvailableRewardItemViewModel> SelectRewardCommand =>
            CommandProvider.GetForAsync<AvailableRewardItemViewModel>(SelectRewardAsync);

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            // Guest status is read before the interactor receives this view model. For guests,
            // OnStateChanged never fills the list or the empty state.
            IsGuest = await _userService.IsGuestAsync();
            
            _orderRewardsInteractor.Initialize(this);
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Subscription work runs on the task pool, but results are observed on the dispatcher
            // because OnStateChanged sets bound properties. TrackBy ties the subscription to
            // LifecycleDisposable.
            _checkoutOrderContainer.CheckoutOrderChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(OnStateChanged)
                .TrackBy(LifecycleDisposable);

            _orderRewardsInteractor.Activate(LifecycleDisposable, LifecycleCancellationToken);
        }

        private void OnStateChanged(CheckoutOrder order)
        {
            // Stored before the guest and ignore checks so that a later selection acts on the
            // newest order even when the list was not refreshed.
            _order = order?.Order;

            if (IsGuest || IgnoreOrderUpdate)
            {
                return;
            }

            // A null order or a blank id leaves nothing to apply rewards to, so the empty state is
            // shown and the list is cleared.
            if (string.IsNullOrWhiteSpace(_order?.Id))
            {
                EmptyStateViewModel = EmptyStateFactory.CreateCustom(EmptyStateImage.Rewards, string.Empty, Strings.OrderReview_NoRewards_Text);
                AvailableRewards = null;
                return;
            }

            // At this point order is non-null, because a missing order yields a null id and
            // returns above.
            UpdateAvailableRewards(order.OrderRewards);
        }

        private void UpdateAvailableRewards(System.Collections.Generic.IEnumerable<OrderReward> rewards)
        {
            // A null or empty reward set clears the list and shows the empty state.
            if (rewards == null || !rewards.Any())
            {
                AvailableRewards = null;
                EmptyStateViewModel =
                    EmptyStateFactory.CreateCustom(EmptyStateImage.Rewards, string.Empty,
                        Strings.OrderReview_NoRewards_Text);
                return;
            }

            // The empty state is cleared before the list is filled, so only one of the two is
            // shown.
            EmptyStateViewModel = null;

            var rewardList = rewards.ToList();
            // With no current list the existing ids are empty, so any non-empty new set fails the
            // comparison below and is rebuilt.
            var existingIds = AvailableRewards?.Select(r => r.Id) ?? Enumerable.Empty<string>();
            var newIds = rewards.Select(r => r.Id);

            // Same ids in the same order keep the item view models and only swap their models. The
            // index i is valid for rewardList because both sequences match in length. Example:
            // existing [a, b] and new [a, b] give two UpdateModel calls. New [b, a] or [a, b, c]
            // rebuilds the list instead.
            if (existingIds.SequenceEqual(newIds))
            {
                for (var i = 0; i < AvailableRewards.Count; i++)
                {
                    AvailableRewards[i].UpdateModel(rewardList[i]);
                }

                return;
            }

            // A fresh collection replaces the old one, so bound views receive a single
            // AvailableRewards change instead of per-item changes.
            var availableRewards = rewards.Select(r => AvailableRewardItemViewModel.Create(r));
            AvailableRewards = new ObservableCollection<AvailableRewardItemViewModel>(availableRewards);
        }

        /// <summary>
        /// Works as a toggle: an applied item is removed by order id and reward id. Otherwise the
        /// whole order goes to SetRewardAsync, which reads its applied reward and coupon flags. The
        /// finally block resets IgnoreOrderUpdate even if an interactor call throws.
        /// </summary>
        private async Task SelectRewardAsync(AvailableRewardItemViewModel item)
        {
            try
            {
                IgnoreOrderUpdate = true;

                CheckoutOrder checkoutOrder;
                if (item.IsApplied)
                {
                    checkoutOrder = await _orderRewardsInteractor.RemoveRewardAsync(_order.Id, item.Id);
                }
                else
                {
                    checkoutOrder = await _orderRewardsInteractor.SetRewardAsync(_order, item.Id);
                    Analytics.Current.TrackBasketReward(item.Name);
                }
                // The interactor returns null when the user cancels, when the lifecycle has ended,
                // or when the operation fails.
                OnRewardUpdateSuccess(checkoutOrder);
            }
            finally
            {
                IgnoreOrderUpdate = false;
            }
        }

        /// <summary>
        /// A null order leaves the current list and empty state unchanged.
        /// </summary>
        private void OnRewardUpdateSuccess(CheckoutOrder checkoutOrder)
        {
            if (checkoutOrder != null)
            {
                UpdateAvailableRewards(checkoutOrder.OrderRewards);
            }
        }

        private void NavigateToRewards()
        {
            // The interactor skips navigation once the lifecycle token is cancelled.
            _orderRewardsInteractor.DisplayRewards();
        }
    }
}
