/*
 * First screen of the dispatch flow, where the user chooses pick-up (the map) or delivery (the
 * address search). Each choice locks its button, logs the mode to analytics and navigates. The
 * lock stays until a child screen reports back through HandleResult. An Ok from the child is
 * passed on by navigating back with a fresh OrderOptionResult. A cancel leaves this screen open
 * with both buttons usable again.
 */
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch
{
    public class OrderOptionsViewModel : LifecycleViewModel, ILifecycleViewModelWithResultHandler, ILifecycleViewModelWithResult<OrderOptionResult>
    {
        private readonly IDispatchFlowNavigationService _navigationService;
        /// <summary>
        /// These flags stop repeated taps from opening the same next screen twice before a result
        /// comes back.
        /// </summary>
        private bool _isPickUpButtonLocked;
        private bool _isDeliveryButtonLocked;

        public Command BackCommand => CommandProvider.Get(() =>
        {
            _navigationService.CloseFlow(this, ResultCode.Canceled);
        });

        public Command PickUpCommand => CommandProvider.Get(ChoosePickUp);

        public Command DeliveryCommand => CommandProvider.Get(ChooseDelivery);

        public OrderOptionsViewModel(IDispatchFlowNavigationService navigationService)
        {
            _navigationService = navigationService;
            UnlockOrderOptionsButtons();
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            // Unlocks on every result, Ok or not, so returning by cancel makes both choices
            // available again.
            UnlockOrderOptionsButtons();
            if (resultCode == ResultCode.Ok)
            {
                SetResult(resultCode, null);
            }
        }

        public void SetResult(ResultCode resultCode, OrderOptionResult result)
        {
            // Both arguments except the code are ignored, and a new empty OrderOptionResult is
            // always sent back with the given code.
            _navigationService.NavigateBack(this, resultCode, new OrderOptionResult());
        }

        private void ChoosePickUp()
        {
            if (!_isPickUpButtonLocked)
            {
                _isPickUpButtonLocked = true;
                TrackOrderOptions("pick_up");
                _navigationService.NavigateToMap(this);
            }
        }

        private void ChooseDelivery()
        {
            if (!_isDeliveryButtonLocked)
            {
                _isDeliveryButtonLocked = true;
                TrackOrderOptions("delivery");
                _navigationService.NavigateToSearchDeliveryAddress(this);
            }
        }

        private void TrackOrderOptions(string mode)
        {
            // Analytics may be absent, in which case nothing is tracked.
            var analytics = Analytics.Current;
            if (analytics == null)
            {
                return;
            }

            analytics.TrackOrderOptions(mode);
        }

        private void UnlockOrderOptionsButtons()
        {
            _isPickUpButtonLocked = false;
            _isDeliveryButtonLocked = false;
        }

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);
        }
    }
}
