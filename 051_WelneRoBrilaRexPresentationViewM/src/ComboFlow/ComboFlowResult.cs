/*
 * Result payload for the combo flow that keeps an optional UpdateItemId in the inherited Bundle
 * under the property's own name, instead of in a field.
 */
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow
{
    public class ComboFlowResult : FlowWithMessageResult
    {
        public ComboFlowResult(string updateItemId = default)
        {
            UpdateItemId = updateItemId;
        }

        public string UpdateItemId
        {
            get => Bundle.GetString(default, nameof(UpdateItemId));
            private set => Bundle.SetString(value, nameof(UpdateItemId));
        }
    }
}
