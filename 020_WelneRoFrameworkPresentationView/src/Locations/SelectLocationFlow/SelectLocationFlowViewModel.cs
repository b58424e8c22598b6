/*
 * Hosts the location selection flow as a lifecycle view model that can be handed a
 * SelectLocationFlowResult through SetResult.
 */
using FlexiMvvm;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow
{
    public class SelectLocationFlowViewModel : LifecycleViewModelBase,
        ILifecycleViewModelWithResult<SelectLocationFlowResult>
    {
        public void SetResult(ResultCode resultCode, SelectLocationFlowResult result)
        {
        }
    }
}
