/*
 * Backs the home header item. It tracks the latest OrderingState from IOrderingStateService and
 * turns the start-order and reorder buttons into requests on IHomeHeaderItemInteractor, after
 * logging each press to Analytics.Current. The host screen is held weakly and handed to the
 * interactor in Init. Activate then subscribes to ordering-state changes, and HandleResultAsync
 * passes screen results on to the same interactor so it can continue the flows it started.
 */
using System;
using System.Collections.Generic;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Application;
using WelneRo.BrilaRex.Common.Resources;
using System.Threading.Tasks;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Home
{
    public class HomeHeaderItemViewModel : ViewModel
    {
        private WeakReference<ILifecycleViewModelWithResultHandler> _lifecycleViewModel;

        private readonly IOrderingStateService _orderingStateService;

        private readonly IHomeHeaderItemInteractor _homeHeaderItemInteractor;

        private CachedImageViewModel _heroImageViewModel;

        private OrderingState _orderingState;

        public string RewardsTitle { get; } = Strings.Home_Rewards_Header_Title_Text;

        public HomeHeaderItemViewModel(
            ILifecycleViewModelWithResultHandler lifecycleViewModel,
            IOrderingStateService orderingStateService,
            IHomeHeaderItemInteractor homeHeaderItemInteractor)
        {
            _lifecycleViewModel = new WeakReference<ILifecycleViewModelWithResultHandler>(lifecycleViewModel);
            _orderingStateService = orderingStateService;
            _homeHeaderItemInteractor = homeHeaderItemInteractor;
        }

        public CachedImageViewModel HeroImageViewModel
        {
            get => _heroImageViewModel;
            private set
            {
                if (Equals(_heroImageViewModel, value))
                    return;

                _heroImageViewModel = value;
                RaisePropertyChanged();
            }
        }

        public Command StartOrderCommand => CommandProvider.Get(StartOrder);

        public Command ReorderCommand => CommandProvider.Get(NavigateToReorder);

        /// <summary>
        /// Raises change notifications for itself and for StartOrderCommand, so bindings to the
        /// command are refreshed when the state changes. It stays null until the first
        /// OrderingStateChanged value arrives.
        /// </summary>
        private OrderingState OrderingState
        {
            get => _orderingState;
            set
            {
                if (Equals(_orderingState, value))
                    return;

                _orderingState = value;
                RaisePropertyChanged(nameof(StartOrderCommand));
                RaisePropertyChanged();
            }
        }

        public void Init()
        {
            // The return value is ignored, so if the host has already been collected, the
            // interactor is initialised with null.
            _lifecycleViewModel.TryGetTarget(out var lifecycleViewModel);
            _homeHeaderItemInteractor.Init(lifecycleViewModel);
        }

        public void Activate(ICollection<IDisposable> lifecycleDisposable)
        {
            // TrackBy hands the subscription to lifecycleDisposable, the collection the caller
            // supplies for the screen's lifecycle.
            _orderingStateService.OrderingStateChanged
                .Subscribe(OnOrderingStateChanged)
                .TrackBy(lifecycleDisposable);
        }

        public void UpdateHeroImage(CachedImageViewModel heroImageViewModel)
        {
            HeroImageViewModel = heroImageViewModel;
        }

        public void SelectOrderTypeOrConfirm(OrderingState orderingState)
        {
            // A null state, or one with neither an OrderId nor a LocationId, starts location
            // selection. For example, pressing start before any state has arrived ends up here.
            if (orderingState?.OrderId == null && orderingState?.LocationId == null)
            {
                _homeHeaderItemInteractor.RequestSelectLocation();
            }
            else if (orderingState?.OrderId != null || orderingState?.LocationId != null)
            {
                // Any existing order or location, such as a LocationId with no OrderId, asks for
                // confirmation before changing it, with the flag set to true.
                LocationSettingsConfirmationParameters parameters = new LocationSettingsConfirmationParameters(
                    true);
                _homeHeaderItemInteractor.RequestChangeLocationConfirmation(parameters);
            }
            else
            {
                _homeHeaderItemInteractor.RequestSelectLocation();
            }
        }

        private void StartOrder()
        {
            Analytics.Current.HomeButtons(Strings.Home_StartOrder_Button);
            // Uses the state cached from the subscription rather than a fresh query of the
            // service.
            SelectOrderTypeOrConfirm(OrderingState);
        }

        private void NavigateToReorder()
        {
            Analytics.Current.HomeButtons(Strings.Home_Reorder_Button);
            _homeHeaderItemInteractor.RequestReorder();
        }

        private void OnOrderingStateChanged(OrderingState orderingState)
        {
            OrderingState = orderingState;
        }

        public async Task<bool> HandleResultAsync(ResultCode resultCode, Result result)
        {
            return await _homeHeaderItemInteractor.HandleAsync(resultCode, result);
        }
    }
}
