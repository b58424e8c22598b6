/*
 * Lifecycle view model for the select-product flow, yielding FlowWithMessageResult values;
 * SelectProductFlowResult is its parameterless result type.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.SelectProductFlow
{
    public class SelectProductFlowViewModel : LifecycleViewModelBase,
        ILifecycleViewModelWithResult<FlowWithMessageResult> 
    {
        public void SetResult(ResultCode resultCode, FlowWithMessageResult result)
        {
            
        }
    }

    public class SelectProductFlowResult : FlowWithMessageResult
    {
        public SelectProductFlowResult()
        {
        }
    }
}
