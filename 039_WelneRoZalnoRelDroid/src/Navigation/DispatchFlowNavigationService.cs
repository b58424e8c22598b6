/*
 * Routes the dispatch flow between screens through FlexiMvvm's result-based navigation. Each
 * method first resolves the navigation view bound to the calling view model through
 * NavigationViewProvider, and if none is found the call does nothing. The entry methods open the
 * delivery-address, order-options, store-change, additional-info, address-outside-area or map
 * screens and wait for an OrderOptionResult. CloseFlow and NavigateBack hand that result back to
 * the caller, except that a map view model in map mode changes mode instead of leaving.
 */
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Droid.Views.Dispatch;
using WelneRo.ZalnoRel.Droid.Views.Map;
using WelneRo.ZalnoRel.Droid.Views.Order.Delivery;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;

namespace WelneRo.ZalnoRel.Droid.Navigation
{
    public class DispatchFlowNavigationService : NavigationService, IDispatchFlowNavigationService
    {
        #region IDispatchFlowNavigationService implementation

        /// <summary>
        /// Always returns with the given code and result, without the map-mode check that
        /// NavigateBack applies.
        /// </summary>
        public void CloseFlow(ILifecycleViewModelWithResult<OrderOptionResult?> fromVm, ResultCode resultCode, OrderOptionResult? result)
        {
            if (NavigationViewProvider.TryGetView(fromVm, out INavigationView<ILifecycleViewModelWithResult<OrderOptionResult?>>? view))
            {
                NavigateBack(view, resultCode, result);
            }
        }

        public void StartFlow(ILifecycleViewModelWithResultHandler fromVm)
        {
            if (NavigationViewProvider.TryGetView(fromVm, out INavigationView<ILifecycleViewModelWithResultHandler>? view))
            {
                // Goes to the same screen as NavigateToSearchDeliveryAddress; both open the
                // delivery address screen and wait for an OrderOptionResult.
                NavigateForResult<DeliveryAddressActivity, OrderOptionResult?>(view);
            }
        }

        public void StartFlowFromOrderSelection(ILifecycleViewModelWithResultHandler fromVm)
        {
            if (NavigationViewProvider.TryGetView(fromVm, out INavigationView<ILifecycleViewModelWithResultHandler>? view))
            {
                NavigateForResult<OrderOptionsActivity, OrderOptionResult?>(view);
            }
        }

        public void StartFlowFromStoresList(ILifecycleViewModelWithResultHandler fromVm)
        {
            if (NavigationViewProvider.TryGetView(fromVm, out INavigationView<ILifecycleViewModelWithResultHandler>? view))
            {
                NavigateForResult<ChangeDeliveryStoreActivity, OrderOptionResult?>(view);
            }
        }

        public void NavigateBack(ILifecycleViewModelWithResult<OrderOptionResult?> fromVm, ResultCode resultCode, OrderOptionResult? result)
        {
            if (NavigationViewProvider.TryGetView(fromVm, out INavigationView<ILifecycleViewModelWithResult<OrderOptionResult?>>? view))
            {
                // Only a MapLocationsViewModel with IsMapMode true takes this branch. The as-cast
                // yields null for any other view model, and null == true is false, so those
                // navigate back normally. In the map-mode case, resultCode and result are not
                // delivered.
                if ((view.ViewModel as MapLocationsViewModel)?.IsMapMode == true)
                {
                    (view.ViewModel as MapLocationsViewModel)?.ChangeModeCommand.Execute();
                }
                else
                {
                    NavigateBack(view, resultCode, result);
                }
            }
        }

        public void NavigateToAdditionalDeliveryInfo(ILifecycleViewModelWithResultHandler fromVm, DeliveryInfoParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromVm, out INavigationView<ILifecycleViewModelWithResultHandler>? view))
            {
                // The parameters are passed to the opened screen, and its OrderOptionResult comes
                // back to the caller's result handler.
                NavigateForResult<AdditionalDeliveryInfoActivity, DeliveryInfoParameters, OrderOptionResult?>(view, parameters);
            }
        }

        public void NavigateToSearchDeliveryAddress(ILifecycleViewModelWithResultHandler fromVm)
        {
            if (NavigationViewProvider.TryGetView(fromVm, out INavigationView<ILifecycleViewModelWithResultHandler>? view))
            {
                NavigateForResult<DeliveryAddressActivity, OrderOptionResult?>(view);
            }
        }

        public void NavigateToAddressOutside(ILifecycleViewModelWithResultHandler fromVm, DeliveryInfoParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromVm, out INavigationView<ILifecycleViewModelWithResultHandler>? view))
            {
                NavigateForResult<AddressOutsideDeliveryAreaActivity, DeliveryInfoParameters, OrderOptionResult?>(view, parameters);
            }
        }

        public void NavigateToMap(ILifecycleViewModelWithResultHandler fromVm)
        {
            // Same as StartFlowFromMap with no parameter, so the map opens with default
            // MapLocationsViewModelParameters.
            StartFlowFromMap(fromVm);
        }

        public void StartFlowFromMap(ILifecycleViewModelWithResultHandler fromVm, MapLocationsViewModelParameters? parameter = null)
        {
            if (NavigationViewProvider.TryGetView(fromVm, out INavigationView<ILifecycleViewModelWithResultHandler>? view))
            {
                // A null parameter is replaced with a new default instance, so the map screen
                // always receives a parameters object.
                NavigateForResult<MapActivity, MapLocationsViewModelParameters?, OrderOptionResult?>(view, parameter ?? new MapLocationsViewModelParameters());
            }
        }

        #endregion
    }
}
