/*
 * Root view model of the dispatch flow. It accepts the flow's OrderOptionResult, but its SetResult
 * does nothing with it.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch
{
    public sealed class DispatchFlowNavigationViewModel : LifecycleViewModel, ILifecycleViewModelWithResult<OrderOptionResult>
    {
        public void SetResult(ResultCode resultCode, OrderOptionResult result)
        {
        }
    }
}
