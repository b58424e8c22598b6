using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.BrilaRex.Presentation.ViewModels.SelectProductFlow
{
    /// <summary>
    /// Defines a view model for multiple products selection flow.
    /// </summary>
    public class SelectProductFlowViewModel : LifecycleViewModelBase, ILifecycleViewModelWithResult<FlowWithMessageResult>
    {
        /// <summary>
        /// Sets the "result" to be available after the parent view model is closed.
        /// </summary>
        public void SetResult(ResultCode resultCode, FlowWithMessageResult result)
        {
        }
    }
}
