/*
 * Coordinates the home header's requests. Location and order-configuration requests go to the
 * change-location confirmation interactor, and reorder opens the recent orders screen. Results
 * coming back to the host are checked for a finished start-order or location flow that should
 * continue to the menu. Both child interactors are attached in the constructor, and the base
 * CompositeInteractor's HandleAsync runs before the checks here. The host used for navigation
 * comes from GetHost and may be null.
 */
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Presentation.Views.Ordering.ChangeOrderConfiguration;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Home
{
    public class HomeHeaderItemInteractor : CompositeInteractor, IHomeHeaderItemInteractor
    {
        private readonly INavigationService _navigationService;

        private readonly IChangeLocationConfirmationInteractor _changeLocationConfirmationInteractor;

        /// <summary>
        /// Only passed to Attach; no method here calls it directly.
        /// </summary>
        private readonly IChangeOrderConfigurationInteractor _changeLocationInteractor;

        public HomeHeaderItemInteractor(
            INavigationService navigationService,
            IChangeLocationConfirmationInteractor changeLocationConfirmationInteractor,
            IChangeOrderConfigurationInteractor changeLocationInteractor)
        {
            _navigationService = navigationService;
            _changeLocationConfirmationInteractor = changeLocationConfirmationInteractor;
            _changeLocationInteractor = changeLocationInteractor;

            Attach(_changeLocationConfirmationInteractor, _changeLocationInteractor);
        }

        public void RequestChangeLocationConfirmation(LocationSettingsConfirmationParameters parameters)
        {
            _changeLocationConfirmationInteractor.ChangeLocationConfirmation(parameters);
        }

        public void RequestSelectLocation()
        {
            // Selecting a location is routed through the confirmation interactor's
            // order-configuration request, not through the navigation service.
            _changeLocationConfirmationInteractor.RequestOrderConfiguration();
        }

        public void RequestReorder()
        {
            var lifecycleViewModel = GetHost();
            // With no host, the reorder request is dropped without any navigation.
            if (lifecycleViewModel != null)
            {
                var parameters = new RecentOrdersParameters();
                _navigationService.NavigateToRecents(lifecycleViewModel, parameters);
            }
        }

        public override async Task<bool> HandleAsync(ResultCode resultCode, Result result, object context = null)
        {
            // The base result is awaited first and returned unless one of the two cases below
            // applies, so the base handling is never skipped.
            var handled = await base.HandleAsync(resultCode, result, context);
            if (resultCode == ResultCode.Ok &&
                result is StartOrderConfigurationConfirmationResult startOrderConfigurationConfirmationResult &&
                startOrderConfigurationConfirmationResult.IsConfirmed)
            {
                var lifecycleViewModel = GetHost();
                if (lifecycleViewModel != null)
                {
                    // Navigation is skipped once the lifecycle is cancelled, yet true is still
                    // returned, so the result counts as handled either way. For example, an Ok
                    // confirmed result arriving after cancellation navigates nowhere and returns
                    // true.
                    if (!LifecycleCancellationToken.IsCancellationRequested)
                    {
                        _navigationService.NavigateToMenu(lifecycleViewModel);
                    }

                    return true;
                }
            }

            if (resultCode == ResultCode.Ok && result is SelectLocationFlowResult)
            {
                var lifecycleViewModel = GetHost();
                if (lifecycleViewModel != null)
                {
                    if (!LifecycleCancellationToken.IsCancellationRequested)
                    {
                        _navigationService.NavigateToMenu(lifecycleViewModel);
                    }

                    return true;
                }
            }

            return handled;
        }
    }
}
