/*
 * Shows the rewards that can be applied to the current checkout order and lets the user apply or
 * remove one. InitializeAsync reads the guest flag and initializes the interactor. OnActivate then
 * subscribes to checkout-order changes on the task pool, delivers them on the dispatcher and ties
 * the subscription to the lifecycle. Each change either refreshes the reward cards in place,
 * rebuilds them, or swaps in an empty state. Tapping a card reaches SelectRewardAsync through a
 * shared weak delegate. While that call runs, IgnoreOrderUpdate blocks stream updates and the
 * order returned by the interactor is applied instead.
 */
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Views;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.User;
using WelneRo.BrilaRex.Application;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.EmptyState;
using EmptyStateViewModel = WelneRo.BrilaRex.Presentation.ViewModels.Shared.EmptyState.EmptyStateViewModel;
using EmptyStateFactory = WelneRo.BrilaRex.Presentation.ViewModels.Shared.EmptyState.EmptyStateFactory;
using EmptyStateImage = WelneRo.BrilaRex.Presentation.ViewModels.Shared.EmptyState.EmptyStateImage;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Order.Components.AvailableRewards
{
    /// <summary>
    /// View model for <c>AvailableRewards</c> component.
    /// </summary>
    public class AvailableRewardsViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
    {
        private readonly IOrderRewardsInteractor _orderRewardsInteractor;
        private readonly ICheckoutOrderContainer _checkoutOrderContainer;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IUserService _userService;

        /// <summary>
        /// A single delegate is shared by every RewardItemViewModel built here. Cards reach
        /// SelectRewardAsync through it, and a card only invokes it when TryGetTarget still finds
        /// this view model.
        /// </summary>
        private readonly WeakFunc<RewardViewModel, Task> _selectRewardAction;

        private bool _isGuest;
        private bool _ignoreOrderUpdate;
        /// <summary>
        /// The most recent order from the checkout stream. It is updated even while updates are
        /// ignored, so SelectRewardAsync always works with the latest order Id.
        /// </summary>
        private WelneRo.Framework.Core.Services.Order.Models.Order _order;
        private List<RewardItemViewModel> _availableRewards = new List<RewardItemViewModel>();
        private EmptyStateViewModel _emptyStateViewModel;

        /// <summary>
        /// View model containing information of activity indicator.
        /// </summary>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Creates an instance of <c>AvailableRewardsViewModel</c>.
        /// </summary>
        /// <param name="orderRewardsInteractor">The interactor for handling order rewards.</param>
        /// <param name="checkoutOrderContainer">The checkout order container.</param>
        /// <param name="schedulerProvider">The scheduler provider.</param>
        /// <param name="userService">User service.</param>
        public AvailableRewardsViewModel(IOrderRewardsInteractor orderRewardsInteractor, ICheckoutOrderContainer checkoutOrderContainer, ISchedulerProvider schedulerProvider, IUserService userService)
        {
            _orderRewardsInteractor = orderRewardsInteractor;

            _checkoutOrderContainer = checkoutOrderContainer;
            _schedulerProvider = schedulerProvider;
            _userService = userService;

            _selectRewardAction = new WeakFunc<RewardViewModel, Task>(SelectRewardAsync);
        }

        /// <summary>
        /// Opens the rewards.
        /// </summary>
        public Command DisplayRewardsCommand => CommandProvider.Get(NavigateToRewards);

        /// <summary>
        /// Defines whether user is guest.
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
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// True only while a reward is being set or removed. During that time OnStateChanged
        /// records the order but leaves the list alone, so a stream update cannot overwrite the
        /// result being applied.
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
                RaisePropertyChanged();
            }
        }

        public List<RewardItemViewModel> AvailableRewards
        {
            get => _availableRewards;
            private set
            {
                // Lists are compared by reference here, so assigning any new list raises a change,
                // even one with the same contents.
                if (Equals(AvailableRewards, value))
                {
                    return;
                }

                _availableRewards = value;
                RaisePropertyChanged();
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
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The guest flag is read before the interactor is initialized. For guests, OnStateChanged
        /// returns early, so they never get a reward list.
        /// </summary>
        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);
            IsGuest = await _userService.IsGuestAsync();

            _orderRewardsInteractor.Initialize(this);
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // Order changes are produced on the task pool and handled on the dispatcher, so
            // OnStateChanged can set bound properties. The subscription is disposed with the
            // lifecycle.
            _checkoutOrderContainer.CheckoutOrderChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(OnStateChanged)
                .TrackBy(LifecycleDisposable);

            // Passes the lifecycle token to the interactor, which checks it before each server
            // call and before using a result.
            _orderRewardsInteractor.Activate(LifecycleDisposable, LifecycleCancellationToken);
        }

        private void OnStateChanged(CheckoutOrder orderCheckout)
        {
            // Stored before the guest and ignore checks, so the order is current even when the
            // list is not refreshed.
            _order = orderCheckout?.Order;

            if (IsGuest || IgnoreOrderUpdate)
            {
                return;
            }

            // A null checkout or an order without an Id clears the list. It does not show the
            // empty state, and any existing EmptyStateViewModel stays as it was.
            if (string.IsNullOrWhiteSpace(_order?.Id))
            {
                AvailableRewards = null;
                return;
            }

            // orderCheckout cannot be null here, because a null checkout would have left
            // _order?.Id null above.
            UpdateAvailableRewards(orderCheckout.OrderRewards);
        }

        private void UpdateAvailableRewards(IEnumerable<OrderReward> rewards)
        {
            // A null or empty sequence falls through to the empty state instead of producing an
            // empty list.
            if (rewards != null && rewards.Any())
            {
                EmptyStateViewModel = null;
                var updatedAvailableRewards = rewards.ToList();
                // When the list is null this becomes an empty sequence. It then never matches the
                // non-empty new ids, so the loop below never runs against a null list.
                var currentRewards = AvailableRewards?.Select(r => r.RewardCardViewModel.Id) ?? Enumerable.Empty<string>();
                var updatedRewardsIds = rewards.Select(r => r.Id);

                // Ids are compared in order. For example, current [a,b] with new [a,b] updates
                // both cards in place, keeping the same instances for the view. New [b,a] or
                // [a,b,c] builds a fresh list.
                if (currentRewards.SequenceEqual(updatedRewardsIds))
                {
                    for (var i = 0; i < AvailableRewards.Count; i++)
                    {
                        AvailableRewards[i].RewardCardViewModel.UpdateModel(updatedAvailableRewards[i]);
                    }
                }
                else
                {
                    var availableRewards = rewards.Select(r => new RewardItemViewModel(_selectRewardAction, r))
                        .ToList();

                    AvailableRewards = availableRewards;
                }
            }
            else
            {
                // Clearing the list and setting the empty state together means the view never
                // shows both at once.
                AvailableRewards = null;
                EmptyStateViewModel = EmptyStateFactory.CreateCustom(
                    EmptyStateImage.Rewards,
                    string.Empty,
                    Common.Resources.Strings.Order_Review_NoRewards_Text);
            }
        }

        /// <summary>
        /// Ignores a tap from a card that is no longer in the current list, for example one
        /// replaced by a rebuild, and ignores any tap while the list is null or empty.
        /// </summary>
        private async Task SelectRewardAsync(RewardViewModel item)
        {
            if (item == null || AvailableRewards?.Any() != true ||
                AvailableRewards.Any(i => i.RewardCardViewModel == item) == false)
            {
                return;
            }

            try
            {
                IgnoreOrderUpdate = true;
                CheckoutOrder result;

                // The card's IsApplied decides the action: an applied reward is removed, and any
                // other is set on the whole current order. The analytics event is sent after the
                // set call returns, whatever the result.
                if (item.IsApplied)
                {
                    result = await _orderRewardsInteractor.RemoveRewardAsync(_order.Id, item.Id);
                }
                else
                {
                    result = await _orderRewardsInteractor.SetRewardAsync(_order, item.Id);
                    Analytics.Current.BasketReward(item.Title);
                }

                // A null result, which covers a declined confirmation, a cancelled lifecycle or a
                // failed call, leaves the list untouched.
                OnRewardUpdateSuccess(result);
            }
            finally
            {
                // Runs even if the call throws, so stream updates always resume after a selection.
                IgnoreOrderUpdate = false;
            }
        }

        private void OnRewardUpdateSuccess(CheckoutOrder checkoutOrder)
        {
            if (checkoutOrder != null)
            {
                UpdateAvailableRewards(checkoutOrder.OrderRewards);
            }
        }

        private void NavigateToRewards()
        {
            _orderRewardsInteractor.DisplayRewards();
        }

        /// <summary>
        /// Forwards the navigation result to the interactor with null as the third argument.
        /// Because the method is async void, callers cannot await its completion.
        /// </summary>
        public async void HandleResult(ResultCode resultCode, Result result)
        {
            await _orderRewardsInteractor.HandleAsync(resultCode, result, null);
        }
    }
}
