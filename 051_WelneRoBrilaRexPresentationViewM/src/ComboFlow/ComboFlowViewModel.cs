/*
 * Lifecycle view model for the combo flow that declares it can take a ComboFlowResult together
 * with a result code.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views;

#nullable enable
namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow
{
    public class ComboFlowViewModel : LifecycleViewModelBase,
        ILifecycleViewModelWithResult<ComboFlowResult>
    {
        public void SetResult(ResultCode resultCode, ComboFlowResult result)
        {   
        }
    }
}
