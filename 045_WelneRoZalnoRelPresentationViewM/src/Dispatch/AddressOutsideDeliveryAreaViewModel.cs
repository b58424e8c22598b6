/*
 * Runs the screen shown when a delivery address falls outside the delivery area, with three
 * choices: re-enter the address, switch to pick-up on the map, or close. InitializeAsync copies
 * the street from the DeliveryInfoParameters into Address for binding. Each command logs its
 * choice to analytics before it navigates. Results coming back from the map screen arrive in
 * HandleResult, which passes the code on to SetResult. A cancel keeps this screen open, and any
 * other code closes the whole dispatch flow with Ok.
 */
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using System;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch
{
    public class AddressOutsideDeliveryAreaViewModel : LifecycleViewModel<DeliveryInfoParameters>, ILifecycleViewModelWithResultHandler, ILifecycleViewModelWithResult<OrderOptionResult>
    {
        private readonly IDispatchFlowNavigationService _navigationService;
        private string _address;

        public AddressOutsideDeliveryAreaViewModel(IDispatchFlowNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public string Address
        {
            get => _address;
            set
            {
                // Ordinal comparison skips the PropertyChanged notification when the same text is
                // assigned again.
                if (string.Equals(_address, value, StringComparison.Ordinal))
                {
                    return;
                }

                _address = value;
                RaisePropertyChanged();
            }
        }

        public Command CloseCommand => CommandProvider.Get(Close);

        public Command ReEnterAddressCommand => CommandProvider.Get(ReEnterAddress);

        public Command PickUpOrderCommand => CommandProvider.Get(PickUpOrder);

        public override async Task InitializeAsync(DeliveryInfoParameters parameters, bool recreated)
        {
            // Base initialization runs first. AddressInfoModel is deserialized from the parameter
            // bundle on this read.
            await base.InitializeAsync(parameters, recreated);

            Address = parameters.AddressInfoModel.Street;
        }

        private void ReEnterAddress()
        {
            Analytics.Current?.TrackAddressOutsideDeliveryAreaResult("re-enter address");
            // Canceled with no result goes back one step, so the previous address screen can take
            // new input.
            _navigationService.NavigateBack(this, ResultCode.Canceled, null);
        }

        private void PickUpOrder()
        {
            Analytics.Current?.TrackAddressOutsideDeliveryAreaResult("order_pick_up");
            _navigationService.NavigateToMap(this);
        }

        private void Close()
        {
            Analytics.Current?.TrackAddressOutsideDeliveryAreaResult("close");
            _navigationService.CloseFlow(this, ResultCode.Canceled, null);
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            // The incoming result is dropped, and only the code decides whether the flow ends.
            SetResult(resultCode, null);
        }

        public void SetResult(ResultCode resultCode, OrderOptionResult result)
        {
            if (resultCode == ResultCode.Canceled)
            {
                return;
            }

            _navigationService.CloseFlow(this, ResultCode.Ok, null);
        }
    }
}
