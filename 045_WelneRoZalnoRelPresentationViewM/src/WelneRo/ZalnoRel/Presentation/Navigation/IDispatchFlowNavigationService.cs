/*
 * Declares navigation inside a dispatch flow. Several start entry points each take a view-model
 * that handles results. Intermediate steps open the delivery info, address outside, address search
 * and map screens. Closing or going back passes a ResultCode and an OrderOptionResult from the
 * view-model that returns it.
 */
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;

namespace WelneRo.ZalnoRel.Presentation.Navigation
{
    /// <summary>
    /// Navigation service to navigate within the dispatch flow.
    /// </summary>
    public interface IDispatchFlowNavigationService
    {
        /// <summary>
        /// result defaults to null, so a close may report only a ResultCode.
        /// </summary>
        void CloseFlow(
            ILifecycleViewModelWithResult<OrderOptionResult> fromVm,
            ResultCode resultCode,
            OrderOptionResult result = null);

        void StartFlow(ILifecycleViewModelWithResultHandler fromVm);

        void StartFlowFromOrderSelection(ILifecycleViewModelWithResultHandler fromVm);

        /// <summary>
        /// The map parameters are optional and default to null.
        /// </summary>
        void StartFlowFromMap(ILifecycleViewModelWithResultHandler fromVm, MapLocationsViewModelParameters parameter = null);

        void StartFlowFromStoresList(ILifecycleViewModelWithResultHandler fromVm);

        void NavigateToAdditionalDeliveryInfo(
            ILifecycleViewModelWithResultHandler fromVm,
            DeliveryInfoParameters parameters);

        /// <summary>
        /// Has the same signature as CloseFlow, with an optional OrderOptionResult.
        /// </summary>
        void NavigateBack(
            ILifecycleViewModelWithResult<OrderOptionResult> fromVm,
            ResultCode resultCode,
            OrderOptionResult result = null);

        void NavigateToAddressOutside(ILifecycleViewModelWithResultHandler fromVm, DeliveryInfoParameters parameters);

        void NavigateToSearchDeliveryAddress(ILifecycleViewModelWithResultHandler fromVm);

        void NavigateToMap(ILifecycleViewModelWithResultHandler fromVm);
    }
}
